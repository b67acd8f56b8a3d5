/*
 * Removes the logged-in user from a group by sending DELETE for their membership. It then awaits
 * the group query for that group until it completes.
 */
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.DomainEntities.GroupChat;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Services;
using static System.Reactive.Threading.Tasks.TaskObservableExtensions;


namespace Obberio.UI.Core.Commands
{
    public class LeaveGroupCommand : ILeaveGroupCommand
    {
        private readonly IObberioHttpClientFactory clientFactory;
        private readonly ILoggedInUserQuery loggedInUserQuery;
        private readonly IGroupQuery groupQuery;
        private readonly IPhotoService photoService;

        public LeaveGroupCommand(IObberioHttpClientFactory clientFactory, ILoggedInUserQuery loggedInUserQuery, IGroupQuery groupQuery,
            IPhotoService photoService)
        {
            this.clientFactory = clientFactory;
            this.loggedInUserQuery = loggedInUserQuery;
            this.groupQuery = groupQuery;
            this.photoService = photoService;
        }

        public async Task Execute(string groupId)
        {
            var currentUser = loggedInUserQuery.Get();
            // The member id comes from loggedInUserQuery.Get(), so it is always the logged-in user
            // who leaves. A non-success status throws before the group query runs.
            using (var response = await clientFactory.Create()
                .DeleteAsync($"/api/groups/{groupId}/members/{currentUser.UserId}").ConfigureAwait(false)) {
			
                response.EnsureSuccessStatusCode();
            }
            
            await groupQuery.GetByGroupId(groupId).ToTask();
        }
    }
}
