/*
 * Links an execution account to the user's profile as a new copier, then makes that copier the
 * app's active execution setup. It loads the profile to build a display name, then posts the
 * account's connection details. A 400 response is mapped from its plain-text body to a specific
 * exception. On success it reads the created copier from the Location header. It stores the copier
 * id and account details in execution settings, copies the profile's risk profile, and refreshes
 * the strategy and copier list caches. Finally it rebuilds the service container and shows the
 * root page.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using System;
using System.Linq;
using System.Net;
using System.Net.Http.Json;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Obberio.UI.Extensions;

namespace Obberio.UI.Commands;

public class CreateCopierCommand
{
    private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
    private readonly IUserSettings _userSettings;
    private readonly IContainerService _containerService;
    private readonly IExecutionSettings _executionSettings;
    private readonly IEventLogger _eventLogger;
    private readonly IProfileQuery _profileQuery;
    /// <summary>
    /// These two queries are used only by RefreshCaches, to reload the lists after creation.
    /// </summary>
    private readonly ProfileStrategiesQuery _profileStrategiesQuery;
    private readonly ProfileCopiersQuery _profileCopiersQuery;

    public CreateCopierCommand(ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
        IUserSettings userSettings,
        IContainerService containerService,
        IExecutionSettings executionSettings,
        IEventLogger eventLogger,
        IProfileQuery profileQuery,
        ProfileStrategiesQuery profileStrategiesQuery,
        ProfileCopiersQuery profileCopiersQuery)
    {
        _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        _userSettings = userSettings;
        _containerService = containerService;
        _executionSettings = executionSettings;
        _eventLogger = eventLogger;
        _profileQuery = profileQuery;
        _profileStrategiesQuery = profileStrategiesQuery;
        _profileCopiersQuery = profileCopiersQuery;
    }

    public async Task Execute(ExecutionAccountModel model)
    {
        // LastAsync waits for the profile observable to complete and takes its final value. If the
        // sequence ends without emitting, Rx throws InvalidOperationException. The `profile?.`
        // accesses below allow for a null element.
        var profile = await _profileQuery.Get(_userSettings.GetProfileId().GetValueOrDefault()).LastAsync().ToTask().ConfigureAwait(false);
        var name = GetName(profile?.Name);

        // The copier is created already enabled. The broker code comes from user settings, and the
        // account details come from the model.
        var body = new ProfileCopierModel()
        {
            Name = name,
            IsEnabled = true,
            Connection = new ConnectionModel()
            {
                BrokerCode = _userSettings.GetBrokerCode(),
                ServerCode = model.ExecutionProvider,
                CurrencyCode = model.CurrencyCode,
                Username = model.Username,
                Password = model.Password
            }
        };

        using var response = await _copyTradeHttpClientFactory.Create().PostAsJsonAsync($"/api/profiles/{_userSettings.GetProfileId()}/copiers", body).ConfigureAwait(false);
        // Only a 400 response is examined. Its body is read as raw text and matched exactly, with
        // no trimming or JSON parsing.
        if (response.StatusCode == HttpStatusCode.BadRequest)
        {
            var error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            switch (error)
            {
                case "InvalidAccount":
                    // Both this exception and the password one carry the submitted username and
                    // the execution URL. They do not carry the provider code.
                    throw new LoginFailedException()
                    {
                        Username = body.Connection.Username,
                        ServerCode = model.ExecutionUrl
                    };
                case "NotActivated":
                    throw new ExecutionAccountAccessException();
                case "InvalidPassword":
                    throw new InvalidPasswordTypeException()
                    {
                        Username = body.Connection.Username,
                        ServerCode = model.ExecutionUrl
                    };
                case "SuitabilityRequired":
                    throw new SuitabilityRequiredException();
                // The two wordings of an already-linked account map to the same
                // DuplicateExecutionAccountException.
                case "Account has already been linked":
                case "Duplicate":
                    throw new DuplicateExecutionAccountException()
                    {
                        Username = model.Username,
                        Uri = model.ExecutionUrl
                    };
                default:
                    // Any other 400 text, including an empty body, ends up here as a generic
                    // failure.
                    throw new Exception("Unable to create copier");
            }
        }

        // Statuses other than 400 that are not successes throw HttpRequestException here.
        response.EnsureSuccessStatusCode();

        // The created copier is fetched from the URI in the response's Location header. That
        // copier's Id becomes the active copier below.
        var copierModel = await _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileCopierModel>(response.Headers.Location).ConfigureAwait(false);

        // Strategy and copier ids are set as a pair. The strategy id is cleared so that only the
        // new copier is linked.
        _executionSettings.SetStrategyId(null);
        _executionSettings.SetCopierId(copierModel.Id);

        // The current execution setup is cleared before the new account's credentials, provider,
        // currency, URL, vendor and link type are written.
        await _containerService.ClearCurrentExecutionSetup().ConfigureAwait(false);
        await _executionSettings.SetExecutionAccountUsername(model.Username).ConfigureAwait(false);
        await _executionSettings.SetExecutionAccountPassword(model.Password).ConfigureAwait(false);
        _executionSettings.SetExecutionProvider(model.ExecutionProvider);
        _executionSettings.SetExecutionAccountCurrencyCode(model.CurrencyCode);
        _executionSettings.SetExecutionUrl(model.ExecutionUrl);
        _executionSettings.SetExecutionVendor(model.Vendor);
        _executionSettings.SetExecutionLinkType(AccountLinkedType.Copier);

        // Copies the fetched profile's risk profile; null when the profile could not be loaded.
        _userSettings.SetRiskProfile(profile?.RiskProfile);

        await _eventLogger.TrackEvent("CopierCreated").ConfigureAwait(false);

        // Refresh list caches so UI (Social & Copiers list) immediately sees the new copier and its profile.
        await RefreshCaches().ConfigureAwait(false);

        // The container is cleared and re-initialised before navigation. The cast throws
        // InvalidCastException if the current application is not App.
        _containerService.Clear();
        _containerService.Init();
        var app = (App)Microsoft.Maui.Controls.Application.Current;
        app.ShowRootPage();
    }

    /// <summary>
    /// Builds a short copier name from a profile name: the first word plus the first letter of the
    /// second. For example, "Jane Doe" gives "Jane D" and "Jane" gives "Jane". Null or whitespace
    /// input gives "Copier 1".
    /// </summary>
    static string GetName(string name)
    {
        if (string.IsNullOrWhiteSpace(name))
        {
            return "Copier 1";
        }

        try
        {
            var splits = name?.Split(' ', StringSplitOptions.None)?.ToArray();
            if (splits?.Length == 1)
            {
                return splits.First().Trim();
            }
            if (splits?.Length > 1)
            {
                // A double space leaves splits[1] empty, so "Jane  Doe" gives "Jane". A leading
                // space leaves the first part empty, so " Doe" gives "D" after the trim.
                var initial = !string.IsNullOrWhiteSpace(splits[1]) && splits[1].Length > 0 ? splits[1].Substring(0, 1) : string.Empty;
                return $"{splits.First()} {initial}".Trim();
            }
        }
        catch
        {
            return "Copier 1";
        }
        return "Copier 1";
    }

    /// <summary>
    /// Each list is reloaded in its own try block, so a failure in the strategies query does not
    /// stop the copiers query from running.
    /// </summary>
    private async Task RefreshCaches()
    {
        // Refresh both strategies & copiers lists silently so the Social tab and Copiers tab update instantly
        try
        {
            await _profileStrategiesQuery.Get().ToTask();
        }
        catch
        {
            // ignore
        }
        try
        {
            await _profileCopiersQuery.Get().ToTask();
        }
        catch
        {
            // ignore
        }
    }
}
