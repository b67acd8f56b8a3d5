namespace Obberio.Domain.Extensions
{
    using Newtonsoft.Json;

    /// <summary>
    /// The serializer.
    /// </summary>
    public static class Serializer
    {
        /// <summary>
        /// The settings.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
            {
                DateTimeZoneHandling = DateTimeZoneHandling.Utc
            };
    }
}
