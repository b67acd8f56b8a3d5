/*
 * Three page modes; Standard, Normal and Default are aliases that all equal Trade, value zero.
 */
namespace Obberio.UI.Core.Views.Trade
{
    public enum MarketTradePageType
    {
        Trade,
        Copy,
        Inverse,
        Standard = Trade,
        Normal = Trade,
        Default = Trade,
    }
}
