/*
 * Reads a notification list and an unread summary from two fixed endpoints, each through the blob
 * cache keyed by its path, which can emit a cached copy before the fetched one. Each fetch
 * disposes its response once the response extension has turned the body into the target type. The
 * nested classes and enums give the JSON shape that those fetches map into.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain.Extensions;
using Obberio.Domain.Rpc;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Net.Http;
using System.Reactive.Linq;

namespace Obberio.UI.Core.Queries
{
	public class NotificationListQuery : INotificationListQuery
	{
		private readonly IObberioHttpClientFactory obberioClientFactory;
		private readonly IObjectBlobCache cache;

		public NotificationListQuery(IObberioHttpClientFactory obberioClientFactory, IObjectBlobCache cache)
		{
			this.obberioClientFactory = obberioClientFactory;
			this.cache = cache;
		}

		public IObservable<IEnumerable<NotificationItem>> Get()
		{
			var uri = "api/notifications";
			
			// The path doubles as the cache key, so the list and the summary are stored apart.
			return cache.GetAndFetchLatest(uri,
			                               async () => await GetRemoteList(uri));
		}

		public IObservable<NotificationSummary> GetSummary()
		{
			var uri = "api/notifications/summary";

			return cache.GetAndFetchLatest(uri, 
			                               async () => await GetRemoteSummary(uri));
		}

		private async Task<IEnumerable<NotificationItem>> GetRemoteList(string uri)
		{
			using (var response = await obberioClientFactory.Create().GetAsync(uri))
			{
				return await response.ToArrayObject<IEnumerable<NotificationItem>>();
			}
		}

		private async Task<NotificationSummary> GetRemoteSummary(string uri)
		{
			using (var response = await obberioClientFactory.Create().GetAsync(uri))
			{
				return await response.ToObject<NotificationSummary>();
			}
		}

		public class NotificationItem
		{
			public string Id { get; set; }

			public DateTime Timestamp { get; set; }

			public bool IsUnread { get; set; }

			public AssociatedUser MostRecentAssociatedUser { get; set; }

			public AssociatedUser PreviousMostRecentAssociatedUser { get; set; }

			public int AdditionalAssociatedUsersCount { get; set; }

			public InstructionType InstructionType { get; set; }

			public string InstructionId { get; set; }

			public string InstructionUserId { get; set; }

			public string InstructionFirstName { get; set; }

			public string InstructionLastName { get; set; }

			public string MarketName { get; set; }

			public bool HasCommented { get; set; }

			public NotificationType NotificationType { get; set; }	
			
			public string ExecutionProvider { get; set; }	
	
			public class AssociatedUser
			{
				public string UserId { get; set; }
				
				public string Name { get; set; }

				public DateTime? LastPhotoUpload { get; set; }
			}
		}

		/// <summary>
		/// Served by its own endpoint and cache entry, apart from the list; it holds only the
		/// unread flag.
		/// </summary>
		public class NotificationSummary
		{
			public bool HasUnread { get; set; }
		}

		/// <summary>
		/// Members take the implicit values 0 and 1 and have no string converter, so reordering
		/// them changes which number means which type in serialized data.
		/// </summary>
		public enum NotificationType
		{
			Comment,
			Like
		}

		public enum InstructionType
		{
			Trade,
			Order
		}
	}
}
