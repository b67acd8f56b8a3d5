namespace Obberio.UI.Core.Views.Trade
{
    /// <summary>
    /// Makes the rows of the trade detail's history (TradeDetailItemView, one per event of the trade).
    /// </summary>
    internal class HistoryItemTemplateLoader
    {
        public TradeDetailView root;

        public object LoadDataTemplate()
        {
            return new TradeDetailItemView();
        }
    }
}
