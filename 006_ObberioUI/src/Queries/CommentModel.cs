/*
 * Data shape for a single comment read from JSON. Several properties take their values from wire
 * names that differ from the property names, such as Id and the AssociatedUser fields. Text,
 * TradeCard, IsUnread and IsDemo bind by their own names.
 */
using System;
using System.Text.Json.Serialization;
using Obberio.UI.Core.Queries;
using Obberio.Infrastructure.Extensions;

namespace Obberio.UI.Queries
{
    public class CommentModel
    {
        [JsonPropertyName("Id")] public string CommentId { get; set; }

        [JsonPropertyName("AssociatedUserId")] public string UserId { get; set; }

        [JsonPropertyName("EventTimeUtc")] public DateTime Timestamp { get; set; }

        [JsonPropertyName("AssociatedUserFirstName")]
        public string FirstName { get; set; }

        [JsonPropertyName("AssociatedUserLastName")]
        public string LastName { get; set; }

        [JsonPropertyName("AssociatedUserLastPhotoUpload")]
        public DateTime? LastPhotoUpload { get; set; }

        public string Text { get; set; }
        public TradeEvent TradeCard { get; set; }
        public bool IsUnread { get; set; }
        public bool IsDemo { get; set; }
    }
}
