/*
 * Declares one Bootstrap step that is handed a Unity container to configure.
 */
using Unity;

namespace Obberio.Infrastructure.Execution
{
    public interface IExecutionBootstapper
    {
        public void Bootstrap(IUnityContainer container);
    }
}
