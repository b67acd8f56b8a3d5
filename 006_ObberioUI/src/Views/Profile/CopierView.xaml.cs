/*
 * Code-behind whose constructor builds this view's compiled XAML layout.
 */
using Obberio.UI.Views.Profile;

namespace Obberio.UI.Views.Profile;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class CopierView : BaseView
{
	public CopierView()
	{
		// Creates the XAML-declared controls before use.
		InitializeComponent();
	}
}
