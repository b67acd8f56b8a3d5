/*
 * Writes one line of diagnostic text to a debug log.
 */
namespace Obberio.Domain.Logging
{
    public interface IDebugLogger
    {
        void WriteLine(string info);
    }
}
