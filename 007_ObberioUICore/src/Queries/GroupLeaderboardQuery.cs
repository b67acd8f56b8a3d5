/*
 * Supplies a group's leaderboard through Akavache's GetAndFetchLatest, which emits the cached list
 * if one exists and then the list fetched from the server, storing the new list in the cache.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Newtonsoft.Json;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;

namespace Obberio.UI.Core.Queries
{
	public class GroupLeaderboardQuery : IGroupLeaderboardQuery
	{
		private readonly IObberioHttpClientFactory httpClientFactory;
		private readonly IObjectBlobCache cache;

		public GroupLeaderboardQuery(IObberioHttpClientFactory httpClientFactory, IObjectBlobCache cache)
		{
			this.httpClientFactory = httpClientFactory;
			this.cache = cache;
		}

		public IObservable<IEnumerable<UserDiscoverItemModel>> GetByGroupId(string groupId)
		{
			// The same string is both the request path and the cache key, so every group gets its
			// own cached leaderboard.
			var url = $"api/groups/{groupId}/leaderboard";
			return cache.GetAndFetchLatest(url, () => GetLeaderboard(url));
		}

		private async Task<IEnumerable<UserDiscoverItemModel>> GetLeaderboard(string url)
		{
			using (var response = await httpClientFactory
				.Create()
				.GetAsync(url)
				.ConfigureAwait(false))
			{
				// Non-success statuses throw before anything is deserialized.
				response.EnsureSuccessStatusCode();

				var content = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
				return JsonConvert.DeserializeObject<IEnumerable<UserDiscoverItemModel>>(content, Serializer.Settings);
			}
		}
	}
}
