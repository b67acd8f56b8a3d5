namespace Obberio.UI.Views.Terms;

/// <summary>
/// Displays the Terms of Service in a web view.
/// </summary>
public partial class ObberioTermsView : BaseView
{
    public ObberioTermsView()
    {
        // Loads the XAML-defined web view, whose Source binds to the binding context.
        InitializeComponent();
    }
}
