namespace Obberio.UI.Views.Profile;
public partial class BadgesView
{
	public BadgesView()
	{
		// Builds the controls declared in the paired XAML before they are used.
		InitializeComponent();
	}
}
