/*
 * Opens the account management page for a view model and keeps the view model busy while it does
 * so. An empty URL shows an error alert. With an external identity provider, the page opens in an
 * in-app web view with the access token added as the t query parameter. Otherwise a linked
 * execution account is required, and the URL opens in the system browser.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui.ApplicationModel;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Views;
using Obberio.UI.Views.Account;
using Obberio.UI.Core.Views.WebView;

namespace Obberio.UI.Commands;

public static class ManageAccountExtensions
	{
	public static async Task ShowManageAccount(this INavigationAware viewmodel, IAuthSettings authSettings, IExecutionSettings executionSettings, string AccountUrl)
		{
		viewmodel.IsBusy = true;

		// Any other failure, such as a navigation error or a failed token read, shows the same
		// error alert as an empty URL.
		try
			{
			if (string.IsNullOrEmpty(AccountUrl))
				{
				await viewmodel.DisplayAlert(AppResources.AlertMessage_ErrorTitle, AppResources.AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message, AppResources.AlertMessage_OK);
				return;
				}

			if (AppConfig.Settings.HasExternalIdentityProvider)
				{
				//just open webview up
				await viewmodel.Show<ObberioWebViewModel>(new ObberioWebViewModel.NavParameter() { Url = AccountUrl + "?t=" + await authSettings.GetAccessToken() }, true);
				return;
				}

			if (string.IsNullOrEmpty(executionSettings.GetExecutionProvider()))
				{
				await viewmodel.DisplayAlert(AppResources.AccountProfileViewModel_NoExecutionAccountLinked_Heading, AppResources.AccountProfileViewModel_NoExecutionAccountLinked_Message, AppResources.AlertMessage_OK);
				return;
				}


			try
				{
				// Errors from launching the browser are swallowed here, so they never reach the
				// outer error alert.
				await Browser.OpenAsync(AccountUrl, new BrowserLaunchOptions { LaunchMode = BrowserLaunchMode.SystemPreferred });
				}
			catch
				{
				//no other action
				}
			}
		catch (Exception)
			{
			await viewmodel.DisplayAlert(AppResources.AlertMessage_ErrorTitle, AppResources.AccountProfileViewModel_UnableToGetLinkedExecutionAccountDetails_Message, AppResources.AlertMessage_OK);
			}
		finally
			{
			viewmodel.IsBusy = false;
			}
		}
	}
