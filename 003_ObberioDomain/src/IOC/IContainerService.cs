/*
 * Wraps the dependency container: set it up, resolve by generic type or by runtime Type, and clear
 * it.
 */
using System;

namespace Obberio.Domain.IOC
{
    public interface IContainerService
    {
        void Init();

        void InitExecutionProvider();

        T Resolve<T>() where T : class;

        object Resolve(Type type);

        void Clear();
    }
}
