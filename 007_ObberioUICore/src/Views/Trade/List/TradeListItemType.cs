/*
 * Two kinds of trade list entries: a category or a market.
 */
namespace Obberio.UI.Core.Views.Trade.List
{
    public enum TradeListItemType
    {
        Category,
        Market
    }
}
