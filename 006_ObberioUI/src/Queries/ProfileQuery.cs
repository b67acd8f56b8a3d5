using System.Net.Http.Json;
using Akavache;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class ProfileQuery : IProfileQuery
{
    private readonly IObjectBlobCache cache;
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;

    public ProfileQuery(IObjectBlobCache cache, ICopyTradeHttpClientFactory copyTradeHttpClientFactory)
    {
        this.cache = cache;
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    }

    /// <summary>
    /// May emit the cached profile first and then the fetched one. The request path doubles as the
    /// cache key.
    /// </summary>
    public IObservable<ProfileModel> Get(int profileId)
    {
        var uri = $"/api/profiles/{profileId}";
        return cache.GetAndFetchLatest(uri, () => copyTradeHttpClientFactory.Create().GetFromJsonAsync<ProfileModel>(uri));
    }
}
