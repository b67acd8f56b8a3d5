
/*
 * Sets up the contact page by loading its XAML, binding a ContactViewModel from Resolve, and
 * hiding the navigation bar.
 */
namespace Obberio.UI.Views.Account;

public partial class ContactView : BaseView
{
	public ContactView()
	{
		InitializeComponent();
		BindingContext = Resolve<ContactViewModel>();
		NavigationPage.SetHasNavigationBar(this, false);
	}
}
