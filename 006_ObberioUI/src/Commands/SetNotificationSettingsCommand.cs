/*
 * Saves notification settings by sending them as JSON in a PUT to the push notifications endpoint.
 * It then stores the same model in the object cache under a fixed key.
 */
using System.Threading.Tasks;
using Akavache;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Views.Account.Settings;
using System.Net.Http;
using System.Reactive;
using System.Reactive.Linq;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Commands;

public class SetNotificationSettingsCommand : ISetNotificationSettingsCommand
	{
	private readonly IObjectBlobCache						 _cache;
	private readonly IObberioHttpClientFactory				 _obberioHttpClientFactory;

	private const string cacheKey = "user/notificationsettings";

	public SetNotificationSettingsCommand(IObjectBlobCache cache, IObberioHttpClientFactory obberioHttpClientFactory)
		{
		_cache = cache;
		_obberioHttpClientFactory = obberioHttpClientFactory;
		}

	public async Task Execute(NotificationSettingsModel settingsModel)
		{
		using var json = settingsModel.ToJsonStringContent();
		using var responseMessage = await _obberioHttpClientFactory.Create().PutAsync("api/pushnotifications", json).ConfigureAwait(false);

		// Throws on a non-success status, so the cache is updated only after the server has
		// accepted the change.
		responseMessage.EnsureSuccessStatusCode();

		await _cache.InsertObject(cacheKey, settingsModel);
		}
	}
