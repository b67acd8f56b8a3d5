// Stand-in for Obberio's backend (see Program.cs): copy trading. Profiles with their strategies and
// copiers (MAUI app), copy settings, auto copy of signal providers and the copier (Forms app), plans,
// signals, and the suitability that copying needs.
using System.Text.Json.Nodes;

namespace ObberioApi;

public static partial class Server
{
    private static JsonObject UserOfProfile(Store s, string pid) => s.Users.Values.FirstOrDefault(u => Str(u, "ProfileId") == pid);

    private static JsonObject WithoutPassword(JsonObject x)
    {
        var view = (JsonObject)x.DeepClone();
        if (view["Connection"] is JsonObject c) c["Password"] = null;
        return view;
    }

    /// <summary>
    /// Trades published by the owner of a strategy or signal provider: open ones, or those closed
    /// between startDate and endDate.
    /// </summary>
    private static JsonArray Signals(Store s, IEnumerable<string> userIds, bool open, HttpRequest r)
    {
        var ids = userIds.ToHashSet();
        DateTime.TryParse(r.Query["startDate"], out var from);
        var to = DateTime.TryParse(r.Query["endDate"], out var end) ? end : DateTime.MaxValue;
        return new JsonArray(s.Events.Where(e => ids.Contains(Str(e, "UserId")) && e["Trade"] is JsonObject t &&
                (open ? t["ClosePrice"] == null : t["ClosePrice"] != null && Time(e) >= from.ToUniversalTime() && Time(e) <= to))
            .Select(e => (JsonNode)Signal(s, e)).ToArray());
    }

    private static JsonObject Signal(Store s, JsonObject e)
    {
        var t = e["Trade"]!;
        var strategy = s.Strategies.Values.FirstOrDefault(x => Str(UserOfProfile(s, Str(x, "ProfileId")), "Id") == Str(e, "UserId"));
        var closed = t["ClosePrice"] != null;
        return new JsonObject
        {
            ["Id"] = Str(e, "Id"), ["StrategyId"] = strategy?["Id"]?.DeepClone() ?? 0, ["StrategyName"] = Str(strategy, "Name"),
            ["ExecutionProvider"] = Str(t, "ExecutionProvider"), ["ExternalId"] = Str(t, "TradeId"), ["Direction"] = t["TradeDirection"]?.DeepClone(),
            ["Quantity"] = t["Quantity"]?.DeepClone(), ["OpenPrice"] = t["OpenPrice"]?.DeepClone(), ["OpenTimestamp"] = t["OpenTimestamp"]?.DeepClone() ?? e["EventTimeUtc"]!.DeepClone(),
            ["ClosePrice"] = t["ClosePrice"]?.DeepClone(), ["CloseTimestamp"] = closed ? t["CloseTimestamp"]?.DeepClone() ?? e["EventTimeUtc"]!.DeepClone() : null,
            ["StopPrice"] = t["StopPrice"]?.DeepClone(), ["LimitPrice"] = t["LimitPrice"]?.DeepClone(), ["RealisedProfit"] = t["RealisedPnL"]?.DeepClone(),
            ["MarketId"] = Str(t, "MarketId"), ["MarketName"] = Str(t, "MarketName"), ["CurrencyCode"] = Str(t, "CurrencyCode"),
            // The same under the names the MAUI app's strategy and copier signal queries read.
            ["Strategy"] = new JsonObject { ["Id"] = strategy?["Id"]?.DeepClone() ?? 0, ["Name"] = Str(strategy, "Name") }, ["CopiedSignalId"] = Str(e, "Id"),
            ["ServerCode"] = Str(t, "ExecutionProvider"), ["TradeId"] = Str(t, "TradeId"), ["Instrument"] = Str(t, "MarketId")
        };
    }

    private static void MapCopyTrading(WebApplication app, Store s)
    {
        app.MapGet("/api/profiles/{pid}", (string pid, HttpContext c) => s.Locked(() =>
        {
            var u = UserOfProfile(s, pid);
            if (u == null) return Results.NotFound();
            var view = ProfileView(s, u, Me(c));
            view["Name"] = Str(u, "DisplayName") ?? Str(Author(u), "Name");
            return Doc(view);
        }));
        app.MapPut("/api/profiles/{pid}", async (string pid, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                var u = UserOfProfile(s, pid);
                if (u == null) return Results.NotFound();
                if (Str(u, "Id") != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                foreach (var p in b.Where(p => p.Key is not ("Id" or "UserId" or "ProfileId" or "Mobile")))
                    u[p.Key] = p.Value?.DeepClone();
                return Results.Ok();
            });
        });
        app.MapDelete("/api/profiles/{pid}", (string pid, HttpContext c) => s.Locked(() =>
        {
            var u = UserOfProfile(s, pid);
            if (u == null || Str(u, "Id") != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
            s.EndSession(Me(c));
            s.Users.Remove(Me(c));
            s.Follows.RemoveWhere(f => f.Follower == Me(c) || f.Followed == Me(c));
            return Results.Ok();
        }));

        // The risk questionnaire: answering it makes the profile (or strategy) suitable.
        app.MapPost("/api/profiles/{pid}/forms/riskprofile", async (string pid, HttpContext c) =>
        {
            var b = await BodyNode(c.Request);
            return s.Locked(() =>
            {
                var u = UserOfProfile(s, pid);
                if (u == null || Str(u, "Id") != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                u["RiskProfileForm"] = b;
                u["IsSuitable"] = true;
                return Results.Ok();
            });
        });

        foreach (var (kind, items) in new[] { ("strategies", s.Strategies), ("copiers", s.ProfileCopiers) })
        {
            app.MapGet($"/api/profiles/{{pid}}/{kind}", (string pid) => s.Locked(() =>
                Doc(new JsonArray(items.Values.Where(x => Str(x, "ProfileId") == pid).Select(x => (JsonNode)WithoutPassword(x)).ToArray()))));

            app.MapPost($"/api/profiles/{{pid}}/{kind}", async (string pid, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    var u = UserOfProfile(s, pid);
                    if (u == null || Str(u, "Id") != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    var connection = b["Connection"] as JsonObject;
                    // The error as plain text (as the server's controllers answer a string), which the app matches.
                    if (string.IsNullOrEmpty(Str(connection, "Username"))) return Results.Text("InvalidAccount", statusCode: 400);
                    if (s.Strategies.Values.Concat(s.ProfileCopiers.Values).Any(x =>
                            Str(x["Connection"], "ServerCode") == Str(connection, "ServerCode") && Str(x["Connection"], "Username") == Str(connection, "Username")))
                        return Results.Text("Duplicate", statusCode: 400);
                    if (kind == "copiers" && !Bool(u, "IsSuitable")) return Results.Text("SuitabilityRequired", statusCode: 400);
                    var x = (JsonObject)b.DeepClone();
                    x["Id"] = ++s.LastId;
                    x["ProfileId"] = int.Parse(pid);
                    items[x["Id"]!.GetValue<int>()] = x;
                    return Results.Created($"/api/profiles/{pid}/{kind}/{x["Id"]}", WithoutPassword(x));
                });
            });

            app.MapGet($"/api/profiles/{{pid}}/{kind}/{{id:int}}", (string pid, int id) => s.Locked(() =>
                Doc(items.TryGetValue(id, out var x) && Str(x, "ProfileId") == pid ? WithoutPassword(x) : null)));

            app.MapPut($"/api/profiles/{{pid}}/{kind}/{{id:int}}", async (string pid, int id, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    if (!items.TryGetValue(id, out var x) || Str(x, "ProfileId") != pid) return Results.NotFound();
                    if (Str(UserOfProfile(s, pid), "Id") != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    var password = Str(x["Connection"], "Password");
                    foreach (var p in b.Where(p => p.Key is not ("Id" or "ProfileId")))
                        x[p.Key] = p.Value?.DeepClone();
                    if (x["Connection"] is JsonObject cn && string.IsNullOrEmpty(Str(cn, "Password")))
                        cn["Password"] = password;
                    return Results.Ok();
                });
            });

            // The account password, for the owner only (login fetches it to connect to the broker).
            app.MapGet($"/api/profiles/{{pid}}/{kind}/{{id:int}}/password", (string pid, int id, HttpContext c) => s.Locked(() =>
            {
                if (!items.TryGetValue(id, out var x) || Str(x, "ProfileId") != pid) return Results.NotFound();
                return Str(UserOfProfile(s, pid), "Id") == Me(c) ? Results.Text(Str(x["Connection"], "Password")) : Results.StatusCode(StatusCodes.Status403Forbidden);
            }));

            app.MapPut($"/api/profiles/{{pid}}/{kind}/{{id:int}}/image", async (string pid, int id, HttpContext c) =>
            {
                using var data = new MemoryStream();
                await c.Request.Body.CopyToAsync(data);
                return s.Locked(() =>
                {
                    if (!items.TryGetValue(id, out var x) || Str(x, "ProfileId") != pid) return Results.NotFound();
                    s.Media[$"{kind}-{id}"] = (data.ToArray(), c.Request.ContentType ?? "image/png");
                    x["ImageUploaded"] = DateTime.UtcNow;
                    return Results.Ok();
                });
            });

            app.MapGet($"/api/profiles/{{pid}}/{kind}/{{id:int}}/activity", (string pid, HttpRequest r) => s.Locked(() =>
                Doc(Items(Page(s.Events.Where(e => Str(e, "UserId") == Str(UserOfProfile(s, pid), "Id")), r.Query)))));
        }

        app.MapPost("/api/profiles/{pid}/strategies/{id:int}/forms/riskprofile", async (string pid, int id, HttpContext c) =>
        {
            var b = await BodyNode(c.Request);
            return s.Locked(() =>
            {
                if (!s.Strategies.TryGetValue(id, out var x) || Str(x, "ProfileId") != pid) return Results.NotFound();
                x["RiskProfileForm"] = b;
                return Results.Ok();
            });
        });

        app.MapGet("/api/profiles/{pid}/copiers/{id:int}/signals/missed", () => Doc(new JsonArray()));

        app.MapGet("/api/strategies", (HttpRequest r) => s.Locked(() =>
        {
            var filter = r.Query["filter"].ToString();
            var server = r.Query["server"].ToString();
            return Doc(new JsonArray(s.Strategies.Values
                .Where(x => !Bool(x, "IsHidden") && (server == "" || Str(x["Connection"], "ServerCode") == server))
                .Select(x => StrategySearchItem(s, x))
                .Where(x => Str(x, "Name")?.Contains(filter, StringComparison.OrdinalIgnoreCase) == true || Str(x["Profile"], "Name").Contains(filter, StringComparison.OrdinalIgnoreCase))
                .Select(x => (JsonNode)x).ToArray()));
        }));

        app.MapGet("/api/strategies/{id:int}", (int id) => s.Locked(() =>
        {
            if (!s.Strategies.TryGetValue(id, out var x)) return Results.NotFound();
            var view = WithoutPassword(x);
            view["NumCopiers"] = NumCopiers(s, x);
            view["IsSimulated"] = false;
            return Doc(view);
        }));
        app.MapGet("/api/copiers/{id:int}", (int id) => s.Locked(() =>
        {
            if (!s.ProfileCopiers.TryGetValue(id, out var x)) return Results.NotFound();
            var view = WithoutPassword(x);
            view["NumStrategies"] = s.CopySettings.Keys.Count(k => k.CopierId == id);
            return Doc(view);
        }));

        string OwnerOfStrategy(int id) => Str(UserOfProfile(s, Str(s.Strategies.GetValueOrDefault(id), "ProfileId") ?? ""), "Id");
        IEnumerable<string> CopiedOwners(int copierId) => s.CopySettings.Keys.Where(k => k.CopierId == copierId).Select(k => OwnerOfStrategy(k.StrategyId));
        foreach (var state in new[] { "open", "closed" })
        {
            app.MapGet($"/api/strategies/{{id:int}}/signals/{state}", (int id, HttpRequest r) => s.Locked(() =>
                Doc(Signals(s, new[] { OwnerOfStrategy(id) }, state == "open", r))));
            app.MapGet($"/api/copiers/{{id:int}}/signals/{state}", (int id, HttpRequest r) => s.Locked(() =>
                Doc(Signals(s, CopiedOwners(id), state == "open", r))));
            app.MapGet($"/api/users/{{id}}/executionaccounts/{{account}}/signals/{state}", (string id, HttpRequest r) => s.Locked(() =>
                Doc(Signals(s, s.AutoCopies.Keys.Where(k => k.UserId == id).Select(k => k.ProviderId), state == "open", r))));
        }
        app.MapGet("/api/users/{id}/executionaccounts/{account}/signals/missed", () => Doc(new JsonArray()));

        app.MapGet("/api/strategies/{id:int}/badges", () => Doc(new JsonArray()));
        app.MapGet("/api/copiers/{id:int}/badges", () => Doc(new JsonArray()));
        app.MapGet("/api/strategies/{id:int}/followers", (int id) => s.Locked(() =>
            Doc(new JsonArray(s.CopySettings.Keys.Where(k => k.StrategyId == id && s.ProfileCopiers.ContainsKey(k.CopierId))
                .Select(k => (JsonNode)WithoutPassword(s.ProfileCopiers[k.CopierId])).ToArray()))));
        app.MapGet("/api/copiers/{id:int}/follows", (int id) => s.Locked(() =>
            Doc(new JsonArray(s.CopySettings.Keys.Where(k => k.CopierId == id && s.Strategies.ContainsKey(k.StrategyId))
                .Select(k => (JsonNode)WithoutPassword(s.Strategies[k.StrategyId])).ToArray()))));

        // How a copier copies a strategy. Only the copier's owner sets it, and a copier is never its own strategy's.
        const string copySettings = "/api/copiers/{copierId:int}/strategies/{strategyId:int}/copy-settings";
        app.MapGet(copySettings, (int copierId, int strategyId) => s.Locked(() => Doc(s.CopySettings.GetValueOrDefault((copierId, strategyId)))));
        foreach (var method in new[] { "POST", "PUT" })
            app.MapMethods(copySettings, new[] { method }, async (int copierId, int strategyId, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    if (!s.ProfileCopiers.TryGetValue(copierId, out var copier) || !s.Strategies.ContainsKey(strategyId)) return Results.NotFound();
                    if (Str(UserOfProfile(s, Str(copier, "ProfileId")), "Id") != Me(c) || OwnerOfStrategy(strategyId) == Me(c))
                        return Results.StatusCode(StatusCodes.Status403Forbidden);
                    if (method == "PUT" && !s.CopySettings.ContainsKey((copierId, strategyId))) return Results.NotFound();
                    b["CopierId"] = copierId;
                    b["StrategyId"] = strategyId;
                    s.CopySettings[(copierId, strategyId)] = b;
                    return Results.Ok();
                });
            });
        app.MapDelete(copySettings, (int copierId, int strategyId, HttpContext c) => s.Locked(() =>
            s.CopySettings.Remove((copierId, strategyId)) ? Results.Ok() : Results.NotFound()));

        // Auto copy of a signal provider (Forms app). A user can't copy themselves.
        foreach (var method in new[] { "POST", "PUT" })
            app.MapMethods("/api/users/{id}/signalProviders", new[] { method }, async (string id, HttpContext c) =>
            {
                var b = await Body(c.Request);
                return s.Locked(() =>
                {
                    var provider = Str(b, "SignalProviderUserId");
                    if (id != Me(c) || provider == id) return Results.StatusCode(StatusCodes.Status403Forbidden);
                    if (provider == null || !s.Users.ContainsKey(provider)) return Results.NotFound();
                    if (method == "PUT" && !s.AutoCopies.ContainsKey((id, provider))) return Results.NotFound();
                    b["UserId"] = id;
                    s.AutoCopies[(id, provider)] = b;
                    return Results.Ok();
                });
            });
        // The providers a user auto-copies, and the users auto-copying a provider (the profile's lists).
        app.MapGet("/api/users/{id}/signalProviders", (string id, HttpContext c) => s.Locked(() =>
            Doc(new JsonArray(s.AutoCopies.Keys.Where(k => k.UserId == id).Select(k => (JsonNode)UserView(s, s.Users[k.ProviderId], Me(c))).ToArray()))));
        app.MapGet("/api/users/{id}/signalCopiers", (string id, HttpContext c) => s.Locked(() =>
            Doc(new JsonArray(s.AutoCopies.Keys.Where(k => k.ProviderId == id).Select(k => (JsonNode)UserView(s, s.Users[k.UserId], Me(c))).ToArray()))));
        app.MapGet("/api/users/{id}/signalProviders/{provider}", (string id, string provider) => s.Locked(() =>
            Doc(s.AutoCopies.GetValueOrDefault((id, provider)))));
        app.MapDelete("/api/users/{id}/signalProviders/{provider}", (string id, string provider, HttpContext c) => s.Locked(() =>
            id == Me(c) && s.AutoCopies.Remove((id, provider)) ? Results.Ok() : Results.NotFound()));

        app.MapGet("/api/users/{id}/copier", (string id) => s.Locked(() =>
        {
            var copier = (JsonObject)(s.Copiers.GetValueOrDefault(id)?.DeepClone() ?? new JsonObject { ["IsEnabled"] = false });
            copier["CopierAccountId"] = Str(s.ExecutionAccounts.GetValueOrDefault(id), "AccountId");
            copier["SignalsCount"] = s.AutoCopies.Keys.Count(k => k.UserId == id);
            return Doc(copier);
        }));
        app.MapPut("/api/users/{id}/copier", async (string id, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (id != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                s.Copiers[id] = b;
                return Results.Ok();
            });
        });

        app.MapGet("/api/users/{id}/plan", (string id) => s.Locked(() => Doc(s.Plans.GetValueOrDefault(id) ?? new JsonObject())));
        app.MapPost("/api/users/{id}/plan", async (string id, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (id != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                s.Plans[id] = b;
                return Results.Ok();
            });
        });
    }
}
