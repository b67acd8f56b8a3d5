/*
 * Adds user, profile and execution-account properties to an analytics event, then sends it to
 * every registered platform logger at once and awaits them together. The caller's dictionary is
 * changed in place, and that same instance goes to each logger. Exceptions are caught and logged
 * rather than passed to the caller.
 */
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Analytics;
using Obberio.UI.Extensions;

namespace Obberio.UI.Analytics
{
	public class EventLogger : IEventLogger
	{
		private IUserSettings userSettings;
		private IExecutionSettings executionSettings;

		private readonly IPlatformEventLogger[] platformLoggers;

		public EventLogger(IUserSettings userSettings, IExecutionSettings executionSettings, IEnumerable<IPlatformEventLogger> platformLoggers)
		{
			this.userSettings = userSettings;
			this.executionSettings = executionSettings;

			// A null logger sequence becomes an empty array, so awaiting the empty WhenAll later
			// completes at once.
			this.platformLoggers = platformLoggers?.ToArray() ?? System.Array.Empty<IPlatformEventLogger>();
		}

		public Task TrackEvent(string eventName)
		{
			return TrackEvent(eventName, new Dictionary<string, string>());
		}

		public async Task TrackEvent(string eventName, Dictionary<string, string> properties)
		{
			try
			{
				// Blank names are dropped before any property is added.
				if (string.IsNullOrWhiteSpace(eventName))
					return;

				// Add additional properties that we always want

				properties["UserId"] = userSettings.GetUserId();

				var profileId = userSettings.GetProfileId();

				// A profile id of 0 counts as no profile, so no ProfileId key is written.
				if (profileId.HasValue && profileId.Value != 0)
					properties["ProfileId"] = profileId.Value.ToString();

				if (!string.IsNullOrEmpty(await executionSettings.GetExecutionAccountUsername()))
				{
					properties["ExecutionProvider"] = executionSettings.GetExecutionProvider();
					properties["ExecutionUsername"] = await executionSettings.GetExecutionAccountUsername().ConfigureAwait(false);
				}

				await LogPlatformEvents(eventName, properties).ConfigureAwait(false);
			}
			catch (System.Exception e)
			{
				e.Log();
			}
		}

		private async Task LogPlatformEvents(string eventName, Dictionary<string, string> properties)
		{
			var logTasks = new List<Task>(platformLoggers.Length);

			foreach (var platformLogger in platformLoggers)
			{
				try
				{
					// A logger that throws before returning its task is skipped, and the others
					// still run. Faults inside a returned task show up at WhenAll and reach the
					// outer catch.
					logTasks.Add(platformLogger.TrackEvent(eventName, properties));
				}
				catch (System.Exception e)
				{
					e.Log();
				}
			}

			await Task.WhenAll(logTasks.ToArray()).ConfigureAwait(false);
		}
	}
}
