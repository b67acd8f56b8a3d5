/*
 * One row in the category list or search results: a category or market.
 */
namespace Obberio.UI.Core.Views.Trade.List
{
    public class TradeListItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public TradeListItemType TradeListItemType { get; set; }
        public string ExecutionProvider { get; set; }
    }
}
