/*
 * Code-behind that only loads this label's XAML when constructed.
 */
namespace Obberio.UI.Views.UniversalTrade;

public partial class ProfitOrLossView : Label
{
    public ProfitOrLossView()
    {
        InitializeComponent();
    }
}
