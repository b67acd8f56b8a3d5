using System.Threading.Tasks;

namespace Obberio.Domain.Commands
{
    /// <summary>
    /// An instruction sent to the broker (open, create, edit or cancel) and its outcome; the
    /// view models take the instruction commands by this shape.
    /// </summary>
    public interface IInstructionCommand<TResult, TRequest>
    {
        Task<TResult> Execute(TRequest request);
    }
}
