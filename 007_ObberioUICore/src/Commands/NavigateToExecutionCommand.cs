/*
 * Two commands take a user from a view model to a broker account screen. Both show BrokerViewModel
 * as a modal through the caller's NavigationService and differ in the NavigationType they pass.
 * The one exception is a white-label sign-up, which skips the list and opens the configured
 * broker's sign-up page in the system browser. Any exception from navigation, the broker lookup or
 * the browser is caught and replaced by the same error-loading-broker alert, so callers never see
 * the failure.
 */
using System;
using System.Threading.Tasks;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using Obberio.UI.Core.Views;
using Obberio.UI.Core.Views.OnBoarding.Broker;
using Xamarin.Essentials;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Sends a user without a broker account to open one: a white-label build opens its broker's
    /// sign-up page, others show the broker list to register with.
    /// </summary>
    public class NavigateToExecutionSignUpCommand
    {
        private readonly IBrokerQuery brokerQuery;
        private readonly IAlertService alertService;

        public NavigateToExecutionSignUpCommand(IBrokerQuery brokerQuery, IAlertService alertService)
        {
            this.brokerQuery = brokerQuery;
            this.alertService = alertService;
        }

        public virtual async Task Execute(INavigationAware viewmodel)
        {
            try
            {
                // Builds that are not white-label stop after the modal, so the broker query and
                // the browser are reached only in white-label builds.
                if (!AppConfig.Settings.IsWhiteLabel)
                {
                    await viewmodel.NavigationService.ShowModal<BrokerViewModel>(new BrokerViewModel.NavParameter { NavigationType = NavigationType.RegisterExecutionAccount });
                    return;
                }

                var broker = await brokerQuery.Get(AppConfig.Settings.WhiteLabelBroker);
                // UriKind.Absolute makes a relative SignUpUrl throw UriFormatException. A null
                // broker or a null SignUpUrl also throws. Each of these ends in the alert below
                // instead of reaching the caller.
                await Browser.OpenAsync(new Uri(broker.SignUpUrl, UriKind.Absolute));
            }
            catch (Exception)
            {
                await alertService.DisplayAlert(Resources.BrokerViewModel_ErrorLoadingBroker_Heading, Resources.BrokerViewModel_ErrorLoadingBroker_Message, Resources.AlertMessage_OK);
            }
        }
    }

    /// <summary>
    /// Shows the broker list to link an existing broker account.
    /// </summary>
    public class NavigateToExecutionLinkCommand
    {
        private readonly IAlertService alertService;

        public NavigateToExecutionLinkCommand(IAlertService alertService)
        {
            this.alertService = alertService;
        }

        public virtual async Task Execute(INavigationAware viewmodel)
        {
            try
            {
                await viewmodel.NavigationService.ShowModal<BrokerViewModel>(new BrokerViewModel.NavParameter { NavigationType = NavigationType.LinkExecutionAccount });
            }
            catch (Exception)
            {
                await alertService.DisplayAlert(Resources.BrokerViewModel_ErrorLoadingBroker_Heading, Resources.BrokerViewModel_ErrorLoadingBroker_Message, Resources.AlertMessage_OK);
            }
        }
    }
}
