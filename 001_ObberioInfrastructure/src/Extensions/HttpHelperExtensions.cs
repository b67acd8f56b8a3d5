/*
 * Extension helpers for JSON over HttpClient. One wraps any object as a UTF-8 JSON request body.
 * The other two check a response's status, then deserialize its body stream into the requested
 * type.
 */
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obberio.Infrastructure.Extensions
{
	public static class HttpRequestMessageExtensions
	{
		public static StringContent ToJsonStringContent(this object content)
		{
			return new StringContent(JsonSerializer.Serialize(content), Encoding.UTF8, "application/json");
		}
	}

	public static class HttpResponseMessageExtensions
	{
		public static async Task<T> ToObject<T>(this HttpResponseMessage response)
		{
			// Throws HttpRequestException for any non-success status, so a failed call never
			// reaches deserialization.
			response.EnsureSuccessStatusCode();

			using Stream stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

			// No options are passed, so the default System.Text.Json settings apply, including
			// case-sensitive property name matching.
			return await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);
		}

		/// <summary>
		/// Its body is identical to ToObject, so an array result must be requested by passing the
		/// array or list type itself as T.
		/// </summary>
		public static async Task<T> ToArrayObject<T>(this HttpResponseMessage response)
		{
			response.EnsureSuccessStatusCode();

			using Stream stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);

			return await JsonSerializer.DeserializeAsync<T>(stream).ConfigureAwait(false);
		}
	}
}
