/*
 * Code-behind whose constructor only builds its XAML-defined layout, compiled ahead of time.
 */
namespace Obberio.UI.Views.Trade;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MarketTradeView : BaseView
{
    public MarketTradeView()
    {
        InitializeComponent();
    }
}
