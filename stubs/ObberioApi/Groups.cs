// Stand-in for Obberio's backend (see Program.cs): groups, members, messages (pushed to members through
// groupHub), group pictures, stats, leaderboard and coupons.
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.SignalR;

namespace ObberioApi;

public static partial class Server
{
    private static bool IsAdminRole(string role) => role is "Admin" or "GroupAdmin" or "0";

    private static bool IsAdmin(GroupData g, string userId) =>
        g.Members.TryGetValue(userId ?? "", out var m) && m["Role"]!.GetValue<int>() == 0;

    private static JsonObject MemberView(Store s, GroupData g, JsonObject m)
    {
        var view = (JsonObject)m.DeepClone();
        var u = s.Users.GetValueOrDefault(Str(m, "UserId"));
        view["FirstName"] = Str(u, "FirstName");
        view["LastName"] = Str(u, "LastName");
        view["LastPhotoUploaded"] = u?["LastPhotoUpload"]?.DeepClone();
        view["IsDemo"] = Bool(u, "IsDemo");
        view["HasSubscription"] = false;
        view["UnreadCount"] = Unread(g, m).Count();
        return view;
    }

    /// <summary>
    /// The messages after the member's last read one, not counting their own.
    /// </summary>
    private static IEnumerable<JsonObject> Unread(GroupData g, JsonObject m)
    {
        var lastRead = g.Messages.FindIndex(x => Str(x, "Id") == Str(m, "LastReadMessageId"));
        return g.Messages.Skip(lastRead + 1).Where(x => Str(x, "UserId") != Str(m, "UserId"));
    }

    private static JsonObject GroupView(Store s, GroupData g, string viewer)
    {
        var view = (JsonObject)g.Info.DeepClone();
        var last = g.Messages.LastOrDefault();
        view["Admin"] = g.Members.Values.Where(m => m["Role"]!.GetValue<int>() == 0).Select(m => MemberView(s, g, m)).FirstOrDefault();
        view["Contacts"] = new JsonArray(g.Members.Values.Select(m => (JsonNode)MemberView(s, g, m)).ToArray());
        view["LastMessageText"] = Str(last, "Text");
        view["LastMessageTimestamp"] = last?["EventTimeUtc"]?.DeepClone();
        view["DisplayedToId"] = Str(g.Members.GetValueOrDefault(viewer ?? ""), "LastReadMessageId");
        view["IsSpectator"] = !g.Members.ContainsKey(viewer ?? "");
        return view;
    }

    private static JsonObject GroupListItem(Store s, GroupData g, string viewer)
    {
        var last = g.Messages.LastOrDefault(x => x["Text"] != null);
        var sender = s.Users.GetValueOrDefault(Str(last, "UserId") ?? "");
        return new JsonObject
        {
            ["GroupId"] = Str(g.Info, "Id"), ["Name"] = Str(g.Info, "Name"), ["CreatedDate"] = g.Info["CreateTimestamp"]?.DeepClone(),
            ["IsDiscoverable"] = Str(g.Info, "GroupType") == "publicGroup", ["RestrictionType"] = g.Info["GroupRestrictionType"]?.DeepClone(),
            ["LastPictureUploadedTimestamp"] = g.Info["LastPictureUploaded"]?.DeepClone(),
            ["UnreadMessageCount"] = g.Members.TryGetValue(viewer, out var m) ? Unread(g, m).Count() : 0,
            ["IsMember"] = g.Members.ContainsKey(viewer),
            ["LastMessage"] = last == null ? null : new JsonObject
            {
                ["SenderUserId"] = Str(last, "UserId"), ["SenderFirstName"] = Str(sender, "FirstName"),
                ["SenderLastName"] = Str(sender, "LastName"), ["Body"] = Str(last, "Text"), ["Timestamp"] = last["EventTimeUtc"]?.DeepClone()
            }
        };
    }

    private static JsonObject NewMember(string userId, string role) => new()
    {
        ["UserId"] = userId, ["Role"] = IsAdminRole(role) ? 0 : 1, ["JoinDate"] = DateTime.UtcNow,
        ["HasNotifications"] = true, ["ViewAdminOnly"] = false, ["LastReadMessageId"] = null
    };

    /// <summary>
    /// Stores a message event in the group and pushes it to the members subscribed through groupHub.
    /// </summary>
    internal static JsonObject Post(Store s, GroupData g, string userId, JsonObject content)
    {
        var ev = Author(s.Users[userId]);
        ev["Id"] = Guid.NewGuid().ToString("N");
        ev["EventTimeUtc"] = DateTime.UtcNow;
        foreach (var p in content)
            ev[p.Key] = p.Value?.DeepClone();
        g.Messages.Add(ev);
        var groupId = Str(g.Info, "Id");
        _ = s.Hub.Clients.Group(groupId).SendAsync("ReceiveMessage", ev.ToJsonString(), groupId);
        return ev;
    }

    /// <summary>
    /// The app sends the restriction as its label ("Full engagement", "View only", "Admin engagement");
    /// the group answers with the GroupRestrictionType name.
    /// </summary>
    private static JsonNode Restriction(JsonNode value)
    {
        if (value is JsonValue v && v.TryGetValue<int>(out var number)) return number;
        var label = value?.ToString().Replace(" ", "").ToLowerInvariant() ?? "";
        return label.Contains("view") ? "ViewOnly" : label.Contains("admin") ? "AdminEngagement" : "FullEngagement";
    }

    private static JsonObject Activity(int type, string associatedUserId = null) =>
        new() { ["ActivityType"] = type, ["AssociatedUserId"] = associatedUserId };

    private static void MapGroups(WebApplication app, Store s)
    {
        // Both app generations: Name/Visibility/SelectedGroupType/Members, or GroupName/GroupType/IsPublicGroup/GroupRestrictionType/Contacts.
        app.MapPost("/api/groups", async (HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                var me = Me(c);
                var isPublic = Str(b, "Visibility") == "publicGroup" || Bool(b, "IsPublicGroup");
                var g = new GroupData();
                g.Info["Id"] = Guid.NewGuid().ToString("N");
                g.Info["Name"] = Str(b, "Name") ?? Str(b, "GroupName");
                g.Info["Description"] = Str(b, "Description");
                g.Info["CreateTimestamp"] = DateTime.UtcNow;
                g.Info["GroupType"] = isPublic ? "publicGroup" : "privateGroup";
                g.Info["GroupRestrictionType"] = Restriction(b["SelectedGroupType"] ?? b["GroupRestrictionType"]);
                g.Info["HasLeaderboard"] = Bool(b, "IsHasLeaderBoard");
                g.Members[me] = NewMember(me, "Admin");
                foreach (var m in ((b["Members"] ?? b["Contacts"]) as JsonArray ?? new JsonArray()).OfType<JsonObject>())
                    if (s.Users.ContainsKey(Str(m, "UserId") ?? "") && Str(m, "UserId") != me)
                        g.Members[Str(m, "UserId")] = NewMember(Str(m, "UserId"), Str(m, "Role"));
                s.Groups[Str(g.Info, "Id")] = g;
                Post(s, g, me, Activity(3));
                return Doc(new JsonObject { ["GroupId"] = Str(g.Info, "Id"), ["CreatedDate"] = g.Info["CreateTimestamp"]!.DeepClone() });
            });
        });

        app.MapGet("/api/groups/{id}", (string id, HttpContext c) => s.Locked(() =>
            Doc(s.Groups.TryGetValue(id, out var g) ? GroupView(s, g, Me(c)) : null)));

        app.MapPut("/api/groups/{id}", async (string id, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
                if (!IsAdmin(g, Me(c))) return Results.StatusCode(StatusCodes.Status403Forbidden);
                g.Info["Name"] = Str(b, "Name") ?? Str(b, "GroupName") ?? Str(g.Info, "Name");
                g.Info["Description"] = Str(b, "Description");
                g.Info["GroupType"] = Str(b, "Privacy") ?? Str(b, "GroupType") ?? Str(g.Info, "GroupType");
                g.Info["GroupRestrictionType"] = b["GroupRestrictionType"] == null ? g.Info["GroupRestrictionType"]?.DeepClone() : Restriction(b["GroupRestrictionType"]);
                g.Info["HasLeaderboard"] = Bool(b, "HasLeaderboard");
                return Results.Ok();
            });
        });

        // The admin adds members.
        app.MapPost("/api/groups/{id}/members", async (string id, HttpContext c) =>
        {
            var b = await BodyNode(c.Request) as JsonArray ?? new JsonArray();
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
                if (!IsAdmin(g, Me(c))) return Results.StatusCode(StatusCodes.Status403Forbidden);
                // An invite from the phone's contacts names the user by phone number or e-mail.
                foreach (var (m, userId) in b.OfType<JsonObject>().Select(m => (m, s.Users.ContainsKey(Str(m, "UserId") ?? "") ? Str(m, "UserId") : Str(s.FindUser(Str(m, "UserId")), "Id"))))
                    if (userId != null && !g.Members.ContainsKey(userId))
                    {
                        g.Members[userId] = NewMember(userId, Str(m, "Role"));
                        // The app names the added member as the event's sender.
                        Post(s, g, userId, Activity(1, userId));
                    }
                return Results.Ok();
            });
        });

        // Joining: a public group, or with the group's coupon code.
        app.MapPost("/api/groups/{id}/members/{userId}", async (string id, string userId, HttpContext c) =>
        {
            var coupon = Str(await Body(c.Request), "CouponCode");
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
                if (userId != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                var isPublic = Str(g.Info, "GroupType") == "publicGroup";
                if (!string.IsNullOrEmpty(coupon) && coupon != Str(g.Info, "CouponCode") || !isPublic && string.IsNullOrEmpty(coupon))
                    return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (!g.Members.ContainsKey(userId))
                {
                    g.Members[userId] = NewMember(userId, "Member");
                    Post(s, g, userId, Activity(1, userId));
                }
                return Results.Ok();
            });
        });

        // An admin changes a member's role.
        app.MapMethods("/api/groups/{id}/members/{userId}", new[] { "PATCH" }, async (string id, string userId, HttpContext c) =>
        {
            var role = Str(await Body(c.Request), "Role");
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g) || !g.Members.TryGetValue(userId, out var m)) return Results.NotFound();
                if (!IsAdmin(g, Me(c))) return Results.StatusCode(StatusCodes.Status403Forbidden);
                m["Role"] = IsAdminRole(role) ? 0 : 1;
                if (IsAdminRole(role)) Post(s, g, userId, Activity(2, userId));
                return Results.Ok();
            });
        });

        // A member turns the group's notifications on or off.
        app.MapPut("/api/groups/{id}/members/{userId}", async (string id, string userId, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g) || !g.Members.TryGetValue(userId, out var m)) return Results.NotFound();
                if (userId != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                m["HasNotifications"] = (b["IsEnabled"] ?? b["NotificationsEnabled"])?.GetValue<bool>() ?? true;
                return Results.Ok();
            });
        });

        // Leaving, or an admin removing a member.
        app.MapDelete("/api/groups/{id}/members/{userId}", (string id, string userId, HttpContext c) => s.Locked(() =>
        {
            if (!s.Groups.TryGetValue(id, out var g) || !g.Members.ContainsKey(userId)) return Results.NotFound();
            var me = Me(c);
            if (userId != me && !IsAdmin(g, me)) return Results.StatusCode(StatusCodes.Status403Forbidden);
            // The app names the removed member as the removal event's sender.
            Post(s, g, userId, userId == me ? Activity(0) : Activity(5, userId));
            g.Members.Remove(userId);
            return Results.Ok();
        }));

        // The member has seen the messages up to DisplayedToId.
        app.MapPut("/api/groups/{id}/displayed", async (string id, HttpContext c) =>
        {
            var displayed = Str(await Body(c.Request), "DisplayedToId");
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g) || !g.Members.TryGetValue(Me(c), out var m)) return Results.NotFound();
                m["LastReadMessageId"] = displayed;
                return Results.Ok();
            });
        });

        app.MapGet("/api/groups/{id}/messages", (string id, HttpContext c) => s.Locked(() =>
        {
            if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
            if (!g.Members.ContainsKey(Me(c)) && Str(g.Info, "GroupType") != "publicGroup") return Results.StatusCode(StatusCodes.Status403Forbidden);
            return Doc(Items(Page(g.Messages, c.Request.Query)));
        }));

        // Text, media, and trades or orders published to the group (these also go to the feed).
        foreach (var kind in new[] { "text", "media", "trade", "order" })
            app.MapPost("/api/groups/{id}/messages/" + kind, async (string id, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
                    if (!g.Members.ContainsKey(Me(c))) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    var content = kind switch
                    {
                        "text" => new JsonObject { ["Text"] = Str(b, "Text") },
                        "media" => new JsonObject { ["MediaToken"] = Str(b, "Token"), ["MediaType"] = b["MediaType"]?.DeepClone() },
                        _ => Instruction(s, kind, b)
                    };
                    content["ClientMessageId"] = Str(b, "MessageId") ?? Str(b, "Id");
                    var ev = Post(s, g, Me(c), content);
                    if (kind is "trade" or "order")
                        s.Events.Add(ev);
                    return Doc(new JsonObject { ["MessageId"] = Str(ev, "Id") });
                });
            });

        app.MapGet("/api/groups/{id}/picture", (string id) => s.Locked(() =>
            s.Groups.TryGetValue(id, out var g) && g.Picture != null ? Results.File(g.Picture, "image/png") : Results.NotFound()));
        app.MapPost("/api/groups/{id}/picture", async (string id, HttpContext c) =>
        {
            var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file == null) return Results.BadRequest();
            using var data = new MemoryStream();
            await file.CopyToAsync(data);
            return s.Locked(() =>
            {
                if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
                if (!IsAdmin(g, Me(c))) return Results.StatusCode(StatusCodes.Status403Forbidden);
                g.Picture = data.ToArray();
                g.Info["LastPictureUploaded"] = DateTime.UtcNow;
                Post(s, g, Me(c), Activity(4));
                return Results.Ok();
            });
        });

        // From the trades published to the group.
        app.MapGet("/api/groups/{id}/stats", (string id) => s.Locked(() =>
        {
            if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
            var trades = g.Messages.Select(m => m["Trade"]).OfType<JsonObject>().ToList();
            var pnls = trades.Select(t => t["RealisedPnL"]).Where(p => p != null).Select(p => p.GetValue<decimal>()).DefaultIfEmpty(0).ToList();
            var points = trades.Select(t => t["RealisedPoints"]).Where(p => p != null).Select(p => p.GetValue<decimal>()).DefaultIfEmpty(0).ToList();
            var months = Math.Max(1, (decimal)(DateTime.UtcNow - Time(g.Info, "CreateTimestamp")).TotalDays / 30m);
            var lastMonth = g.Messages.Where(m => m["Trade"] is JsonObject && Time(m) >= DateTime.UtcNow.AddDays(-30))
                .Select(m => m["Trade"]["RealisedPoints"]).Where(p => p != null).Sum(p => p.GetValue<decimal>());
            return Doc(new JsonObject
            {
                ["GroupId"] = id, ["TotalTrades"] = trades.Count, ["AverageMonthlyTrades"] = Math.Round(trades.Count / months, 2),
                ["Pnl"] = pnls.Sum(), ["LowestPnl"] = pnls.Min(), ["HighestPnl"] = pnls.Max(),
                ["Points"] = points.Sum(), ["LowestPoints"] = points.Min(), ["HighestPoints"] = points.Max(),
                ["AverageMonthlyPoints"] = Math.Round(points.Sum() / months, 2), ["LastMonthPoints"] = lastMonth,
                ["TopTradedMarkets"] = new JsonArray(trades.GroupBy(t => Str(t, "MarketId")).OrderByDescending(x => x.Count()).Take(3)
                    .Select(x => (JsonNode)new JsonObject { ["MarketId"] = x.Key, ["MarketName"] = Str(x.First(), "MarketName"), ["Count"] = x.Count() }).ToArray()),
                ["MostRecentClosedTrades"] = Items(trades.Where(t => t["ClosePrice"] != null).Reverse().Take(3))
            });
        }));

        // Members ranked by the trades they published to the group.
        app.MapGet("/api/groups/{id}/leaderboard", (string id, HttpContext c) => s.Locked(() =>
        {
            if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
            int Count(string userId) => g.Messages.Count(m => m["Trade"] != null && Str(m, "UserId") == userId);
            return Doc(new JsonArray(g.Members.Keys.OrderByDescending(Count)
                .Select((u, i) => (JsonNode)UserItem(s, s.Users[u], Me(c), i + 1, "Trades", Count(u))).ToArray()));
        }));

        // What joining costs this user: nothing is paid here (billing answers unpaid); a right coupon gives the trial.
        app.MapGet("/api/groups/{id}/users/{userId}", (string id, string userId, string couponCode) => s.Locked(() =>
        {
            if (!s.Groups.TryGetValue(id, out var g)) return Results.NotFound();
            if (!string.IsNullOrEmpty(couponCode) && couponCode != Str(g.Info, "CouponCode")) return Results.StatusCode(StatusCodes.Status403Forbidden);
            var trialDays = g.Info["TrialDays"]?.GetValue<int>() ?? 0;
            return Doc(new JsonObject
            {
                ["SubscriptionCharge"] = g.Info["SubscriptionCharge"]?.GetValue<decimal>() ?? 0m,
                ["StandardNumberOfTrialDays"] = trialDays, ["HasSubscription"] = false,
                ["TrialValidTillDate"] = string.IsNullOrEmpty(couponCode) ? null : DateTime.UtcNow.AddDays(trialDays)
            });
        }));

        app.MapGet("/api/v2/users/{userId}/groups", (string userId) => s.Locked(() =>
            Doc(new JsonArray(s.Groups.Values.Where(g => g.Members.ContainsKey(userId))
                .Select(g => (JsonNode)GroupListItem(s, g, userId)).ToArray()))));
    }
}
