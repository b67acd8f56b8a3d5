/*
 * Searches users through a remote HTTP endpoint and turns the results into UI models. Get builds
 * the escaped query URI, and GetRemoteItems makes a client for each call, reads a JSON array and
 * maps Id and FirstName onto UserSearchModel.
 */
using System.Net.Http.Json;
using Obberio.UI.Models;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Queries;

public class UserSearchQuery
{
    private readonly IObberioHttpClientFactory _httpClientFactory;

    public UserSearchQuery(IObberioHttpClientFactory legacyHttpClientFactory)
    {
        _httpClientFactory = legacyHttpClientFactory;
    }

    public async Task<IEnumerable<UserSearchModel>> Get(string searchTerm, CancellationToken cancellationToken)
    {
        // A null term is sent as an empty keywords value, and escaping keeps the query intact, so
        // "a&b" becomes "a%26b".
        var uri = $"api/discover/search?keywords={Uri.EscapeDataString(searchTerm ?? string.Empty)}";

        return await GetRemoteItems(uri, cancellationToken).ConfigureAwait(false);
    }

    async Task<IEnumerable<UserSearchModel>> GetRemoteItems(string uri, CancellationToken cancellationToken)
    {
        var response = await _httpClientFactory
            .Create()
            .GetFromJsonAsync<ResponseDto[]>(uri, cancellationToken)
            .ConfigureAwait(false);
        
        // Callers get an empty array instead of null when the body is JSON null or an empty list.
        if (response is null || response.Length == 0)
        {
            return Array.Empty<UserSearchModel>();
        }

        return response.Select(x => new UserSearchModel
        {
            Id = x.Id,
            Name = x.FirstName
        }).ToArray();
    }

    private class ResponseDto
    {
        public string? Id { get; set; }
        public string? FirstName { get; set; }
    }
}
