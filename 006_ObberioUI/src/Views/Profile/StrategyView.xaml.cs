/*
 * Code-behind for a BaseView subclass whose constructor only loads its generated XAML layout.
 */
using Obberio.UI.Views.Profile;

namespace Obberio.UI.Views.Profile;

public partial class StrategyView : BaseView
{
	public StrategyView()
	{
		InitializeComponent();
	}
}
