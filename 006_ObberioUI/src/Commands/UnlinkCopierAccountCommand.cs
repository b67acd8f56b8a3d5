/*
 * Unlinks the active copier account and then moves the user to another account if one exists. For
 * copier links the user must confirm first. The command then loads the profile's copiers and
 * strategies, deletes the copier on the server, logs the removal, stops the running execution
 * provider and wipes the stored account settings. Any failure becomes an error code shown in an
 * alert, and the command stops there. On success it switches to the first remaining copier,
 * otherwise to the first strategy, otherwise it rebuilds the container and shows the root page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using Obberio.UI.Queries;
using Obberio.UI.Resources.Localization;
using Obberio.UI.Services;

namespace Obberio.UI.Commands;

public class UnlinkCopierAccountCommand : IUnlinkCopierAccountCommand
{
    /// <summary>
    /// Error codes for the outcome switch; the default value 0 means the unlink succeeded.
    /// </summary>
    private const int ERROR_OPENTRADES = 1;
    private const int ERROR_UNKNOWN = 2;

    private readonly IUserSettings _userSettings;
    private readonly IExecutionSettings _executionSettings;
    private readonly IContainerService _containerService;
    private readonly IEventLogger _eventLogger;
    private readonly ICopyTradeHttpClientFactory _obberioHttpClient;
    private readonly IAlertService _alertService;
    private readonly ProfileCopiersQuery _profileCopiersQuery;
    private readonly ProfileStrategiesQuery _profileStrategiesQuery;
    private readonly SwitchProfileCopierCommand _switchProfileCopierCommand;
    private readonly SwitchProfileStrategyCommand _switchProfileStrategyCommand;

    public UnlinkCopierAccountCommand(IUserSettings userSettings,
        IExecutionSettings executionSettings,
        IContainerService containerService,
        IEventLogger eventLogger,
        ICopyTradeHttpClientFactory obberioHttpClient,
        IAlertService alertService,
        ProfileCopiersQuery profileCopiersQuery,
        ProfileStrategiesQuery profileStrategiesQuery,
        SwitchProfileCopierCommand switchProfileCopierCommand,
        SwitchProfileStrategyCommand switchProfileStrategyCommand)
    {
        _userSettings = userSettings;
        _executionSettings = executionSettings;
        _containerService = containerService;
        _eventLogger = eventLogger;
        _obberioHttpClient = obberioHttpClient;
        _alertService = alertService;
        _profileCopiersQuery = profileCopiersQuery;
        _profileStrategiesQuery = profileStrategiesQuery;
        _switchProfileCopierCommand = switchProfileCopierCommand;
        _switchProfileStrategyCommand = switchProfileStrategyCommand;
    }

    public async Task Execute()
    {
        // Only copier links ask for confirmation; for any other link type the unlink goes ahead
        // without a prompt, and Cancel returns with nothing changed.
        if (_executionSettings.GetExecutionLinkType() == AccountLinkedType.Copier
            && !await _alertService.DisplayAlert(
                AppResources.AlertMessage_WarningTitle,
                AppResources.UnlinkExecutionAccountCommand_CopierWarning,
                AppResources.AlertMessage_OK,
                AppResources.AlertMessage_Cancel))
            return;

        int error = default;
        IReadOnlyList<ProfileCopierModel>? otherCopiers = default;
        IReadOnlyList<ProfileStrategyModel>? strategies = default;
        
        try
        {
            // The current copier id is read before settings are cleared; for example, copiers 5
            // and 7 with 5 active leave otherCopiers as just 7.
            var currentCopierId = _executionSettings.GetCopierId();
            var copiers = await _profileCopiersQuery.Get().LastAsync().ToTask();
            otherCopiers = copiers.Where(x => x.Id != currentCopierId).ToArray();
            strategies = await _profileStrategiesQuery.Get().LastAsync().ToTask();
            
            await UnlinkFromAccount();

            // The copier id is still set at this point because settings are cleared only
            // afterwards; a null id is logged as an empty string.
            await _eventLogger.TrackEvent("CopierRemoved", new()
                {
                    { "CopierId", _executionSettings.GetCopierId()?.ToString() ?? String.Empty }
                });

            // The provider is stopped before the account settings are cleared, because the stop
            // step checks the stored provider, which the clearing sets to null.
            await ClearCurrentExecutionProvider();
            await ClearExecutionAccountSettings();
        }
        catch (ExecutionAccountHasOpenTradesException)
        {
            error = ERROR_OPENTRADES;
        }
        catch
        {
            // Any other failure, including a failed query or HTTP error, maps to the generic code
            // and a fixed message.
            error = ERROR_UNKNOWN;
        }

        switch (error)
        {
            case ERROR_OPENTRADES:
                await _alertService.DisplayAlert(
                    AppResources.AlertMessage_ErrorTitle,
                    AppResources.UnlinkExecutionAccountCommand_OpenTradesError,
                    AppResources.AlertMessage_OK);
                return;
            case ERROR_UNKNOWN:
                await _alertService.DisplayAlert(
                    AppResources.AlertMessage_ErrorTitle,
                    "There was an error unlinking your account. Please try again. If the issue persists, please contact support.",
                    AppResources.AlertMessage_OK);
                return;
            
            default:

                // With no other copier, the first strategy in query order becomes active; with
                // neither, no account stays linked.
                if (otherCopiers == null || otherCopiers.Count == 0)
                {
                    if (strategies is { Count: > 0 })
                    {
                        await _switchProfileStrategyCommand.Execute(strategies[0]);
                    }
                    else
                    {
                        _containerService.Clear();
                        _containerService.Init();
            
                        (Microsoft.Maui.Controls.Application.Current as App)!.ShowRootPage();
                    }


                    return;
                }

                // The first remaining copier in query order becomes the active account; its switch
                // command reloads settings and the container itself.
                await _switchProfileCopierCommand.Execute(otherCopiers[0]);
                break;
        }
    }

    /// <summary>
    /// Resets every copier-related execution setting; the strategy id is left untouched here.
    /// </summary>
    private async Task ClearExecutionAccountSettings()
    {
        await _executionSettings.SetExecutionAccountUsername(string.Empty).ConfigureAwait(false);
        await _executionSettings.SetExecutionAccountPassword(string.Empty).ConfigureAwait(false);

        _executionSettings.SetCopierId(null);
        _executionSettings.SetExecutionProvider(null);
        _executionSettings.SetExecutionAccountCurrencyCode(null);
        _executionSettings.SetExecutionUrl(null);
        _executionSettings.SetExecutionVendor(null);
        _executionSettings.SetExecutionLinkType(null);
    }

    private async Task ClearCurrentExecutionProvider()
    {
        // Without a stored provider there is no running execution service to stop.
        if (string.IsNullOrEmpty(_executionSettings.GetExecutionProvider())) return;

        try
        {
            // If Resolve returns null, awaiting the resulting null task throws, and the catch
            // absorbs that along with any Stop failure, so unlinking continues.
            await _containerService.Resolve<IExecutionServiceManager>()?.Stop()!;
        }
        catch (Exception)
        {
            //ignore
        }
    }

    private async Task UnlinkFromAccount()
    {
        var response =
            await _obberioHttpClient.Create().DeleteAsync(
                $"api/profiles/{_userSettings.GetProfileId()}/copiers/{_executionSettings.GetCopierId()}");
        try
        {
            // A body of exactly "OpenTrades" becomes the dedicated exception that Execute turns
            // into the open-trades alert; any other body becomes a generic failure carrying the
            // text.
            if (response.StatusCode == HttpStatusCode.BadRequest)
            {
                var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                if (content == "OpenTrades")
                    throw new ExecutionAccountHasOpenTradesException();

                throw new Exception("Unable to unlink - " + content);
            }

            // A copier the server no longer has counts as already unlinked.
            if (response.StatusCode == HttpStatusCode.NotFound)
                return;

            // Any other non-success status throws HttpRequestException, which Execute maps to the
            // generic error.
            response.EnsureSuccessStatusCode();
        }
        finally
        {
            // The response is disposed on every path, including the exceptions thrown above.
            response?.Dispose();
        }
    }
}
