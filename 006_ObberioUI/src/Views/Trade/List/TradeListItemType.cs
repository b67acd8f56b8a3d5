/*
 * Distinguishes the two kinds of trade list item; Category is 0 and Market is 1.
 */
namespace Obberio.UI.Views.Trade.List;

public enum TradeListItemType
{
    Category,
    Market
}
