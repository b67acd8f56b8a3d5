using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Security.Claims;
using IdentityModel.OidcClient;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Authentication;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Services;
using Obberio.UI.Queries;
using Obberio.UI.Extensions;
using Exception = System.Exception;

namespace Obberio.UI.Commands;

public class LoginCommand : ILoginCommand
	{
	private readonly ICopyTradeHttpClientFactory		 	_httpClientFactory;
	private readonly Obberio.Infrastructure.IUserSettings	 	_userSettings;
	private readonly Obberio.Infrastructure.IAuthSettings   	_authSettings;
	private readonly Obberio.Infrastructure.IExecutionSettings 	_executionSettings;
	private readonly IOidcClientFactory						_oidcClientFactory;
	private readonly IEventLogger							_eventLogger;
	private readonly IProfileQuery						 	_profileQuery;
	private readonly Obberio.Infrastructure.IOC.IContainerService	_containerService;

	public LoginCommand(Obberio.Infrastructure.Services.ICopyTradeHttpClientFactory httpClientFactory, Obberio.Infrastructure.IUserSettings userSettings, Obberio.Infrastructure.IAuthSettings authSettings, Obberio.Infrastructure.IExecutionSettings executionSettings, IOidcClientFactory oidcClientFactory, Obberio.Infrastructure.Analytics.IEventLogger eventLogger, Obberio.UI.Queries.IProfileQuery profileQuery, Obberio.Infrastructure.IOC.IContainerService containerService)
		{
		_httpClientFactory = httpClientFactory;
		_userSettings = userSettings;
		_authSettings = authSettings;
		_executionSettings = executionSettings;
		_oidcClientFactory = oidcClientFactory;
		_eventLogger = eventLogger;
		_profileQuery = profileQuery;
		_containerService = containerService;
		}


	public async Task Execute()
		{
		try
			{
			var oidcClient = _oidcClientFactory.Create();

			var result = await oidcClient.LoginAsync(new LoginRequest());

			if (result.IsError && result.Error == "UserCancel")
				{
				//user pressed close on the login browser
				return;
				}

			if (string.IsNullOrEmpty(result?.AccessToken))
				{
				throw new Exception();
				}

			var jwtSecurityTokenHandler = new JwtSecurityTokenHandler();
			var jwt 					= jwtSecurityTokenHandler.ReadJwtToken(result.AccessToken);
			var userId 					= jwt.Claims.FirstOrDefault(c => c.Type == "sub")?.Value;

			_authSettings.SetSessionTokenExpiry(jwt.ValidTo);

			if (string.IsNullOrEmpty(userId))
				{
				throw new Exception();
				}

			await SetupUser(userId, result);
			// The shell resolves the linked account's services: the stored vendor's execution part starts first.
			_containerService.InitExecutionProvider();

			await _eventLogger.TrackEvent("Login");

			MainThread.BeginInvokeOnMainThread(async () =>
				{
#if ANDROID
				if ((await Permissions.CheckStatusAsync<Permissions.PostNotifications>()) != PermissionStatus.Granted)
					{
					await Permissions.RequestAsync<Permissions.PostNotifications>();
					}
#endif
				});


			await Task.Delay(TimeSpan.FromSeconds(1.5)).ConfigureAwait(false);
			((App)App.Current).ShowRootPage();
			}
		catch (TaskCanceledException) { }
		}

	private async Task SetupUser(string userId, LoginResult loginResult)
		{
		var profileId = loginResult?.User?.Identities
												?.FirstOrDefault()
												?.Claims
												?.FirstOrDefault(x => x.Type == "https://copy-trade.io/profile")?.Value;

		if (!int.TryParse(profileId, out var profileIdVal) || profileIdVal == 0)
			{
			throw new Exception("Unable to get profile id for userId " + userId);
			}

		await _authSettings.SetAccessToken(loginResult.AccessToken).ConfigureAwait(false);
		_userSettings.SetProfileId(profileIdVal);
		_userSettings.SetUserId(userId);

		await _authSettings.SetAccessToken(loginResult.AccessToken).ConfigureAwait(false);
		await _authSettings.SetIdentityToken(loginResult?.IdentityToken).ConfigureAwait(false);
		await _authSettings.SetRefreshToken(loginResult.RefreshToken).ConfigureAwait(false);
		await GetStrategyAccount().ConfigureAwait(false);
		await GetCopierAccount().ConfigureAwait(false);
		await SetProfileSettings().ConfigureAwait(false);
		}

	private async Task GetStrategyAccount()
		{
		try
			{
			var profileId  = _userSettings.GetProfileId();
			var targetUrl  = $"api/profiles/{profileId}/strategies";
			var strategies = await _httpClientFactory.Create().GetFromJsonAsync<ProfileStrategyModel[]>(targetUrl).ConfigureAwait(false);

			if (strategies.Length == 0)
				{
				//return nothing if profile does not have a strategy
				return;
				}

			var strategy = strategies.First();

			if (string.IsNullOrWhiteSpace(strategy?.Connection?.Username))
				{
				return;
				}

			var password = await _httpClientFactory.Create()
									.GetStringAsync($"{targetUrl}/{strategy.Id}/password").ConfigureAwait(false);

			if (string.IsNullOrWhiteSpace(password))
				{
				throw new Exception($"Unable to login for profile {profileId}");
				}

			await _executionSettings.SetExecutionAccountUsername(strategy.Connection.Username).ConfigureAwait(false);
			await _executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);
			_executionSettings.SetExecutionProvider(strategy.Connection.ServerCode);
			_executionSettings.SetStrategyId(strategy.Id);
			_executionSettings.SetExecutionAccountCurrencyCode(strategy.Connection.CurrencyCode);
			_executionSettings.SetExecutionLinkType(AccountLinkedType.Strategy);
			_userSettings.SetRiskProfile(strategy.RiskProfile);

			var serverModel = await _httpClientFactory.Create().GetFromJsonAsync<ServerModel>($"api/servers/{strategy.Connection.ServerCode}");
			_executionSettings.SetExecutionUrl(serverModel.Uri);
			_executionSettings.SetExecutionVendor(serverModel.Vendor);
			}
		catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
			{
			// user does not belong to profile
			}
		catch
			{
			_authSettings.Clear();
			_executionSettings.Clear();
			_userSettings.Clear();
			throw;
			}
		}
	private async Task GetCopierAccount()
		{
		//only grab account if no strategy attached
		if (_executionSettings.GetStrategyId().HasValue)
			{
			return;
			}

		try
			{
			var profileId = _userSettings.GetProfileId();
			var targetUrl = $"api/profiles/{profileId}/copiers";
			var copiers   = await _httpClientFactory.Create().GetFromJsonAsync<ProfileCopierModel[]>(targetUrl).ConfigureAwait(false);

			var copier = copiers?.FirstOrDefault();

			if (string.IsNullOrWhiteSpace(copier?.Connection?.Username))
				{
				return;
				}

			var password = await _httpClientFactory.Create().GetStringAsync($"{targetUrl}/{copier.Id}/password").ConfigureAwait(false);

			if (string.IsNullOrWhiteSpace(password))
				{
				throw new Exception($"Unable to login for profile {profileId}");
				}

			await _executionSettings.SetExecutionAccountUsername(copier.Connection.Username).ConfigureAwait(false);
			await _executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);
			_executionSettings.SetExecutionProvider(copier.Connection.ServerCode);
			_executionSettings.SetCopierId(copier.Id);
			_executionSettings.SetExecutionAccountCurrencyCode(copier.Connection.CurrencyCode);
			_executionSettings.SetExecutionLinkType(AccountLinkedType.Copier);

			var serverModel = await _httpClientFactory.Create().GetFromJsonAsync<ServerModel>($"api/servers/{copier.Connection.ServerCode}");
			_executionSettings.SetExecutionUrl(serverModel.Uri);
			_executionSettings.SetExecutionVendor(serverModel.Vendor);
			}
		catch (HttpRequestException ex) when (ex.StatusCode == HttpStatusCode.NotFound)
			{
			// user does not belong to profile
			}
		catch
			{
			_authSettings.Clear();
			_executionSettings.Clear();
			_userSettings.Clear();
			throw;
			}

		}
	private async Task SetProfileSettings()
		{
		var profile = await _profileQuery.Get(_userSettings.GetProfileId() ?? 0)
								.FirstAsync()
								.ToTask()
								.ConfigureAwait(false);

		_userSettings.SetCountryCode(profile?.CountryCode);
		_userSettings.SetFirstName(profile?.FirstName);
		_userSettings.SetLastName(profile?.LastName);

		if (_executionSettings.GetExecutionLinkType() == AccountLinkedType.Copier)
			{
			_userSettings.SetRiskProfile(profile.RiskProfile);
			}
		}
	}
