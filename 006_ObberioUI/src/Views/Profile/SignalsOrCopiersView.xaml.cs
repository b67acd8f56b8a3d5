namespace Obberio.UI.Views.Profile;

/// <summary>A user's signal providers or copiers, opened from the profile header (007's SignalsOrCopiersViewModel).</summary>
public partial class SignalsOrCopiersView : BaseView
{
    public SignalsOrCopiersView()
    {
        InitializeComponent();
    }
}
