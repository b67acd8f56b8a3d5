using System.Threading.Tasks;
using Obberio.Domain.DomainEntities.GroupChat;

namespace Obberio.Domain.Commands
{
	/// <summary>
	/// Contract for Update Group Chat Filters Command
	/// </summary>
	public interface IUpdateGroupChatFilters
    {
		/// <summary>
		/// Executes the to filter the group chat
		/// </summary>
		/// <param name="filters">The filters to apply</param>
		/// <param name="groupId">The group it relates to</param>
		Task Execute(GroupFilters filters, string groupId);
    }
}
