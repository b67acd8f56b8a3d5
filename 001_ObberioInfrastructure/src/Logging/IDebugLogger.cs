/*
 * Declares a one-method sink for single lines of debug text.
 */
namespace Obberio.Infrastructure.Logging
{
    public interface IDebugLogger
    {
        void WriteLine(string info);
    }
}
