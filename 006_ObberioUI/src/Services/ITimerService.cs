/*
 * The two Start overloads differ only by an extra period argument; both default
 * useSynchronizationContext to false, and Stop takes no timer handle.
 */
using System;

namespace Obberio.UI.Services;

public interface ITimerService
{
    public void Start(Action callback, TimeSpan dueTime, bool useSynchronizationContext = false);
    public void Start(Action callback, TimeSpan dueTime, TimeSpan period, bool useSynchronizationContext = false);
    public void Stop();
}
