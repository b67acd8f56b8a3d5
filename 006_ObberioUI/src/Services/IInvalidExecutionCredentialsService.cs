/*
 * Combines a parameterless Init with IDisposable, so whoever owns an instance calls Dispose when
 * finished with it.
 */
using System;

namespace Obberio.UI.Services;

public interface IInvalidExecutionCredentialsService : IDisposable
{
    void Init();
}
