using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.Repository.SqliteDb.Repositories
{
    public interface IGroupRepository
    {
        /// <summary>
        /// Removes a stored message and its group mappings.
        /// </summary>
        Task DeleteMessage(string chatMsgId);

        Task SetMessageReadState(string chatMsgId, EnuChatMsgReadStatus readStatus);
    }
}
