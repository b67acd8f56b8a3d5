namespace Obberio.Domain.Extensions
{
    using System.Net.Http;
    using System.Threading.Tasks;

    using Newtonsoft.Json;

    /// <summary>
    /// The http response message extensions.
    /// </summary>
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// The to object.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <typeparam name="T">
        /// The type of object to convert to 
        /// </typeparam>
        /// <returns>
        /// The converted object
        /// </returns>
        public static async Task<T> ToObject<T>(this HttpResponseMessage response)
        {
            // Non-success responses throw here instead of being deserialised as if they were data.
            response.EnsureSuccessStatusCode();
            var value = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            // Shared settings make every parsed DateTime UTC.
            var instance = JsonConvert.DeserializeObject<T>(value, Serializer.Settings);
            return instance;
        }

        /// <summary>
        /// The to array object.
        /// </summary>
        /// <param name="response">
        /// The response.
        /// </param>
        /// <typeparam name="T">
        /// The type of object to convert to
        /// </typeparam>
        /// <returns>
        /// The converted object
        /// </returns>
        public static async Task<T> ToArrayObject<T>(this HttpResponseMessage response)
        {
            // Same body as ToObject; T is expected to be the collection type itself.
            response.EnsureSuccessStatusCode();
            var value = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
            var instance = JsonConvert.DeserializeObject<T>(value, Serializer.Settings);
            return instance;
        }
    }
}
