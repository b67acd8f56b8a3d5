/*
 * Forwards text to Debug.WriteLine, which emits only in builds that define DEBUG.
 */
namespace Obberio.Infrastructure.Logging
{
    public class DebugLogger : IDebugLogger
    {
        public void WriteLine(string info)
        {
            System.Diagnostics.Debug.WriteLine(info);
        }
    }
}
