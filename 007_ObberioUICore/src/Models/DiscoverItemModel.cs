using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Models
{
    /// <summary>
    /// One discover section: its type and the ranked users or groups in it (sent as "Items").
    /// </summary>
    public class GroupedDiscoverItemModel
    {
        [JsonConverter(typeof(CustomStringEnumConverter))]
        public DiscoverItemType ItemType { get; set; }

        [JsonProperty("Items")]
        public IEnumerable<DiscoverItemModel> DiscoverItem { get; set; }
    }

    /// <summary>
    /// A ranked entry of a discover section or of a search; a user or a group.
    /// </summary>
    public abstract class DiscoverItemModel
    {
        public string Id { get; set; }
        public int Rank { get; set; }
        public RankedBy RankedBy { get; set; }
        public RankedByDuration RankedByDuration { get; set; }

        [JsonProperty("Value")]
        public decimal? RankedValue { get; set; }

        public DateTime? LastPhotoUpload { get; set; }
    }

    public class UserDiscoverItemModel : DiscoverItemModel
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public bool IsMentor { get; set; }
        public bool IsDemo { get; set; }
        public bool IsFollowing { get; set; }
    }

    public class GroupDiscoverItemModel : DiscoverItemModel
    {
        public string Name { get; set; }
        public bool IsPaid { get; set; }
        public bool IsMember { get; set; }
        public string LastMessageText { get; set; }
        public GroupRestrictionType GroupRestrictionType { get; set; }
    }

    /// <summary>
    /// The rank shown under a discover entry: what it is ranked by, over which period, and the figure.
    /// </summary>
    public class RankedData
    {
        public RankedBy RankedBy { get; set; }
        public RankedByDuration RankedByDuration { get; set; }
        public decimal? RankedValue { get; set; }
    }

    /// <summary>
    /// Reads a discover entry as a user (it has a first name) or else as a group.
    /// </summary>
    public class DiscoverItemModelConverter : JsonConverter
    {
        public override bool CanWrite => false;

        public override bool CanConvert(Type objectType) => objectType == typeof(DiscoverItemModel);

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            var item = JObject.Load(reader);
            DiscoverItemModel model = item["FirstName"] != null ? new UserDiscoverItemModel() : (DiscoverItemModel)new GroupDiscoverItemModel();
            serializer.Populate(item.CreateReader(), model);
            return model;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) => throw new NotSupportedException();
    }
}
