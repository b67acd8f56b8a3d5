/*
 * Holds one compile-time string constant for the MT5 execution layer.
 */
namespace Obberio.Execution.MT5.Settings
{
    internal static class TradeSettings
    {
        public const string LoginIdUrl = "https://accounts-lookup.example/api/account"; 
    }
}
