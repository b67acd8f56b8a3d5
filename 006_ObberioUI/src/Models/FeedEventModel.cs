/*
 * Reads feed events from JSON into FeedEventModel or one of its subclasses, choosing the subclass
 * by which marker key the object contains. The attribute attaches the converter to the base type.
 * Trade events nest their details under a Trade key, and MapEvent copies the shared fields from
 * the outer object onto the nested trade model. Comment, media and activity events are flat and
 * deserialize directly. Unrecognised objects keep only the shared fields, and writing is not
 * supported.
 */
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Extensions;

namespace Obberio.UI.Models;

[JsonConverter(typeof(FeedEventConverter))]
public class FeedEventModel
{
    public string Id { get; set; }
    public DateTime EventTimeUtc { get; set; }
    public string UserId { get; set; }
    public string Name { get; set; }
    public DateTime? LastPhotoUpload { get; set; }
}

public class FeedEventConverter : JsonConverter<FeedEventModel>
{
    public override FeedEventModel Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
    {
        // Parses the whole current JSON value; a JSON null yields null and reaches the default
        // branch, while an array or primitive makes AsObject throw.
        var jsonObject = JsonObject.Parse(ref reader)?.AsObject();

        switch (jsonObject)
        {
            // Cases are tested in order with case-sensitive keys, so an object holding both Trade
            // and Text is read as a trade.
            case not null when jsonObject.ContainsKey("Trade"):
                // If Trade is JSON null, tradeObj is null and MapEvent returns null for the whole
                // event.
                var tradeObj = jsonObject["Trade"]?.AsObject()?.Deserialize<TradeFeedEventModel>();
                return MapEvent(tradeObj, jsonObject);
            // These event kinds keep their fields at the top level, so the whole object
            // deserializes straight into the subclass.
            case not null when jsonObject.ContainsKey(nameof(CommentFeedEventModel.Text)):
                var commentObj = jsonObject;
                return commentObj.Deserialize<CommentFeedEventModel>();
            case not null when jsonObject.ContainsKey(nameof(MediaFeedEventModel.MediaToken)):
                var mediaObj = jsonObject;
                return mediaObj.Deserialize<MediaFeedEventModel>();
            case not null when jsonObject.ContainsKey(nameof(ActivityFeedEventModel.ActivityType)):
                var activityObj = jsonObject;
                return activityObj.Deserialize<ActivityFeedEventModel>();
            default:
                var emptyObj = jsonObject;
                // Missing keys here give null, and a missing EventTimeUtc gives DateTime's
                // default; unlike MapEvent, the times are not passed through
                // EnsureDateTimeKindUtc.
                return emptyObj is null ? null : new FeedEventModel
                {
                    Id = emptyObj["Id"]?.GetValue<string>(),
                    EventTimeUtc = emptyObj["EventTimeUtc"]?.GetValue<DateTime>() ?? default,
                    UserId = emptyObj["UserId"]?.GetValue<string>(),
                    Name = emptyObj["Name"]?.GetValue<string>(),
                    LastPhotoUpload = emptyObj["LastPhotoUpload"]?.GetValue<DateTime?>()
                };
        }
    }

    private static FeedEventModel MapEvent(FeedEventModel model, JsonObject eventObj)
    {
        // extracts the common parts of a message from the JsonObject container
        if (model is null || eventObj is null) return null;

        // These lookups are not null-conditional, so a missing Id, EventTimeUtc, UserId, FirstName
        // or LastName key throws a NullReferenceException.
        var id = eventObj["Id"].GetValue<string>();
        model.Id = id;
        model.EventTimeUtc = eventObj["EventTimeUtc"].GetValue<DateTime>().EnsureDateTimeKindUtc();
        model.UserId = eventObj["UserId"].GetValue<string>();
        // Example: FirstName "A" with an empty LastName gives "A " and then, after Trim, "A".
        model.Name = $"{eventObj["FirstName"].GetValue<string>()} {eventObj["LastName"].GetValue<string>()}".Trim();
        // This is the only shared field that tolerates a missing key; the nullable value goes on
        // to EnsureDateTimeKindUtc.
        model.LastPhotoUpload = eventObj["LastPhotoUpload"]?.GetValue<DateTime?>().EnsureDateTimeKindUtc();
        return model;
    }

    public override void Write(Utf8JsonWriter writer, FeedEventModel value, JsonSerializerOptions options)
    {
        // Only reading is implemented; serializing a FeedEventModel through this converter throws.
        throw new NotSupportedException();
    }
}

/// <summary>
/// Read picks this type when the object has a Text key and no Trade key.
/// </summary>
public class CommentFeedEventModel : FeedEventModel
{
    public string Text { get; set; }
}

/// <summary>
/// Read picks this type when MediaToken is present and neither Trade nor Text is.
/// </summary>
public class MediaFeedEventModel : FeedEventModel
{
    public string MediaToken { get; set; }
    public string MediaType { get; set; }
    public byte[] Data { get; set; }
}

/// <summary>
/// Read picks this type only when ActivityType is the first marker key found.
/// </summary>
public class ActivityFeedEventModel : FeedEventModel
{
    public ActivityType ActivityType { get; set; }
}

/// <summary>
/// Read fills this from the nested Trade object, then MapEvent adds the shared fields from the
/// enclosing event.
/// </summary>
public class TradeFeedEventModel : FeedEventModel
{
    public string TradeId { get; set; }
    public string MarketId { get; set; }
    public string MarketName { get; set; }
    public decimal OpenPrice { get; set; }
    public decimal? StopPrice { get; set; }
    public decimal? LimitPrice { get; set; }
    public decimal? ClosePrice { get; set; }
    public decimal? RealisedPnL { get; set; }
    public decimal? RealisedPoints { get; set; }
    public decimal? RealisedAccountPnL { get; set; }
    public string AccountCurrencyCode { get; set; }
    public string CurrencyCode { get; set; }
    public decimal Quantity { get; set; }
    public decimal QuantityConversionFactor { get; set; }
    public decimal BetPer { get; set; }

    /// <summary>
    /// Direction and product type are read from enum names, and JsonStringEnumConverter also
    /// accepts numbers by default.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public Obberio.Domain.Enums.TradeDirection TradeDirection { get; set; }

    public bool IsDemo { get; set; }
    public int CopiedCounter { get; set; }
    public int InverseCount { get; set; }
    public int CommentCount { get; set; }
    public int LikeCount { get; set; }
    public string ExecutionProvider { get; set; }

    [JsonConverter(typeof(JsonStringEnumConverter))]
    public ProductType ProductType { get; set; }
}
