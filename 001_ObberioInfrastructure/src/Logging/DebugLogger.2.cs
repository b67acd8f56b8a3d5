/*
 * Forwards log lines to System.Diagnostics.Debug, whose calls are removed from builds without
 * DEBUG.
 */
using System.Diagnostics;

namespace Obberio.Infrastructure.Logging
{
	public class DebugLogger : IDebugLogger
	{
		public void WriteLine(string info) => Debug.WriteLine(info);
	}
}
