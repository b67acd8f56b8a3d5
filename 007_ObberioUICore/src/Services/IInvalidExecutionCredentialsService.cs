/*
 * Declares a parameterless Init and, through IDisposable, a Dispose that releases the service.
 */
using System;

namespace Obberio.UI.Core.Services
{
    public interface IInvalidExecutionCredentialsService : IDisposable
    {
        void Init();
    }
}
