/*
 * Deletes a stored chat message and changes its read state, with each change made in a transaction
 * of its own on the store's connection.
 */
using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.Repository.SqliteDb.Repositories
{
    public class GroupRepository : IGroupRepository
    {
        private readonly IDbManager dbManager;

        public GroupRepository(IDbManager dbManager)
        {
            this.dbManager = dbManager;
        }

        public Task DeleteMessage(string chatMsgId)
        {
            // The group mapping and the message go in one transaction, so a failure leaves both
            // rows in place.
            return dbManager.Uw.RunInTransaction(c =>
            {
                c.Execute("DELETE FROM TbGroupChatMsg WHERE ChatMsgId = ?", chatMsgId);
                c.Execute("DELETE FROM TbChatMsg WHERE ChatMsgId = ?", chatMsgId);
            });
        }

        public Task SetMessageReadState(string chatMsgId, EnuChatMsgReadStatus readStatus)
        {
            // An id that matches no row changes nothing.
            return dbManager.Uw.RunInTransaction(c =>
                c.Execute("UPDATE TbChatMsg SET ReadStatus = ? WHERE ChatMsgId = ?", readStatus, chatMsgId));
        }
    }
}
