/*
 * Builds the discover page from its XAML, binds it to the supplied view model, sets a localized
 * title, gives the view model the page's search bar, and hides the shell navigation bar.
 */
using CommunityToolkit.Maui.Core.Extensions;
using Obberio.UI.Infrastructure.Configuration;
using Obberio.UI.Resources;
using Obberio.UI.Views.Errors;
using System.Diagnostics.CodeAnalysis;
using Syncfusion.Maui.ListView;
using Obberio.UI.Services.FeatureAccess;
using Obberio.UI.Services.Analytics;
using Obberio.UI.Infrastructure.Frameworks;
using System.Runtime.CompilerServices;
using Obberio.UI.Views.Templates;
using Syncfusion.Maui.Core;
using Obberio.UI.Views.Trades;

namespace Obberio.UI.Views.Discover;

public partial class DiscoverView : BaseView
{
	public DiscoverView(DiscoverViewModel viewModel, IAnalyticsService analyticsService, IFeatureAccessService featureAccessService, IAppInfo appInfo) : base(viewModel, featureAccessService, appInfo)
	{
		// Runs first so XAML-named controls such as searchBar exist before being handed to the
		// view model.
		InitializeComponent();
		BindingContext = viewModel;
		Title = Obberio.UI.Resources.Localization.AppResources.DiscoverView_Title;
		viewModel.SetSearchBar(searchBar);
		// Affects only this page.
		Shell.SetNavBarIsVisible(this, false);
    }
}
