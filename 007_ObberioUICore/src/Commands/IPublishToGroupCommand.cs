/*
 * Declares two async overloads that publish either a PublishOrderModel or a PublishTradeModel to
 * the group with the given id.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Commands
{
    public interface IPublishToGroupCommand
    {
        Task Execute(string groupId, PublishOrderModel orderModel);

        Task Execute(string groupId, PublishTradeModel tradeModel);    
    }
}
