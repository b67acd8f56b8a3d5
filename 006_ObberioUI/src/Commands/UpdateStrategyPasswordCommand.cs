/*
 * Changes the stored execution account password and pushes it to the server for the strategy whose
 * id is held in execution settings. The password is saved before the strategy update runs, so that
 * command can read the new value. It then logs an analytics event, clears and reinitialises the
 * container, and shows the root page.
 */
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Queries;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Commands;

public class UpdateStrategyPasswordCommand
{
    private readonly IExecutionSettings executionSettings;
    private readonly ProfileStrategiesQuery userStrategyQuery;
    private readonly UpdateStrategyCommand updateStrategyCommand;
    private readonly IEventLogger eventLogger;
    private readonly IContainerService containerService;

    public UpdateStrategyPasswordCommand(IExecutionSettings executionSettings, ProfileStrategiesQuery userStrategyQuery,
        UpdateStrategyCommand updateStrategyCommand,
        IEventLogger eventLogger, IContainerService containerService)
    {
        this.executionSettings = executionSettings;
        this.userStrategyQuery = userStrategyQuery;
        this.updateStrategyCommand = updateStrategyCommand;
        this.eventLogger = eventLogger;
        this.containerService = containerService;
    }

    public async Task Execute(string password)
    {
        // A null id and 0 both fail here because GetValueOrDefault maps null to 0, which
        // guarantees the Value read below.
        if (this.executionSettings.GetStrategyId().GetValueOrDefault() == 0) { throw new Exception("No strategy id"); }
        var strategy = await
            this.userStrategyQuery.Get(this.executionSettings.GetStrategyId()!.Value)
            .ToTask()
            .ConfigureAwait(false);
        // The new password stays stored even if the strategy update after it throws.
        await this.executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);
        await this.updateStrategyCommand
            .Execute(strategy)
            .ConfigureAwait(false);
        await this.eventLogger.TrackEvent("StrategyConnectionUpdated")
            .ConfigureAwait(false);
        // The container is cleared and then initialised again before the root page is shown.
        this.containerService.Clear();
        this.containerService.Init();
        (Application.Current as Obberio.UI.App)!.ShowRootPage();
    }
}
