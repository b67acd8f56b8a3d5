/*
 * The values sit at the two ends of the int range, and the default value 0 matches none of them.
 */
namespace Obberio.UI.Core.Enums
{
    public enum EnuMsgAlignment
    {
        Null = int.MinValue,
        Left = int.MinValue + 1,
        Right = int.MinValue + 2,
        Unknown = int.MaxValue - 1,
        Last = int.MaxValue,
    }
}
