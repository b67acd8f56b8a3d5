/*
 * Saves notification settings by sending them with PUT as JSON to api/pushnotifications. Only
 * after the server accepts them is the same model stored in the object cache under
 * user/notificationsettings.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Core.Commands
{
	public class SetNotificationSettingsCommand : ISetNotificationSettingsCommand
	{
		const string cacheKey = "user/notificationsettings";
		readonly IObjectBlobCache cache;
		readonly IObberioHttpClientFactory obberioHttpClientFactory;
		public SetNotificationSettingsCommand(IObjectBlobCache cache, IObberioHttpClientFactory obberioHttpClientFactory)
		{
			this.cache = cache;
			this.obberioHttpClientFactory = obberioHttpClientFactory;
		}

		public async Task Execute(NotificationSettingsModel settingsModel)
		{
			using var endpointResponse = await obberioHttpClientFactory.Create().PutAsync("api/pushnotifications", settingsModel.ToJsonStringContent());
			// A non-success status throws here, so the cache keeps its previous value.
			endpointResponse.EnsureSuccessStatusCode();
			await cache.InsertObject(cacheKey, settingsModel);
		}
	}
}
