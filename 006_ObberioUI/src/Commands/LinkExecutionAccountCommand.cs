/*
 * Switches the app to a newly linked execution account. Execute runs in a fixed order: stop the
 * running execution service manager, write every account field into execution settings, record an
 * analytics event, then clear and re-initialise the container. Stopping comes first so the manager
 * resolved from the current container is the one shut down before its settings are replaced.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.Execution;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Core.Commands;

namespace Obberio.UI.Commands;

public class LinkExecutionAccountCommand : ILinkExecutionAccountCommand
{
    private readonly IExecutionSettings executionSettings;
    private readonly IContainerService containerService;
    private readonly IEventLogger eventLogger;

    public LinkExecutionAccountCommand(
        IExecutionSettings executionSettings,
        IContainerService containerService, IEventLogger eventLogger)
    {
        this.executionSettings = executionSettings;
        this.containerService = containerService;
        this.eventLogger = eventLogger;
    }

    /// <summary>
    /// Updates the application to use a new execution provider server.
    /// </summary>
    public async Task Execute(ExecutionAccountModel account)
    {
        await ClearCurrentExecutionProvider().ConfigureAwait(false);

        await UpdateExecutionAccountSettings(account).ConfigureAwait(false);

        await eventLogger.TrackEvent("ExecutionAccountConnected", new()
        {
            { "LinkType", account.LinkType.ToString() }
        }).ConfigureAwait(false);

        // Rebuilt last, after all settings are written, so services created by Init read the new
        // account.
        containerService.Clear();
        containerService.Init();
    }

    private async Task UpdateExecutionAccountSettings(ExecutionAccountModel account)
    {
        await executionSettings.SetExecutionAccountUsername(account.Username).ConfigureAwait(false);
        await executionSettings.SetExecutionAccountPassword(account.Password).ConfigureAwait(false);
        executionSettings.SetExecutionProvider(account.ExecutionProvider);
        executionSettings.SetExecutionProductType(account.AccountType);
        // The IsDemo flag maps to the two-value mode: true gives Demo, false gives Real.
        executionSettings.SetExecutionAccountMode(account.IsDemo
            ? ExecutionAccountMode.Demo
            : ExecutionAccountMode.Real);
        executionSettings.SetExecutionAccountId(account.AccountId);
        executionSettings.SetExecutionAccountCurrencyCode(account.CurrencyCode);
        executionSettings.SetExecutionUrl(account.ExecutionUrl);
        executionSettings.SetExecutionVendor(account.Vendor);
        executionSettings.SetExecutionLinkType(account.LinkType);
    }

    private async Task ClearCurrentExecutionProvider()
    {
        // First app open, we can ignore it as it's not yet initialised and we cannot stop it
        if (string.IsNullOrEmpty(executionSettings.GetExecutionProvider())) { return; }

        try
        {
            // When Resolve yields null, the null-coalescing operator substitutes a completed task;
            // any exception from Stop is swallowed so linking continues regardless.
            await (containerService.Resolve<IExecutionServiceManager>()?.Stop() ?? Task.CompletedTask).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // ignored
        }
    }
}
