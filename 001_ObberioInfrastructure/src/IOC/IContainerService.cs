/*
 * Declares container setup, a separate execution provider setup, type resolution and Clear.
 */
using System;

namespace Obberio.Infrastructure.IOC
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
