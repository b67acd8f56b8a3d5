using System.Threading.Tasks;

namespace Obberio.Domain.Commands
{
    /// <summary>
    /// A trading instruction sent to the execution provider: the request goes in, the provider's
    /// answer to it comes back.
    /// </summary>
    public interface IInstructionCommand<TInstruction, TRequest>
    {
        Task<TInstruction> Execute(TRequest request);
    }
}
