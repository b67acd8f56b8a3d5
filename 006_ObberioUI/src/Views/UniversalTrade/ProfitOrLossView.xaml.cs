namespace Obberio.UI.Views.UniversalTrade;

/// <summary>
/// The profit or loss badge of a trade row; its bindings read the row's inherited BindingContext.
/// </summary>
public partial class ProfitOrLossView : HorizontalStackLayout
{
    public ProfitOrLossView()
    {
        InitializeComponent();
    }
}
