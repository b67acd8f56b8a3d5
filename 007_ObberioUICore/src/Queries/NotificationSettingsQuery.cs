/*
 * Loads push notification settings from a fixed endpoint through the blob cache, which may emit a
 * stored copy before the fetched one.
 */
using System;
using System.Net.Http;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Views.Account.Settings;
using System.Threading.Tasks;
using System.Reactive.Linq;

namespace Obberio.UI.Core.Queries
{
	public class NotificationSettingsQuery : INotificationSettingsQuery
	{
		/// <summary>
		/// The cache key is separate from the request path, so changing targetUrl still reuses
		/// entries stored under this key.
		/// </summary>
		private const string cacheKey = "user/notificationsettings";
		private	const string targetUrl = "api/pushnotifications";
		private readonly IObberioHttpClientFactory obberioHttpClientFactory;
		private readonly IObjectBlobCache cache;

		public NotificationSettingsQuery(IObjectBlobCache cache, 
		                                 IObberioHttpClientFactory obberioHttpClientFactory)
		{
			this.cache = cache;
			this.obberioHttpClientFactory = obberioHttpClientFactory;
		}

		public IObservable<NotificationSettingsModel> Get()
		{
			return cache.GetAndFetchLatest(cacheKey, 
			                               () => GetRemote(targetUrl));
		}

		private async Task<NotificationSettingsModel> GetRemote(string url)
		{
			using (var response = await obberioHttpClientFactory.Create().GetAsync(url))
			{
				// A non-success status throws before deserialization, so the error reaches
				// subscribers.
				response.EnsureSuccessStatusCode();

				return JsonConvert.DeserializeObject<NotificationSettingsModel>(
					await response.Content.ReadAsStringAsync());
			}
		}
	}
}
