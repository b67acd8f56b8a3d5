/*
 * Code-behind for a BaseView-derived view whose constructor only loads the layout declared in
 * XAML.
 */
using CommunityToolkit.Maui.Views;
using MvvmHelpers;
using Obberio.UI.Models;
using Obberio.UI.Views.Errors;
using Obberio.UI.ValueConverters;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverItemsListView : BaseView
{
	public DiscoverItemsListView()
	{
		// Named controls from the XAML stay null until this call builds them.
		InitializeComponent();
	}
}
