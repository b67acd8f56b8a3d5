/*
 * Two commands that start linking an execution account from a view model. The sign-up command
 * sends white-label users to their configured broker's sign-up page in the browser and sends
 * everyone else to the broker login modal. The link command opens the broker login modal. A
 * failure in the white-label branch or in the link command shows the broker loading error alert.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Obberio.UI.Extensions;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views;
using Obberio.UI.Core;
using Obberio.UI.Services;
using Obberio.UI.Views.Onboarding.Broker;

namespace Obberio.UI.Commands;

/// <summary>
/// The container gives 006's commands where 007's view models (the profile's broker-required sheet) take 007's.
/// </summary>
public class NavigateToExecutionSignUpCommand : Core.Commands.NavigateToExecutionSignUpCommand
	{
private readonly IBrokerQuery						_brokerQuery;
private readonly Obberio.Infrastructure.IUserSettings	 _userSettings;

	public NavigateToExecutionSignUpCommand(IBrokerQuery brokerQuery, Obberio.Infrastructure.IUserSettings userSettings) : base(null, AlertService.Instance)
		{
		_brokerQuery = brokerQuery;
		_userSettings = userSettings;
		}

	public override async Task Execute(Core.Views.INavigationAware viewmodel)
		{
		if (_userSettings.IsWhiteLabel())
			{
			try
				{
				var broker = await _brokerQuery.Get(AppConfig.Settings.WhiteLabelBroker);

				// A missing or relative sign-up URL is turned into an exception, so it reaches the
				// same error alert as a failed broker lookup.
				if (!Uri.TryCreate(broker.SignUpUrl, UriKind.Absolute, out var signUpUri))
					{
					throw new Exception();
					}

				await Browser.OpenAsync(signUpUri);
				}
			catch (Exception)
				{
				await viewmodel.DisplayAlert(AppResources.BrokerViewModel_ErrorLoadingBroker_Heading, AppResources.BrokerViewModel_ErrorLoadingBroker_Message, AppResources.AlertMessage_OK);
				}
			}
		else
			{
			// This branch has no catch, so errors from opening the modal go to the caller instead
			// of showing an alert.
			await viewmodel.NavigationService.ShowModal<BrokerLoginViewModel>(true);
			}
		}
	}

public class NavigateToExecutionLinkCommand : Core.Commands.NavigateToExecutionLinkCommand
	{
		public NavigateToExecutionLinkCommand() : base(AlertService.Instance) { }

		public override async Task Execute(Core.Views.INavigationAware viewmodel)
		{
		try
		{
				// Any exception from opening the modal is caught below and shown as the broker
				// loading error alert.
				await viewmodel.NavigationService.ShowModal<BrokerLoginViewModel>(true);
			}
		catch (Exception)
		{
			await viewmodel.DisplayAlert(AppResources.BrokerViewModel_ErrorLoadingBroker_Heading, AppResources.BrokerViewModel_ErrorLoadingBroker_Message, AppResources.AlertMessage_OK);
		}
		}
	}
