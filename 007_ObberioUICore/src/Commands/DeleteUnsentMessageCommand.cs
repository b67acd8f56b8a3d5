/*
 * Deletes a message from the group repository, then notifies the groups update listener for that
 * message's group.
 */
using System;
using System.Threading.Tasks;
using Obberio.Repository.SqliteDb.Repositories;
using Obberio.UI.Core.StreamRecorders;

namespace Obberio.UI.Core.Commands
{
    public class DeleteUnsentMessageCommand : IDeleteUnsentMessageCommand
    {
        private readonly IGroupRepository groupRepository;
        private readonly IGroupsUpdateListener groupsUpdateListener;

        public DeleteUnsentMessageCommand(IGroupRepository groupRepository,
            IGroupsUpdateListener groupsUpdateListener)
        {
            this.groupRepository = groupRepository;
            this.groupsUpdateListener = groupsUpdateListener;
        }

        public async Task Execute(string groupId, string messageId)
        {
            await groupRepository.DeleteMessage(messageId).ConfigureAwait(false);
            // Fires only after the delete completes. If the delete throws, listeners are not
            // triggered.
            groupsUpdateListener.Trigger(new[] { groupId });
        }
    }
}
