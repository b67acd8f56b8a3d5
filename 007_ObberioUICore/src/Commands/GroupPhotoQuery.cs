/*
 * Downloads a group's picture as bytes from the group's picture path, returning null when the
 * server answers with a non-success status.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;


namespace Obberio.UI.Core.Commands
{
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
                // The relative path resolves against the created client's base address; the
                // response is disposed after its body is read.
                using var result = await httpClientFactory.Create().GetAsync($"api/groups/{groupId}/picture");
                return result.IsSuccessStatusCode ? await result.Content.ReadAsByteArrayAsync() : null;
            }
            catch (AggregateException e)
            {
                // Only an AggregateException is wrapped, flattened, in a MediaAdapterException;
                // other exceptions, such as HttpRequestException, pass through unchanged.
                throw new MediaAdapterException("Unable to get media", e.Flatten());
            }
        }
    }
}
