/*
 * Shared Json.NET settings that treat DateTime values as UTC when reading and writing JSON.
 */
using Newtonsoft.Json;

namespace Obberio.UI.Core.Queries
{
    public static class Serializer
    {
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            DateTimeZoneHandling = DateTimeZoneHandling.Utc
        };
    }
}
