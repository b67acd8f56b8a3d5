/*
 * Changes the stored execution account password and pushes it to the server for the copier whose
 * id is held in execution settings. The password is saved before UpdateCopierCommand runs because
 * that command reads it back from settings. Afterwards it logs an analytics event, clears and
 * reinitialises the container, and shows the root page.
 */
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.Infrastructure.IOC;
using Obberio.UI.Queries;
using Obberio.UI.Services;
using System.Reactive.Threading.Tasks;

namespace Obberio.UI.Commands;

public class UpdateCopierPasswordCommand
{
    private readonly IExecutionSettings executionSettings;
    private readonly ProfileCopiersQuery userCopierQuery;
    private readonly UpdateCopierCommand updateUserCopierCommand;
    private readonly IContainerService containerService;
    private readonly IEventLogger eventLogger;

    public UpdateCopierPasswordCommand(IExecutionSettings executionSettings,
    ProfileCopiersQuery userCopierQuery,
    UpdateCopierCommand updateUserCopierCommand,
    IContainerService containerService,
    IEventLogger eventLogger)
    {
        this.executionSettings = executionSettings;
        this.userCopierQuery = userCopierQuery;
        this.updateUserCopierCommand = updateUserCopierCommand;
        this.containerService = containerService;
        this.eventLogger = eventLogger;
    }

    public async Task Execute(string password)
    {
        // GetValueOrDefault turns a missing id into 0, so null and 0 are both rejected, and the
        // Value read below always has an id.
        if (this.executionSettings.GetCopierId().GetValueOrDefault() == 0) { throw new Exception("Copier id not set"); }
        var copier = await
            this.userCopierQuery.Get(this.executionSettings.GetCopierId()!.Value)
            .ToTask()
            .ConfigureAwait(false);
        // The new password is stored before the server update, so if that update throws, the local
        // setting keeps the new value.
        await this.executionSettings.SetExecutionAccountPassword(password).ConfigureAwait(false);
        await this.updateUserCopierCommand
            .Execute(copier)
            .ConfigureAwait(false);
        await this.eventLogger.TrackEvent("CopierConnectionUpdated")
            .ConfigureAwait(false);
        // Clear is followed by Init so the container is rebuilt before the root page is shown
        // again.
        this.containerService.Clear();
        this.containerService.Init();
        (Application.Current as Obberio.UI.App)!.ShowRootPage();
    }
}
