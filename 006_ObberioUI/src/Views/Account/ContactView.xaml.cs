/*
 * Code-behind for a MAUI page whose layout comes from XAML.
 */
namespace Obberio.UI.Views.Account;

using Microsoft.Maui.Controls.Xaml;

[XamlFilePath("Views/Account/ContactView.xaml")]
public partial class ContactView : BaseView
{
	public ContactView()
	{
		// Creates the controls declared in the XAML markup.
		InitializeComponent();
	}
}
