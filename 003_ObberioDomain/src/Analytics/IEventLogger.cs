using System.Collections.Generic;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Obberio.Domain.Analytics
{
	/// <summary>
	/// Analytics event tracking.
	/// </summary>
	public interface IEventLogger
	{
		/// <summary>
		/// Logs an event
		/// </summary>
		Task TrackEvent(string eventName);

		/// <summary>
		/// Logs an event with key value pair properties
		/// </summary>
		Task TrackEvent(string eventName, Dictionary<string, string> properties);
	}
}
