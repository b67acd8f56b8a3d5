namespace Obberio.UI.Views.Profile;

/// <summary>
/// The stats section of a profile; its bindings read the BindingContext the profile page gives it.
/// </summary>
public partial class StatsView : VerticalStackLayout
{
    public StatsView()
    {
        InitializeComponent();
    }
}
