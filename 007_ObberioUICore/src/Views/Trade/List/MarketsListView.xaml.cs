/*
 * Code-behind for a BaseView-derived view; its constructor only loads the XAML-defined layout.
 */
namespace Obberio.UI.Core.Views.Trade.List
{
    public partial class MarketsListView : BaseView
    {
        public MarketsListView()
        {
            InitializeComponent();
        }
    }
}
