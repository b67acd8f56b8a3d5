/*
 * Talks to an HTTP media endpoint under api/media/ through clients from the injected factory. It
 * uploads PNG bytes as multipart form data and downloads full-size images or width-limited
 * thumbnails by id. A download with a non-success status returns null, while an upload with a
 * non-success status throws MediaAdapterException.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Obberio.Infrastructure.Logging;

namespace Obberio.Infrastructure.Services
{
    /// <summary>
    /// Reports a failed media call, keeping the underlying exception as InnerException.
    /// </summary>
    public class MediaAdapterException : Exception
    {
        public MediaAdapterException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    public class WebMediaAdapter : IMediaAdapter
    {

        private readonly IObberioHttpClientFactory _httpClientFactory;

        public WebMediaAdapter(IObberioHttpClientFactory httpClientFactory)
        {
            _httpClientFactory = httpClientFactory;
        }

        /// <summary>
        /// Relative path, so requests resolve only against a BaseAddress set on the factory's
        /// clients.
        /// </summary>
        private const string Address = "api/media/";

        public async Task PostAsync(string id, byte[] data)
        {
            // Null data is ignored: no request is made and the task completes normally.
            if (data == null)
            {
                return;
            }

            var content = new ByteArrayContent(data);

            // set the content type header explicitly so the upload is treated as an image.
            content.Headers.ContentType = new MediaTypeHeaderValue("image/png");
            content.Headers.ContentLength = data.Length;

            using var formData = new MultipartFormDataContent();
            // Sends the bytes as a form part named file, with file also as its file name, so the
            // server receives it as an uploaded file.
            formData.Add(content, "file", "file");

            try
            {
                // The id is appended as is, e.g. id abc posts to api/media/abc.
                using var result = await _httpClientFactory.Create().PostAsync(Address + id, formData);
                if (!result.IsSuccessStatusCode)
                {
	                // A non-success status is raised as AggregateException so that the catch below
	                // converts it into MediaAdapterException.
	                throw new AggregateException("Unable to upload message");
                }
            }
            catch (AggregateException ex)
            {
                // Flatten merges nested AggregateExceptions into one level before wrapping. Other
                // exception types, such as HttpRequestException, are not caught and propagate
                // unchanged.
                throw new MediaAdapterException("Unable to send media", ex.Flatten());
            }
        }

        public async Task<byte[]> GetAsync(string id)
        {
            try
            {
                // Full-size images sit under a fullsize/ segment, e.g. id abc reads
                // api/media/fullsize/abc.
                using var result = await _httpClientFactory.Create().GetAsync(Address + "fullsize/" + id);
                if (!result.IsSuccessStatusCode)
                {
                    // A missing or failed image returns null rather than throwing, so callers must
                    // check for null.
                    return null;
                }

                return await result.Content.ReadAsByteArrayAsync();
            }
            catch (AggregateException ex)
            {
                throw new MediaAdapterException("Unable to get media", ex.Flatten());
            }
        }

        /// <summary>
        /// The value is sent as the maxWidth query parameter, though the interface names it
        /// maxDimension.
        /// </summary>
        public async Task<byte[]> GetThumbnailAsync(string id, int maxWidth)
        {
            try
            {
                // e.g. id abc with maxWidth 200 gives api/media/abc?maxWidth=200, the upload path
                // plus a query.
                var address = $"{Address}{id}?maxWidth={maxWidth}";

                using var result = await _httpClientFactory.Create().GetAsync(address);
                if (!result.IsSuccessStatusCode)
                {
                    return null;
                }

                return await result.Content.ReadAsByteArrayAsync();
            }
            catch (Exception ex)
            {
	            // Unlike GetAsync, this catch wraps every exception type, so any exception that
	            // escapes here is a MediaAdapterException.
	            throw new MediaAdapterException("Unable to get media", ex);
            }
        }
    }
}
