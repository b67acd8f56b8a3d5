namespace Obberio.UI.Views.Profile;

/// <summary>
/// The trade size section of the create and update copy screens; bound to their Details.
/// </summary>
public partial class AutoCopyDetailsView : VerticalStackLayout
{
    public AutoCopyDetailsView()
    {
        InitializeComponent();
    }
}
