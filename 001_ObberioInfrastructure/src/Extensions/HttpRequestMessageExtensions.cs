/*
 * Adds an extension to any object that serializes it with System.Text.Json default options into a
 * UTF-8 application/json request body.
 */
using System.Net.Http;
using System.Text;
using System.Text.Json;

namespace Obberio.Infrastructure.Extensions
{
    public static class HttpRequestMessageExtensions
    {
        public static StringContent ToJsonStringContent(this object content)
        {
            var json = JsonSerializer.Serialize(content);
            return new StringContent(json,
                                     Encoding.UTF8,
                                     "application/json");
        }
    }
}
