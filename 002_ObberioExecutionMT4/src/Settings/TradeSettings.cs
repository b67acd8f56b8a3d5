/*
 * Holds one shared integer constant, FullAccess, set to 2.
 */
namespace Obberio.Execution.MT4.Settings
{
    internal static class TradeSettings
    {
        public const int FullAccess = 2;
    }
}
