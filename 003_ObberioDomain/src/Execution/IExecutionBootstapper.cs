/*
 * Lets an execution component register its types in a given Unity container.
 */
using Unity;

namespace Obberio.Domain.Execution
{
    public interface IExecutionBootstapper
    {
        void Bootstrap(IUnityContainer container);
    }
}
