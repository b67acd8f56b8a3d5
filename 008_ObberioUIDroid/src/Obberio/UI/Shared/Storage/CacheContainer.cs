using System.Collections.Concurrent;
using ProtoBuf;

namespace Obberio.UI.Shared.Storage
{
    /// <summary>
    /// DTO for caching purposes
    /// </summary>
	[ProtoContract]
	public class CacheContainer
	{
        /// <summary>
        /// Cached items
        /// </summary>
		[ProtoMember(1)]
		public ConcurrentDictionary<string, string> Items { get; set; }
	}
}
