/*
 * Turns a successful HTTP response into a typed object by streaming its body through
 * System.Text.Json. Both methods take the same steps, so the array variant needs T to be the
 * collection type itself.
 */
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Extensions
{
    public static class HttpResponseMessageExtensions
    {
        public static async Task<T> ToObject<T>(this HttpResponseMessage response)
        {
            // Throws HttpRequestException on a non-success status before any of the body is read.
            response.EnsureSuccessStatusCode();

            using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            return await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);
        }

        public static async Task<T> ToArrayObject<T>(this HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();

            using var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            return await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);
        }
    }
}
