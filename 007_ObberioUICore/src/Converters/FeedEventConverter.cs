/*
 * Deserializes a JSON feed event into a FeedEventModel subtype, picking the subtype by which
 * marker key the object holds. Trade and Order events are read from a nested object, and MapEvent
 * then copies the shared fields from the outer object. Comment, media and activity events, and any
 * unmatched object, are read from the whole object.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using System;

namespace Obberio.UI.Core.Converters
{
    public class FeedEventConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Exact type match only, so a request for a subtype such as TradeFeedEventModel does
            // not pass this check.
            return objectType == typeof(FeedEventModel);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader == null)
            {
                return null;
            }

            // The whole object is loaded first so its keys can be tested before a target type is
            // chosen.
            var source = JObject.Load(reader);

            // Keys are tested in this order and the first hit wins: an object holding both Trade
            // and Text is read as a trade event, and one with none of the five keys becomes a
            // plain FeedEventModel.
            if (source.ContainsKey("Trade"))
            {
                // Only the nested Trade object is deserialized, since id, time, description and
                // user fields sit on the outer object. If Trade is null, ToObject is skipped and
                // MapEvent returns null.
                return MapEvent(source?.Value<JObject>("Trade")?.ToObject<TradeFeedEventModel>(serializer), source);
            }
            else if (source.ContainsKey("Order"))
            {
                return MapEvent(source?.Value<JObject>("Order")?.ToObject<OrderFeedEventModel>(serializer), source);
            }
            else if (source.ContainsKey("Text"))
            {
                return source?.ToObject<CommentFeedEventModel>(serializer);
            }
            else if (source.ContainsKey("MediaToken"))
            {
                return source?.ToObject<MediaFeedEventModel>(serializer);
            }
            else if (source.ContainsKey("ActivityType"))
            {
                return source?.ToObject<ActivityFeedEventModel>(serializer);
            }
            else
            {
                return source?.ToObject<FeedEventModel>(serializer);
            }
        }

        /// <summary>
        /// Fills the shared fields of a trade or order model from the outer object. It returns
        /// null, dropping the event, when the model is null or EventDescription does not parse,
        /// ignoring case; for example "created" and "CREATED" both match a member named Created.
        /// </summary>
        private FeedEventModel MapEvent(FeedEventModel model, JObject eventObj)
        {
            if (model == null || eventObj == null)
            {
                return null;
            }

            var id = eventObj.Value<string>("Id");
            if (!Enum.TryParse(eventObj.Value<string>("EventDescription"), true, out EventDescription description))
            {
                return null;
            }

            model.Id = id;
            model.EventTimeUtc = eventObj.Value<DateTime>("EventTimeUtc").EnsureDateTimeKindUtc();
            model.EventDescription = description;
            model.UserId = eventObj.Value<string>("UserId");
            model.FirstName = eventObj.Value<string>("FirstName");
            model.LastName = eventObj.Value<string>("LastName");
            // The null-conditional call keeps LastPhotoUpload null when the value is missing or
            // null, rather than converting a default date.
            model.LastPhotoUpload = eventObj.Value<DateTime?>("LastPhotoUpload")?.EnsureDateTimeKindUtc();

            return model;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotImplementedException();
        }
    }
}
