/*
 * Fetches the current profile's copiers, as a list or one by id, through Akavache's
 * cache-then-refresh observable, using the request path as the cache key. The profile id is read
 * from user settings on every call, so a change of profile produces different keys.
 */
using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class ProfileCopiersQuery
{
    private readonly IObjectBlobCache _cache;
    private readonly ICopyTradeHttpClientFactory _copyTradeHttpClientFactory;
    private readonly IUserSettings _userSettings;

    public ProfileCopiersQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
        IUserSettings userSettings)
    {
        _cache = cache;
        _copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        _userSettings = userSettings;
    }

    public IObservable<IReadOnlyList<ProfileCopierModel>> Get()
    {
        // Example: profile 3 gives "/api/profiles/3/copiers/", and the trailing slash keeps this
        // key apart from single-copier keys.
        var uri = $"/api/profiles/{_userSettings.GetProfileId()}/copiers/";
        return _cache.GetAndFetchLatest(uri, ()
            => _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileCopierModel[]>(uri));
    }

    public IObservable<ProfileCopierModel> Get(int copierId)
    {
        var uri = $"/api/profiles/{_userSettings.GetProfileId()}/copiers/{copierId}";
        return _cache.GetAndFetchLatest(uri, ()
            => _copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileCopierModel>(uri));
    }
}
