/*
 * Moves media bytes to and from api/media/ through clients from the injected factory. Uploads go
 * out as a PNG-typed multipart form. Downloads return the body bytes, or null on a non-success
 * status. Errors surface as MediaAdapterException.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Services
{
    public class WebMediaAdapter : IMediaAdapter
    {
        /// <summary>
        /// This is a relative path, so the factory's clients need a BaseAddress for these requests
        /// to resolve.
        /// </summary>
        const string Address = "api/media/";

        private readonly IObberioHttpClientFactory _httpClientFactory;

        public WebMediaAdapter(IObberioHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        public async Task PostAsync(string id, byte[] data)
        {
            // A null payload returns without sending any request.
            if (data == null)
                return;

            var dataContent = new ByteArrayContent(data);
            // The content type is fixed to image/png whatever the bytes hold.
            dataContent.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            dataContent.Headers.ContentLength = data.Length;

            using (var formData = new MultipartFormDataContent())
            {
                // The form field name and the file name are both "file".
                formData.Add(dataContent, "file", "file");
                try
                {
                    var client = _httpClientFactory.Create();
                    using (var result = await client.PostAsync(Address + id, formData))
                    {
                        // A failed status throws AggregateException into the catch below, which
                        // wraps it. Other exceptions from the send escape unwrapped. For id "42"
                        // the POST goes to api/media/42.
                        if (!result.IsSuccessStatusCode)
                            throw new AggregateException("Unable to upload message");
                    }
                }
                catch (AggregateException ex)
                {
                    throw new MediaAdapterException("Unable to send media", ex.Flatten());
                }
            }
        }

        public async Task<byte[]> GetAsync(string id)
        {
            try
            {
                var client = _httpClientFactory.Create();
                using (var result = await client.GetAsync(Address + "fullsize/" + id))
                {
                    // A failed status returns null rather than throwing.
                    return !result.IsSuccessStatusCode ? null : await result.Content.ReadAsByteArrayAsync();
                }
            }
            catch (AggregateException ex)
            {
                throw new MediaAdapterException("Unable to get media", ex.Flatten());
            }
        }

        public async Task<byte[]> GetThumbnailAsync(string id, int maxWidth)
        {
            try
            {
                // For id "42" and maxWidth 200, this gives api/media/42?maxWidth=200.
                var uri = $"{Address}{id}?maxWidth={maxWidth}";

                var client = _httpClientFactory.Create();
                using (var result = await client.GetAsync(uri))
                {
                    return !result.IsSuccessStatusCode ? null : await result.Content.ReadAsByteArrayAsync();
                }
            }
            catch (Exception ex)
            {
                // Unlike the other two methods, any exception is wrapped here, not only
                // AggregateException.
                throw new MediaAdapterException("Unable to get media", ex);
            }
        }
    }
}
