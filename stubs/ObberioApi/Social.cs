// Stand-in for Obberio's backend (see Program.cs): published trades and orders, their comments, likes,
// copies and history, the notifications these give their owner, and the markets seen in them.
using System.Text.Json.Nodes;

namespace ObberioApi;

public static partial class Server
{
    private static string InstructionKey(string kind, string id) => (kind.StartsWith("order") ? "order:" : "trade:") + id;

    private static IEnumerable<JsonObject> EventsOf(Store s, string kind, string id)
    {
        var (field, key) = kind.StartsWith("order") ? ("Order", "OrderId") : ("Trade", "TradeId");
        return s.Events.Where(e => Str(e[field], key) == id);
    }

    /// <summary>
    /// A published trade or order: what the app sent (at least TradeId or OrderId and ExecutionProvider)
    /// with the counters the server keeps.
    /// </summary>
    private static JsonObject Instruction(Store s, string kind, JsonObject body)
    {
        var details = (JsonObject)body.DeepClone();
        foreach (var k in new[] { "Id", "MessageId", "Sent", "EventTime", "EventDescription" })
            details.Remove(k);
        var id = Str(body, kind == "order" ? "OrderId" : "TradeId");
        var key = InstructionKey(kind, id);
        details["CommentCount"] = s.Comments.GetValueOrDefault(key)?.Count ?? 0;
        details["LikeCount"] = s.Likes.GetValueOrDefault(key)?.Count ?? 0;
        details["CopiedCounter"] = EventsOf(s, kind, id).Select(e => e[kind == "order" ? "Order" : "Trade"]!["CopiedCounter"]?.GetValue<int>() ?? 0).DefaultIfEmpty(0).Max();
        return new JsonObject { ["EventDescription"] = Str(body, "EventDescription") ?? "Open", [kind == "order" ? "Order" : "Trade"] = details };
    }

    private static void Count(Store s, string kind, string id, string counter, int delta)
    {
        foreach (var e in EventsOf(s, kind, id))
        {
            var x = e[kind.StartsWith("order") ? "Order" : "Trade"]!;
            x[counter] = (x[counter]?.GetValue<int>() ?? 0) + delta;
        }
    }

    /// <summary>
    /// One notification per instruction and kind for its owner, updated with each new comment or like.
    /// </summary>
    private static void Notify(Store s, string kind, string id, string actorId, int type, string executionProvider)
    {
        var ev = EventsOf(s, kind, id).FirstOrDefault();
        var ownerId = Str(ev, "UserId");
        if (ownerId == null || ownerId == actorId) return;
        var isOrder = kind.StartsWith("order");
        var n = s.Notifications.FirstOrDefault(x => Str(x, "OwnerId") == ownerId && Str(x, "InstructionId") == id && x["NotificationType"]!.GetValue<int>() == type);
        var actor = s.Users[actorId];
        var who = new JsonObject { ["UserId"] = actorId, ["Name"] = Str(Author(actor), "Name"), ["LastPhotoUpload"] = actor["LastPhotoUpload"]?.DeepClone() };
        if (n == null)
        {
            var owner = s.Users[ownerId];
            n = new JsonObject
            {
                ["Id"] = Guid.NewGuid().ToString("N"), ["OwnerId"] = ownerId, ["InstructionType"] = isOrder ? 1 : 0, ["InstructionId"] = id,
                ["InstructionUserId"] = ownerId, ["InstructionFirstName"] = Str(owner, "FirstName"), ["InstructionLastName"] = Str(owner, "LastName"),
                ["MarketName"] = Str(ev[isOrder ? "Order" : "Trade"], "MarketName"), ["NotificationType"] = type,
                ["ExecutionProvider"] = executionProvider, ["AdditionalAssociatedUsersCount"] = 0
            };
            s.Notifications.Add(n);
        }
        else if (Str(n["MostRecentAssociatedUser"], "UserId") != actorId)
        {
            if (n["PreviousMostRecentAssociatedUser"] != null)
                n["AdditionalAssociatedUsersCount"] = n["AdditionalAssociatedUsersCount"]!.GetValue<int>() + 1;
            n["PreviousMostRecentAssociatedUser"] = n["MostRecentAssociatedUser"]?.DeepClone();
        }
        n["MostRecentAssociatedUser"] = who;
        n["Timestamp"] = DateTime.UtcNow;
        n["IsUnread"] = true;
        n["HasCommented"] = s.Comments.GetValueOrDefault(InstructionKey(kind, id))?.Any(c => Str(c, "AssociatedUserId") == ownerId) ?? false;
    }

    private static void MapSocial(WebApplication app, Store s)
    {
        foreach (var kind in new[] { "trades", "orders" })
        {
            app.MapGet($"/api/{kind}/{{id}}/comments", (string id, HttpRequest r) => s.Locked(() =>
            {
                var comments = s.Comments.GetValueOrDefault(InstructionKey(kind, id)) ?? new List<JsonObject>();
                return Doc(Items(int.TryParse(r.Query["$top"], out var top) ? comments.TakeLast(top) : comments));
            }));

            app.MapPost($"/api/{kind}/{{id}}/comments", async (string id, HttpContext c) =>
            {
                var body = await Body(c.Request);
                var text = Str(body, "Comment") ?? Str(body, "CommentText");
                return s.Locked(() =>
                {
                    if (string.IsNullOrWhiteSpace(text)) return Results.BadRequest();
                    var u = s.Users[Me(c)];
                    var key = InstructionKey(kind, id);
                    if (!s.Comments.ContainsKey(key)) s.Comments[key] = new List<JsonObject>();
                    // CommentModel names its members after these keys for System.Text.Json, and by their
                    // own names for Newtonsoft (the Forms app): both are sent.
                    var commentId = Guid.NewGuid().ToString("N");
                    var now = DateTime.UtcNow;
                    s.Comments[key].Add(new JsonObject
                    {
                        ["Id"] = commentId, ["AssociatedUserId"] = Me(c), ["EventTimeUtc"] = now,
                        ["AssociatedUserFirstName"] = Str(u, "FirstName"), ["AssociatedUserLastName"] = Str(u, "LastName"),
                        ["AssociatedUserLastPhotoUpload"] = u["LastPhotoUpload"]?.DeepClone(),
                        ["CommentId"] = commentId, ["UserId"] = Me(c), ["Timestamp"] = now, ["FirstName"] = Str(u, "FirstName"),
                        ["LastName"] = Str(u, "LastName"), ["LastPhotoUpload"] = u["LastPhotoUpload"]?.DeepClone(),
                        ["Text"] = text, ["IsUnread"] = false, ["IsDemo"] = Bool(u, "IsDemo")
                    });
                    Count(s, kind, id, "CommentCount", 1);
                    Notify(s, kind, id, Me(c), 0, c.Request.Query["executionProvider"]);
                    return Results.Ok();
                });
            });

            // The first comment and the most recent, as an array: the app picks them out by time.
            app.MapGet($"/api/{kind}/{{id}}/comments/summary", (string id) => s.Locked(() =>
            {
                var comments = s.Comments.GetValueOrDefault(InstructionKey(kind, id)) ?? new List<JsonObject>();
                return Doc(Items(comments.Take(1).Concat(comments.Skip(1).TakeLast(1))));
            }));

            // A like, or taking it back when it is there.
            app.MapPost($"/api/{kind}/{{id}}/like", (string id, HttpContext c) => s.Locked(() =>
            {
                var key = InstructionKey(kind, id);
                if (!s.Likes.ContainsKey(key)) s.Likes[key] = new HashSet<string>();
                var liked = s.Likes[key].Add(Me(c));
                if (!liked) s.Likes[key].Remove(Me(c));
                Count(s, kind, id, "LikeCount", liked ? 1 : -1);
                if (liked) Notify(s, kind, id, Me(c), 1, c.Request.Query["executionProvider"]);
                return Results.Ok();
            }));

            // Another user copied (or inversed) the published instruction.
            app.MapPost($"/api/{kind}/{{id}}/copies", async (string id, HttpContext c) =>
            {
                await Body(c.Request);
                return s.Locked(() =>
                {
                    if (!EventsOf(s, kind, id).Any()) return Results.NotFound();
                    Count(s, kind, id, "CopiedCounter", 1);
                    return Results.Ok();
                });
            });

            app.MapGet($"/api/{kind}/{{id}}/history", (string id) => s.Locked(() =>
                Doc(Items(EventsOf(s, kind, id).OrderBy(e => Time(e))))));
        }

        // Markets as the published trades and orders name them.
        app.MapGet("/api/markets/{id}", (string id) => s.Locked(() =>
        {
            var x = s.Events.Select(e => e["Trade"] ?? e["Order"]).FirstOrDefault(t => Str(t, "MarketId") == id);
            return x == null ? Results.NotFound() : Doc(new JsonObject
            {
                ["MarketId"] = id, ["Name"] = Str(x, "MarketName"), ["QuantityConversionFactor"] = x["QuantityConversionFactor"]?.DeepClone(),
                ["BetPer"] = x["BetPer"]?.DeepClone() ?? 0, ["Is24H"] = x["Is24H"]?.DeepClone() ?? false
            });
        }));
    }
}
