/*
 * Builds the app's shell and decides which tabs to show from the execution settings and the
 * feature flags in AppConfig.Settings. The constructor stores its two dependencies, builds the
 * XAML with InitializeComponent, then calls SetupExecutionTabs. That method sets up the activity
 * tab, and then the trade and positions tabs only when execution is set up on an account. Each
 * shown tab gets a view model resolved from the container as its BindingContext. Appearing and
 * disappearing events are passed on to the shell's own BindingContext.
 */
using Microsoft.Maui.Controls;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Views.Positions;
using Obberio.UI.Core.Views.Trade.List;
using Obberio.UI.Extensions;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views;
using Obberio.UI.Views.Account;
using Obberio.UI.Views.Activity.Copier;
using Obberio.UI.Views.Activity.Strategy;
using Obberio.UI.Views.Discover;
using Obberio.UI.Views.Positions;
using Obberio.UI.Views.Trade.List;

namespace Obberio.UI;

public partial class AppShellView : Shell
{
   private readonly IExecutionSettings executionSettings;
   private readonly IContainerService containerService;

   public AppShellView(IExecutionSettings executionSettings, IContainerService containerService)
   {
      this.executionSettings = executionSettings;
      this.containerService = containerService;
      
      // This must run before SetupExecutionTabs, because the tab fields it uses are created by the
      // XAML.
      InitializeComponent();

      SetupExecutionTabs();
   }

   private void SetupExecutionTabs()
   {
      // This runs before the early return below, but SetupActivityTab makes the same
      // IsExecutionSetup check itself.
      SetupActivityTab();

      //No need to show the tabs if we're not already setup on an account
      if (!executionSettings.IsExecutionSetup())
         return;

      //Only show the trade tab if execution is supported for this user
      if (containerService.Resolve<IExecutionServiceManager>().IsSupported)
         SetupTradeTab();

      SetUpPositionsTab();
   }

   private void SetupActivityTab()
   {
      if (!AppConfig.Settings.HasSocial || !executionSettings.IsExecutionSetup())
         return;

      // The copier id is checked first, so an account with both a copier id and a strategy id gets
      // only the copier activity tab.
      if (executionSettings.GetCopierId().HasValue)
      {
         ActivityTab.IsVisible = true;
         var copierActivityViewModel = containerService.Resolve<CopierActivityListViewModel>();
         CopierActivityTab.BindingContext = copierActivityViewModel;
         CopierActivityTab.IsVisible = true;
      }
      else if (executionSettings.GetStrategyId().HasValue)
      {
         ActivityTab.IsVisible = true;
         var strategyActivityViewModel = containerService.Resolve<StrategyActivityListViewModel>();
         StrategyActivityTab.BindingContext = strategyActivityViewModel;
         StrategyActivityTab.IsVisible = true;

         // Initialize the strategy activity view model
         strategyActivityViewModel.Init();
      }
   }

   private void SetupTradeTab()
   {
      // Both flags must be true; if either is false, the trade tab keeps its XAML state.
      if (!AppConfig.Settings.HasTrading || !AppConfig.Settings.HasMarketCategories)
         return;

      TradeTab.BindingContext = containerService.Resolve<CategoryListViewModel>();
      TradeTab.IsVisible = true;
   }

   private void SetUpPositionsTab()
   {
      SetupOpenTab();
      SetupPendingTab();
      SetupClosingTab();
      SetupMissedTab();

      PositionsTab.IsVisible = true;
   }

   private void SetupOpenTab()
   {
      OpenTab.BindingContext = containerService.Resolve<OpenViewModel>();
      OpenTab.IsVisible = true;
   }

   private void SetupPendingTab()
   {
      PendingTab.BindingContext = containerService.Resolve<PendingViewModel>();
      PendingTab.IsVisible = true;
   }

   private void SetupClosingTab()
   {
      var closedViewModel = containerService.Resolve<ClosedViewModel>();
      ClosedTab.BindingContext = closedViewModel;
      ClosedTab.IsVisible = true;
   }

   private void SetupMissedTab()
   {
      // The missed tab is set up only for copier-linked accounts; other link types leave it in its
      // XAML state.
      if (executionSettings.GetExecutionLinkType() != AccountLinkedType.Copier)
         return;

      var viewModel = containerService.Resolve<MissedViewModel>();
      MissedTab.BindingContext = viewModel;
      MissedTab.IsVisible = true;
   }

   protected override void OnAppearing()
   {
      base.OnAppearing();
      (BindingContext as Core.Views.INavigationAware)?.OnViewAppearing();
   }

   protected override void OnDisappearing()
   {
      base.OnDisappearing();
      (BindingContext as Core.Views.INavigationAware)?.OnViewDisappearing();
   }
}
