/*
 * Code-behind for a BaseView-derived view whose constructor only loads its XAML-defined layout.
 */
using Microsoft.Extensions.Localization;
using Obberio.UI.Resources.Localization;

namespace Obberio.UI.Views.Activity.Groups.Edit;

public partial class ViewGroupAsAdminView : BaseView
{
	public ViewGroupAsAdminView()
	{
		InitializeComponent();
	}
}
