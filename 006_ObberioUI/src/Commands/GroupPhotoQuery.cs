/*
 * Downloads a group's picture as raw bytes. A non-success status returns null instead of throwing.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Infrastructure.Services;

namespace Obberio.UI.Commands;

public class GroupPhotoQuery : IGroupPhotoQuery
{
    private readonly IObberioHttpClientFactory httpClientFactory;
    public GroupPhotoQuery(IObberioHttpClientFactory httpClientFactory)
    {
        this.httpClientFactory = httpClientFactory;
    }

    public async Task<byte[]> Get(string groupId)
    {
        try
        {
            using var result = await this.httpClientFactory.Create().GetAsync($"api/groups/{groupId}/picture");
            if (!result.IsSuccessStatusCode)
                return null;

            var picture = await result.Content.ReadAsByteArrayAsync();
            return picture;
        }
        catch (AggregateException ae)
        {
            // An AggregateException is rewrapped as MediaAdapterException, with its nested inner
            // exceptions flattened to one level. Other exceptions, such as HttpRequestException,
            // propagate unchanged.
            throw new MediaAdapterException("Unable to get media", ae.Flatten());
        }
    }
}
