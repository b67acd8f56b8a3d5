/*
 * Adds the current user to a group by posting to that user's membership path, then awaits the
 * group query until it completes. The user id is read from settings at call time.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;
using Obberio.Infrastructure;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using Obberio.Infrastructure.Extensions;
using Obberio.UI.Queries;

namespace Obberio.UI.Commands;

public class JoinGroupCommand : IJoinGroupCommand
{
    private readonly IObberioHttpClientFactory clientFactory;
    private readonly IUserSettings userSettings;
    private readonly IGroupQuery groupQuery;

    public JoinGroupCommand(IObberioHttpClientFactory clientFactory, IUserSettings userSettings, IGroupQuery groupQuery)
    {
        this.clientFactory = clientFactory;
        this.userSettings = userSettings;
        this.groupQuery = groupQuery;
    }

    public async Task Execute(string groupId)
    {
        // The endpoint receives an empty JSON object rather than no body. Both the content and the
        // response are disposed when Execute ends.
        using var requestBody = new { }.ToJsonStringContent();
        using (var response = await clientFactory.Create().PostAsync($"/api/groups/{groupId}/members/{userSettings.GetUserId()}", requestBody).ConfigureAwait(false))
        {
            response.EnsureSuccessStatusCode();
            // Reached only on a success status, because EnsureSuccessStatusCode throws first.
            // ToTask waits for the whole query sequence, not just its first value.
            await groupQuery.GetByGroupId(groupId).ToTask().ConfigureAwait(false);
        }
    }
}
