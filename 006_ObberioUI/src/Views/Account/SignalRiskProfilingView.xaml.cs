/*
 * Code-behind for a BaseView subclass whose constructor builds its XAML-defined content.
 */
#nullable disable
namespace Obberio.UI.Views.Account;

public partial class SignalRiskProfilingView : BaseView
{
    public SignalRiskProfilingView()
    {
        InitializeComponent();
    }
}
