/*
 * Declares an async command that links the TradingAccountModel passed in as an execution account.
 */
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;

namespace Obberio.UI.Core.Commands
{
    public interface ILinkExecutionAccountCommand
    {
        Task Execute(TradingAccountModel account);
    }
}
