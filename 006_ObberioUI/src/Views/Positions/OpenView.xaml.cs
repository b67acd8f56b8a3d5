/*
 * Code-behind for a BaseView subclass whose constructor only loads its XAML layout.
 */
using Obberio.UI.Views.UniversalTrade;
using Syncfusion.Maui.ListView;
using Unity;

namespace Obberio.UI.Views.Positions;

public partial class OpenView : BaseView
{
	public OpenView()
	{
		InitializeComponent();
	}
}
