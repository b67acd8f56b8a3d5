/*
 * Logs the user out by stopping any running execution services, asking the identity server to end
 * the session through a hidden browser, clearing the user, auth and execution settings and the
 * blob cache, and then rebuilding the container and showing the root page. Each failing step is
 * logged rather than thrown. The finally block resets the app for login whatever happened before
 * it. A flag drops calls that arrive while a logout is still running.
 */
using IdentityModel.OidcClient;
using IdentityModel.OidcClient.Browser;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Extensions;
using System;
using Akavache;
using Microsoft.Maui.ApplicationModel;
using Obberio.UI.Views;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Exception = System.Exception;

namespace Obberio.UI.Commands;

public class LogoutCommand : ILogoutCommand
	{
	private readonly IUserSettings			 	_userSettings;
	private readonly IAuthSettings		 		_authSettings;
	private readonly IExecutionSettings		 	_executionSettings;
	private readonly IObjectBlobCache			_blobCache;
	private readonly IContainerService		 	_containerService;
	private readonly IOidcClientFactory			_oidcClientFactory;
	/// <summary>
	/// Set for the whole of Execute, so a second call made while it is true returns at once without
	/// doing anything.
	/// </summary>
	private          bool                      executing = false;

	public LogoutCommand( IUserSettings userSettings, IAuthSettings authSettings, IExecutionSettings executionSettings, IObjectBlobCache blobCache, IContainerService containerService, IOidcClientFactory oidcClientFactory)
		{
		_userSettings = userSettings;
		_authSettings = authSettings;
		_executionSettings = executionSettings;
		_blobCache = blobCache;
		_containerService = containerService;
		_oidcClientFactory = oidcClientFactory;
		}

	public async Task Execute()
		{
		if (executing)
			{
			return;
			}

		executing = true;

		try
			{
			// Execution services are stopped before settings are cleared, because
			// StopExecutionServices reads the execution provider from those settings to decide
			// whether there is anything to stop.
			await StopExecutionServices();
			// A failed server logout is logged on its own, so the local settings and the cache are
			// still cleared.
			try
				{
				await LogoutFromServer();
				}
			catch (Exception ex)
				{
				ex.Log();
				}
			ClearSettings();
			await Task.Delay(TimeSpan.FromSeconds(1.5)).ConfigureAwait(false);
			await _blobCache.InvalidateAll().ToTask().ConfigureAwait(false);
			}
		catch (Exception ex)
			{
			ex.Log();
			}
		finally
			{
			// Runs even when earlier steps threw, so the container is reset and the root page is
			// shown in every case.
			InitAppForLogin();
			executing = false;
			}
		}

	private async Task LogoutFromServer()
		{
		// The OIDC logout drives a browser, so it runs on the main thread. It reads the identity
		// token as the hint, so it must run before ClearSettings.
		await MainThread.InvokeOnMainThreadAsync(async () =>
											{
											var client = _oidcClientFactory.Create();
											client.Options.RefreshDiscoveryDocumentForLogin = true;
											await client.LogoutAsync(new LogoutRequest() { BrowserDisplayMode = DisplayMode.Hidden, IdTokenHint = await _authSettings.GetIdentityToken() });
											})
						.ConfigureAwait(false);
		}

	private void ClearSettings()
		{
		try
			{
			_userSettings.Clear();
			_authSettings.Clear();
			_executionSettings.Clear();
			}
		catch (Exception ex)
			{
			ex.Log();
			}
		}

	private async Task StopExecutionServices()
		{
		// An empty provider means no execution account was linked at login, so there are no
		// services to stop.
		if (string.IsNullOrEmpty(_executionSettings.GetExecutionProvider()))
			{
			return; //not linked
			}

		try
			{
			var executionServiceManager = _containerService.Resolve<IExecutionServiceManager>();

			if (executionServiceManager == null)
				{
				return;
				}

			await executionServiceManager.Stop().ConfigureAwait(false);
			}
		catch (Exception ex)
			{
			ex.Log();
			}
		}

	private void InitAppForLogin()
		{
		// Clearing and re-initialising the container drops the services resolved for the account
		// that just logged out.
		_containerService.Clear();
		_containerService.Init();
		((App) App.Current).ShowRootPage();
		}
	}
