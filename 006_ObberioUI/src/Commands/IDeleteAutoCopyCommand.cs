/*
 * Declares an asynchronous command keyed by copier and strategy ids, with an UncopyMode passed as
 * its behaviour.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public interface IDeleteAutoCopyCommand
{
    Task Execute(int copierId, int strategyId, UncopyMode behaviour);
}
