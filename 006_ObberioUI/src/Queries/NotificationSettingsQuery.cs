/*
 * Reads the user's push notification settings, emitting the cached copy and then the server's
 * copy. A fixed cache key is used rather than the request URL, so a single entry holds the
 * settings. A non-success status fails the observable, and a JSON null body yields a null model.
 */
using System.Text.Json;
using Akavache;
using Obberio.Infrastructure.Services;
using Obberio.UI.Views.Account.Settings;
using Obberio.UI.Core.Views.Account.Settings;

namespace Obberio.UI.Queries;

public class NotificationSettingsQuery(IObjectBlobCache cache, IObberioHttpClientFactory obberioHttpClientFactory)
    : INotificationSettingsQuery
{
    private const string cacheKey = "user/notificationsettings";
    private const string targetUrl = "api/pushnotifications";

    public IObservable<NotificationSettingsModel> Get()
    {
        return cache.GetAndFetchLatest(cacheKey, () => GetRemote(targetUrl));
    }

    private async Task<NotificationSettingsModel?> GetRemote(string url)
    {
        using var response = await obberioHttpClientFactory.Create().GetAsync(url).ConfigureAwait(false);

        response.EnsureSuccessStatusCode();

        return JsonSerializer.Deserialize<NotificationSettingsModel>(
            await response.Content.ReadAsStringAsync().ConfigureAwait(false));
    }
}
