/*
 * Declares a hook that registers execution services into a supplied Unity container.
 */
using Unity;

namespace Obberio.Infrastructure.Execution
{
	public interface IExecutionBootstapper
	{
		void Bootstrap(IUnityContainer container);
	}
}
