/*
 * Code-behind for a compiled XAML view; its constructor only loads the markup.
 */
using Obberio.UI.Views;

namespace Obberio.UI.Views.Account;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FeeView : BaseView
{
	public FeeView()
	{
		InitializeComponent();
	}
}
