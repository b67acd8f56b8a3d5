// Stand-in for Obberio's backend (see Program.cs): users, profiles, follows, stats, feed, discover and
// search, notifications and push settings.
using System.Text.Json.Nodes;
using static ObberioApi.Server;

namespace ObberioApi;

public static partial class Server
{
    internal static JsonObject UserView(Store s, JsonObject u, string viewer) => new()
    {
        ["Id"] = Str(u, "Id"), ["UserId"] = Str(u, "Id"), ["FirstName"] = Str(u, "FirstName"), ["LastName"] = Str(u, "LastName"),
        ["LastPhotoUpload"] = u["LastPhotoUpload"]?.DeepClone(), ["IsDemo"] = Bool(u, "IsDemo"),
        ["IsFollowing"] = s.Follows.Contains((viewer, Str(u, "Id"))), ["IsMentor"] = Bool(u, "IsMentor")
    };

    internal static JsonObject ProfileView(Store s, JsonObject u, string viewer)
    {
        var id = Str(u, "Id");
        var view = (JsonObject)u.DeepClone();
        foreach (var hidden in new[] { "Mobile", "Email", "DateOfBirth", "Tags" })
            if (id != viewer) view.Remove(hidden);
        view["UserId"] = id;
        view["Username"] = id == viewer ? Str(u, "Mobile") : null;
        view["DisplayName"] ??= Str(Author(u), "Name");
        view["IsCurrentUserFollowing"] = s.Follows.Contains((viewer, id));
        view["FollowerCount"] = s.Follows.Count(f => f.Followed == id);
        view["FollowingCount"] = s.Follows.Count(f => f.Follower == id);
        view["LastPictureUploaded"] = u["LastPhotoUpload"]?.DeepClone();
        view["SignalsCount"] = s.AutoCopies.Keys.Count(k => k.UserId == id);
        view["CopiersCount"] = s.AutoCopies.Keys.Count(k => k.ProviderId == id);
        view["HasExecutionAccount"] = s.ExecutionAccounts.ContainsKey(id);
        // A trader's trades can be copied once they trade through a linked broker account.
        view["IsCopyEnabled"] = s.ExecutionAccounts.ContainsKey(id) || s.Strategies.Values.Any(x => Str(x, "ProfileId") == Str(u, "ProfileId"));
        return view;
    }

    internal static JsonObject Author(JsonObject u) => new()
    {
        ["UserId"] = Str(u, "Id"), ["FirstName"] = Str(u, "FirstName"), ["LastName"] = Str(u, "LastName"),
        ["Name"] = $"{Str(u, "FirstName")} {Str(u, "LastName")}".Trim(), ["LastPhotoUpload"] = u["LastPhotoUpload"]?.DeepClone()
    };

    /// <summary>
    /// A user's trade events (published to a group), oldest first.
    /// </summary>
    internal static IEnumerable<JsonObject> TradesOf(Store s, string userId) =>
        s.Events.Where(e => Str(e, "UserId") == userId && e["Trade"] is JsonObject).OrderBy(e => Time(e));

    internal static JsonObject UserByIdOrName(Store s, string userId, string username) =>
        userId != null ? s.Users.GetValueOrDefault(userId) : s.FindUser(username);

    private static void MapUsers(WebApplication app, Store s)
    {
        app.MapGet("/api/users", (HttpContext c) => s.Locked(() =>
            Doc(new JsonArray(s.Users.Values.Select(u => (JsonNode)UserView(s, u, Me(c))).ToArray()))));

        app.MapGet("/api/users/{id}/profile", (string id, HttpContext c) => s.Locked(() =>
            Doc(s.Users.TryGetValue(id, out var u) ? ProfileView(s, u, Me(c)) : null)));

        // Suitability answers and profile edits; a user edits only their own profile.
        foreach (var method in new[] { "PATCH", "PUT" })
            app.MapMethods("/api/users/{id}/profile", new[] { method }, async (string id, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    if (id != Me(c)) return Results.Forbid();
                    var u = s.Users[id];
                    foreach (var p in b.Where(p => p.Key is not ("Id" or "ProfileId" or "Mobile")))
                        u[p.Key] = p.Value?.DeepClone();
                    return Doc(ProfileView(s, u, id));
                });
            });

        app.MapGet("/api/users/{id}/profile/follows", (string id, HttpContext c) => s.Locked(() =>
            Doc(new JsonArray(s.Follows.Where(f => f.Follower == id).Select(f => (JsonNode)UserView(s, s.Users[f.Followed], Me(c))).ToArray()))));
        app.MapGet("/api/users/{id}/profile/followers", (string id, HttpContext c) => s.Locked(() =>
            Doc(new JsonArray(s.Follows.Where(f => f.Followed == id).Select(f => (JsonNode)UserView(s, s.Users[f.Follower], Me(c))).ToArray()))));

        app.MapPut("/api/users/{id}/profile/follows", async (string id, HttpContext c) =>
        {
            var body = await Body(c.Request);
            var other = Str(body, "UserIdEntityToFollow") ?? Str(body, "UserId");
            return s.Locked(() =>
            {
                if (id != Me(c) || other == id) return Results.StatusCode(StatusCodes.Status403Forbidden);
                if (other == null || !s.Users.ContainsKey(other)) return Results.NotFound();
                s.Follows.Add((id, other));
                return Results.Ok();
            });
        });
        app.MapDelete("/api/users/{id}/profile/follows/{other}", (string id, string other, HttpContext c) => s.Locked(() =>
        {
            if (id != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
            return s.Follows.Remove((id, other)) ? Results.Ok() : Results.NotFound();
        }));

        // Stats from the user's published trades: realised P&L of closed trades, markets traded.
        foreach (var prefix in new[] { "/api/users/{id}/profile/stats", "/api/users/stats" })
        {
            app.MapGet(prefix + "/drawdown", (HttpRequest r, string id) => s.Locked(() =>
                UserByIdOrName(s, id, r.Query["username"]) is { } u ? Doc(new JsonObject { ["MaxDrawdown"] = MaxDrawdown(s, Str(u, "Id")) }) : Results.NotFound()));
            app.MapGet(prefix + "/history", (HttpRequest r, string id) => s.Locked(() =>
                UserByIdOrName(s, id, r.Query["username"]) is { } u ? Doc(ReturnHistory(s, Str(u, "Id"))) : Results.NotFound()));
            app.MapGet(prefix + "/markets", (HttpRequest r, string id) => s.Locked(() =>
                UserByIdOrName(s, id, r.Query["username"]) is { } u
                    ? Doc(new JsonArray(TradesOf(s, Str(u, "Id")).GroupBy(e => Str(e["Trade"], "MarketId"))
                        .Select(g => (JsonNode)new JsonObject { ["MarketId"] = g.Key, ["MarketName"] = Str(g.First()["Trade"], "MarketName"), ["Count"] = g.Count() })
                        .ToArray()))
                    : Results.NotFound()));
            app.MapGet(prefix + "/profitability", (HttpRequest r, string id) => s.Locked(() =>
                UserByIdOrName(s, id, r.Query["username"]) is { } u
                    ? Doc(new JsonObject { ["UnrealisedPnl"] = TradesOf(s, Str(u, "Id")).Where(e => e["Trade"]["RealisedPnL"] == null)
                        .Sum(e => e["Trade"]["UnrealisedPnL"]?.GetValue<decimal>() ?? 0) })
                    : Results.NotFound()));
            app.MapGet(prefix, (HttpRequest r, string id) => s.Locked(() =>
                UserByIdOrName(s, id, r.Query["username"]) is { } u ? Doc(Stats(s, Str(u, "Id"))) : Results.NotFound()));
        }

        app.MapGet("/api/feed", (HttpContext c) => s.Locked(() =>
        {
            var me = Me(c);
            return Doc(Items(Page(s.Events.Where(e => Str(e, "UserId") == me || s.Follows.Contains((me, Str(e, "UserId")))), c.Request.Query)));
        }));
        app.MapGet("/api/users/{id}/feed", (string id, HttpRequest r) => s.Locked(() =>
            Doc(Items(Page(s.Events.Where(e => Str(e, "UserId") == id), r.Query)))));

        app.MapGet("/api/discover", (HttpContext c) => s.Locked(() => Doc(Items(Discover(s, Me(c), c.Request.Query.ContainsKey("wl"))))));
        app.MapGet("/api/discover/search", (string keywords, HttpContext c) => s.Locked(() =>
        {
            var k = keywords ?? "";
            var users = s.Users.Values.Where(u => $"{Str(u, "FirstName")} {Str(u, "LastName")}".Contains(k, StringComparison.OrdinalIgnoreCase))
                .Select((u, i) => (JsonNode)UserItem(s, u, Me(c), i + 1, "Timestamp", null));
            var groups = s.Groups.Values.Where(g => Str(g.Info, "GroupType") == "publicGroup" && Str(g.Info, "Name").Contains(k, StringComparison.OrdinalIgnoreCase))
                .Select((g, i) => (JsonNode)GroupItem(g, Me(c), i + 1, "Timestamp", null));
            return Doc(new JsonArray(users.Concat(groups).ToArray()));
        }));
        app.MapGet("/api/discover/{itemType}", (string itemType, HttpContext c) => s.Locked(() =>
            Doc(Discover(s, Me(c), c.Request.Query.ContainsKey("wl")).FirstOrDefault(g => Str(g, "ItemType") == itemType))));

        app.MapGet("/api/notifications", (HttpContext c) => s.Locked(() =>
            Doc(Items(s.Notifications.Where(n => Str(n, "OwnerId") == Me(c)).OrderByDescending(n => Time(n, "Timestamp"))))));
        app.MapGet("/api/notifications/summary", (HttpContext c) => s.Locked(() =>
            Doc(new JsonObject { ["HasUnread"] = s.Notifications.Any(n => Str(n, "OwnerId") == Me(c) && Bool(n, "IsUnread")) })));
        // Marks one notification read.
        app.MapPut("/api/notifications/{id}", (string id, HttpContext c) => s.Locked(() =>
        {
            var n = s.Notifications.FirstOrDefault(n => Str(n, "Id") == id && Str(n, "OwnerId") == Me(c));
            if (n == null) return Results.NotFound();
            n["IsUnread"] = false;
            return Results.Ok();
        }));

        app.MapGet("/api/pushnotifications", (HttpContext c) => s.Locked(() =>
            Doc(s.PushSettings.GetValueOrDefault(Me(c)) ?? new JsonObject())));
        app.MapPut("/api/pushnotifications", async (HttpContext c) =>
        {
            var b = await Body(c.Request);
            s.Locked(() => s.PushSettings[Me(c)] = b);
            return Results.Ok();
        });

        // The device's push token: PATCH updates a registration, POST creates one.
        app.MapMethods("/api/profiles/{pid}/push", new[] { "PATCH" }, async (string pid, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (!s.PushRegistrations.ContainsKey(pid)) return Results.NotFound();
                s.PushRegistrations[pid] = b;
                return Results.Ok();
            });
        });
        app.MapPost("/api/profiles/{pid}/push", async (string pid, HttpContext c) =>
        {
            var b = await Body(c.Request);
            s.Locked(() => s.PushRegistrations[pid] = b);
            return Results.Ok();
        });
    }

    private static decimal? MaxDrawdown(Store s, string userId)
    {
        var closed = TradesOf(s, userId).Select(e => e["Trade"]?["RealisedPnL"]).Where(p => p != null).Select(p => p.GetValue<decimal>()).ToList();
        if (closed.Count == 0) return null;
        decimal total = 0, peak = 0, drawdown = 0;
        foreach (var pnl in closed)
        {
            total += pnl;
            peak = Math.Max(peak, total);
            drawdown = Math.Max(drawdown, peak - total);
        }
        return drawdown;
    }

    /// <summary>
    /// The profile summary: trades over the last twelve months, the fewest and most in one of those
    /// months, and the realised profit of all closed trades.
    /// </summary>
    private static JsonObject Stats(Store s, string userId)
    {
        var since = DateTime.UtcNow.AddYears(-1);
        var lastYear = TradesOf(s, userId).Where(e => Time(e) >= since).ToList();
        var perMonth = Enumerable.Range(0, 12).Select(m => DateTime.UtcNow.AddMonths(-m))
            .Select(d => lastYear.Count(e => Time(e).Year == d.Year && Time(e).Month == d.Month)).ToList();
        return new JsonObject
        {
            ["TradesLastYear"] = lastYear.Count, ["MinTradesPerMonth"] = perMonth.Min(), ["MaxTradesPerMonth"] = perMonth.Max(),
            ["AccountPnl"] = TradesOf(s, userId).Sum(e => e["Trade"]["RealisedPnL"]?.GetValue<decimal>() ?? 0)
        };
    }

    private static JsonArray ReturnHistory(Store s, string userId)
    {
        decimal total = 0;
        return new JsonArray(TradesOf(s, userId).Where(e => e["Trade"]?["RealisedPnL"] != null)
            .GroupBy(e => Time(e).Date)
            .Select(g => (JsonNode)new JsonObject
            {
                ["Timestamp"] = g.Key,
                ["AccountReturn"] = total += g.Sum(e => e["Trade"]["RealisedPnL"].GetValue<decimal>())
            }).ToArray());
    }

    internal static JsonObject UserItem(Store s, JsonObject u, string viewer, int rank, string rankedBy, decimal? value)
    {
        var item = UserView(s, u, viewer);
        item["Rank"] = rank;
        item["RankedBy"] = rankedBy;
        item["RankedByDuration"] = "AllTime";
        item["Value"] = value;
        return item;
    }

    internal static JsonObject GroupItem(GroupData g, string viewer, int rank, string rankedBy, decimal? value) => new()
    {
        ["Id"] = Str(g.Info, "Id"), ["Rank"] = rank, ["Name"] = Str(g.Info, "Name"),
        ["IsPaid"] = (g.Info["SubscriptionCharge"]?.GetValue<decimal>() ?? 0) > 0, ["IsMember"] = g.Members.ContainsKey(viewer ?? ""),
        ["LastPhotoUpload"] = g.Info["LastPictureUploaded"]?.DeepClone(), ["LastMessageText"] = Str(g.Messages.LastOrDefault(), "Text"),
        ["GroupRestrictionType"] = g.Info["GroupRestrictionType"]?.DeepClone(),
        ["RankedBy"] = rankedBy, ["RankedByDuration"] = "AllTime", ["Value"] = value
    };

    /// <summary>
    /// The discover sections. The MAUI app (it sends "wl") lists strategies; the Forms app lists traders
    /// and groups. Sections with nothing in them are left out.
    /// </summary>
    private static IEnumerable<JsonObject> Discover(Store s, string viewer, bool strategies)
    {
        JsonObject Section(string type, IEnumerable<JsonNode> items) => new() { ["ItemType"] = type, ["Items"] = new JsonArray(items.ToArray()) };

        var sections = new List<JsonObject>();
        if (strategies)
        {
            var visible = s.Strategies.Values.Where(x => !Bool(x, "IsHidden")).ToList();
            sections.Add(Section("Strategies", visible.OrderByDescending(x => NumCopiers(s, x))
                .Select((x, i) => StrategyItem(s, x, i + 1, NumCopiers(s, x)))));
            sections.Add(Section("NewSignalProviders", visible.OrderByDescending(x => x["Id"].GetValue<int>())
                .Select((x, i) => StrategyItem(s, x, i + 1, null))));
        }
        else
        {
            sections.Add(Section("MostActiveTraders", s.Users.Values.Where(u => TradesOf(s, Str(u, "Id")).Any())
                .OrderByDescending(u => TradesOf(s, Str(u, "Id")).Count())
                .Select((u, i) => (JsonNode)UserItem(s, u, viewer, i + 1, "Trades", TradesOf(s, Str(u, "Id")).Count()))));
            sections.Add(Section("TopMentors", s.Users.Values.Where(u => Bool(u, "IsMentor"))
                .OrderByDescending(u => s.Follows.Count(f => f.Followed == Str(u, "Id")))
                .Select((u, i) => (JsonNode)UserItem(s, u, viewer, i + 1, "Points", s.Follows.Count(f => f.Followed == Str(u, "Id"))))));
            var open = s.Groups.Values.Where(g => Str(g.Info, "GroupType") == "publicGroup").ToList();
            sections.Add(Section("MostActiveGroups", open.Where(g => g.Messages.Count > 0).OrderByDescending(g => g.Messages.Count)
                .Select((g, i) => (JsonNode)GroupItem(g, viewer, i + 1, "Messages", g.Messages.Count))));
            sections.Add(Section("TopFreeGroups", open.Where(g => !(bool)GroupItem(g, viewer, 0, null, null)["IsPaid"]).OrderByDescending(g => g.Members.Count)
                .Select((g, i) => (JsonNode)GroupItem(g, viewer, i + 1, "Points", g.Members.Count))));
            sections.Add(Section("TopPaidGroups", open.Where(g => (bool)GroupItem(g, viewer, 0, null, null)["IsPaid"]).OrderByDescending(g => g.Members.Count)
                .Select((g, i) => (JsonNode)GroupItem(g, viewer, i + 1, "Points", g.Members.Count))));
        }
        return sections.Where(x => x["Items"]!.AsArray().Count > 0);
    }

    internal static int NumCopiers(Store s, JsonObject strategy) => s.CopySettings.Keys.Count(k => k.StrategyId == strategy["Id"]!.GetValue<int>());

    private static JsonNode StrategyItem(Store s, JsonObject x, int rank, decimal? value) => new JsonObject
    {
        ["Rank"] = rank, ["Measure"] = 0, ["Duration"] = "AllTime", ["Value"] = value,
        ["Strategy"] = StrategySearchItem(s, x)
    };

    internal static JsonObject StrategySearchItem(Store s, JsonObject x)
    {
        var owner = s.Users.Values.FirstOrDefault(u => Str(u, "ProfileId") == Str(x, "ProfileId"));
        return new JsonObject
        {
            ["Id"] = x["Id"]!.GetValue<int>(), ["Name"] = Str(x, "Name"), ["ImageUploaded"] = x["ImageUploaded"]?.DeepClone(),
            ["Profile"] = new JsonObject { ["Id"] = x["ProfileId"]!.GetValue<int>(), ["Name"] = $"{Str(owner, "FirstName")} {Str(owner, "LastName")}".Trim() }
        };
    }
}
