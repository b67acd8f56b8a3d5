// Stand-in for Obberio's backend (see Program.cs): the host, the sign-in, and the shared in-memory data.
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.SignalR;

namespace ObberioApi;

public static partial class Server
{
    internal static readonly JsonSerializerOptions Json = new() { PropertyNamingPolicy = null };

    /// <summary>
    /// Builds the app on the address given by --urls (default http://127.0.0.1:5080; port 0 picks a free one).
    /// </summary>
    public static WebApplication Build(string[] args)
    {
        var builder = WebApplication.CreateBuilder(args);
        builder.WebHost.UseUrls(builder.Configuration["urls"] ?? "http://127.0.0.1:5080");
        builder.Logging.AddFilter("Microsoft", LogLevel.Warning);
        builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
        builder.Services.AddSignalR();
        builder.Services.AddSingleton(new Store(builder.Configuration));

        var app = builder.Build();
        var store = app.Services.GetRequiredService<Store>();
        store.Log = app.Logger;
        store.Hub = app.Services.GetRequiredService<IHubContext<GroupHub>>();

        app.Use(async (ctx, next) =>
        {
            var header = ctx.Request.Headers.Authorization.ToString();
            var token = header.StartsWith("Bearer ") ? header[7..] : ctx.Request.Query["access_token"].ToString();
            var user = store.Locked(() => store.UserOfToken(token));
            ctx.Items["user"] = user;

            var path = ctx.Request.Path.Value!.ToLowerInvariant();
            var isOpen = !(path.StartsWith("/api/") || path.StartsWith("/grouphub")) ||
                         path.StartsWith("/api/account/") || path.StartsWith("/api/brokers") ||
                         path.StartsWith("/api/executionproviders/") || path.StartsWith("/api/servers/");
            if (user == null && !isOpen)
            {
                ctx.Response.StatusCode = StatusCodes.Status401Unauthorized;
                return;
            }

            await next();
        });

        MapSignIn(app, store);
        MapUsers(app, store);
        MapGroups(app, store);
        MapSocial(app, store);
        MapCopyTrading(app, store);
        MapAccounts(app, store);
        app.MapHub<GroupHub>("/groupHub");
        return app;
    }

    private static void MapSignIn(WebApplication app, Store s)
    {
        app.MapPost("/api/account/register", async (HttpRequest r) =>
        {
            var b = await Body(r);
            return s.Locked(() =>
            {
                var mobile = Str(b, "Mobile");
                if (string.IsNullOrEmpty(Digits(mobile)) || s.FindUser("+" + Store.International(mobile, Str(b, "Country"))) != null)
                    return Results.BadRequest("Duplicate phone number");
                var user = new JsonObject
                {
                    ["Id"] = Guid.NewGuid().ToString("N"), ["ProfileId"] = ++s.LastId,
                    ["FirstName"] = Str(b, "FirstName"), ["LastName"] = Str(b, "LastName"), ["Mobile"] = mobile,
                    ["Email"] = Str(b, "Email"), ["DateOfBirth"] = b["DateOfBirth"]?.DeepClone(),
                    ["Country"] = b["Country"]?.DeepClone(), ["Broker"] = Str(b, "Broker"), ["Tags"] = b["Tags"]?.DeepClone(),
                    ["JoinedDate"] = DateTime.UtcNow, ["IsDemo"] = true, ["IsMentor"] = false
                };
                s.Users[Str(user, "Id")] = user;
                // The trading account linked at the broker link, the user's execution account from now on.
                if (b["ExecutionAccount"] is JsonObject account) s.ExecutionAccounts[Str(user, "Id")] = (JsonObject)account.DeepClone();
                return Results.Ok();
            });
        });

        // The SMS is not sent: the code is printed in the log.
        app.MapPost("/api/account/verificationcode", async (HttpRequest r) =>
        {
            var b = await Body(r);
            return s.Locked(() =>
            {
                var username = Str(b, "Username");
                var user = s.FindUser(username);
                if (user == null)
                    return Results.NotFound("User not found");
                var code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString(CultureInfo.InvariantCulture);
                s.Codes[Str(user, "Id")] = code;
                s.Log.LogWarning("Verification code for {Username}: {Code}", username, code);
                return Results.Ok();
            });
        });

        app.MapGet("/api/account/id", (string username) => s.Locked(() =>
            s.FindUser(username) is { } user ? Results.Json(Str(user, "Id")) : Results.NotFound()));

        app.MapGet("/.well-known/openid-configuration", (HttpRequest r) =>
        {
            var b = $"{r.Scheme}://{r.Host}/";
            return Results.Json(new Dictionary<string, object>
            {
                ["issuer"] = b.TrimEnd('/'), ["authorization_endpoint"] = b + "connect/authorize",
                ["token_endpoint"] = b + "connect/token", ["userinfo_endpoint"] = b + "connect/userinfo",
                ["end_session_endpoint"] = b + "connect/endsession", ["jwks_uri"] = b + ".well-known/jwks",
                ["response_types_supported"] = new[] { "code" }, ["subject_types_supported"] = new[] { "public" },
                ["id_token_signing_alg_values_supported"] = new[] { "none" },
                ["grant_types_supported"] = new[] { "authorization_code", "password", "refresh_token" },
                ["code_challenge_methods_supported"] = new[] { "plain", "S256" }
            });
        });
        app.MapGet("/.well-known/jwks", () => Results.Json(new { keys = Array.Empty<object>() }));

        // The hosted sign-in page: a form asking for the phone number and the SMS code, sent back here as
        // username and code; a right code redirects to the app with an authorization code.
        app.MapGet("/connect/authorize", (HttpRequest r) =>
        {
            var q = r.Query;
            string username = q["username"], code = q["code"];
            if (!string.IsNullOrEmpty(code))
            {
                var userId = s.Locked(() => s.CheckCode(username, code));
                if (userId == null)
                    return Results.Content("<p>Wrong verification code</p>", "text/html");
                var authCode = s.Locked(() => s.NewAuthCode(userId, q["nonce"]));
                var target = $"{q["redirect_uri"]}{(q["redirect_uri"].ToString().Contains('?') ? '&' : '?')}code={authCode}&state={Uri.EscapeDataString(q["state"].ToString())}";
                return Results.Redirect(target);
            }

            var hidden = string.Concat(q.Where(p => p.Key != "username" && p.Key != "code")
                .Select(p => $"<input type=\"hidden\" name=\"{p.Key}\" value=\"{System.Net.WebUtility.HtmlEncode(p.Value)}\"/>"));
            return Results.Content($"<form method=\"get\">{hidden}<input name=\"username\" value=\"{System.Net.WebUtility.HtmlEncode(q["login_hint"])}\"/><input name=\"code\"/><button type=\"submit\">Log in</button></form>", "text/html");
        });

        app.MapPost("/connect/token", async (HttpRequest r) =>
        {
            var f = await r.ReadFormAsync();
            var tokens = s.Locked(() =>
            {
                string userId = null, nonce = null;
                if (f["grant_type"] == "password")
                    userId = s.CheckCode(f["username"], f["password"]);
                else if (f["grant_type"] == "authorization_code" && s.AuthCodes.Remove(f["code"].ToString(), out var a))
                    (userId, nonce) = a;
                else if (f["grant_type"] == "refresh_token")
                    userId = s.RefreshTokens.GetValueOrDefault(f["refresh_token"].ToString());
                return userId == null ? null : s.IssueTokens(userId, $"{r.Scheme}://{r.Host}", nonce);
            });
            return tokens == null ? Results.BadRequest(new { error = "invalid_grant" }) : Results.Json(tokens);
        });

        app.MapGet("/connect/userinfo", (HttpContext c) => s.Locked(() =>
            Me(c) is { } me ? Results.Json(s.Claims(s.Users[me])) : Results.Unauthorized()));

        // Ends the session of the user the id token names: that user's tokens stop working.
        app.MapGet("/connect/endsession", (HttpRequest r) =>
        {
            var hint = r.Query["id_token_hint"].ToString().Split('.');
            if (hint.Length > 1)
            {
                var sub = JsonNode.Parse(Base64UrlDecode(hint[1]))?["sub"]?.ToString();
                s.Locked(() => s.EndSession(sub));
            }
            var back = r.Query["post_logout_redirect_uri"].ToString();
            return string.IsNullOrEmpty(back) ? Results.Ok() : Results.Redirect(back);
        });
    }

    internal static string Me(HttpContext c) => c.Items["user"] as string;

    internal static async Task<JsonObject> Body(HttpRequest r) => await BodyNode(r) as JsonObject ?? new JsonObject();

    internal static async Task<JsonNode> BodyNode(HttpRequest r)
    {
        using var reader = new StreamReader(r.Body);
        var text = await reader.ReadToEndAsync();
        return string.IsNullOrWhiteSpace(text) ? null : Pascal(JsonNode.Parse(text));
    }

    /// <summary>
    /// Callers send PascalCase (Newtonsoft, System.Text.Json defaults) or camelCase (web defaults); the
    /// stored documents and the answers are PascalCase.
    /// </summary>
    internal static JsonNode Pascal(JsonNode node) => node switch
    {
        JsonObject o => new JsonObject(o.Select(p => KeyValuePair.Create(
            p.Key.Length > 0 ? char.ToUpperInvariant(p.Key[0]) + p.Key[1..] : p.Key, Pascal(p.Value)))),
        JsonArray a => new JsonArray(a.Select(Pascal).ToArray()),
        _ => node?.DeepClone()
    };

    internal static string Str(JsonNode o, string key) => o?[key] is JsonValue v && v.TryGetValue<string>(out var s) ? s : o?[key]?.ToString();

    internal static bool Bool(JsonNode o, string key) => o?[key] is JsonValue v && v.TryGetValue<bool>(out var b) && b;

    internal static DateTime Time(JsonNode o, string key = "EventTimeUtc") =>
        o?[key] is JsonValue v && v.TryGetValue<DateTime>(out var t) ? t : DateTime.MinValue;

    internal static string Digits(string s) => new((s ?? "").Where(char.IsDigit).ToArray());

    internal static IResult Doc(JsonNode node) => node == null ? Results.NotFound() : Results.Json(node, Json);

    internal static JsonArray Items<T>(IEnumerable<T> items) where T : JsonNode => new(items.Select(i => (JsonNode)i.DeepClone()).ToArray());

    /// <summary>
    /// The OData subset the app sends: $filter=EventTimeUtc gt|lt {time}, $orderby=EventTimeUtc asc|desc, $top.
    /// </summary>
    internal static IEnumerable<JsonObject> Page(IEnumerable<JsonObject> events, IQueryCollection q)
    {
        var filter = Regex.Match(q["$filter"].ToString(), @"EventTimeUtc\s+(gt|lt)\s+(.+)$");
        if (filter.Success)
        {
            // A '+' of a time offset arrives as a space when the caller did not escape it.
            var from = DateTime.Parse(filter.Groups[2].Value.Trim().Replace(' ', '+'), CultureInfo.InvariantCulture,
                DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            events = filter.Groups[1].Value == "gt" ? events.Where(e => Time(e) > from) : events.Where(e => Time(e) < from);
        }
        events = q["$orderby"].ToString().EndsWith("desc") ? events.OrderByDescending(e => Time(e)) : events.OrderBy(e => Time(e));
        return int.TryParse(q["$top"], out var top) ? events.Take(top) : events;
    }

    internal static byte[] Base64UrlDecode(string s)
    {
        s = s.Replace('-', '+').Replace('_', '/');
        return Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '='));
    }

    internal static string Base64Url(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s)).TrimEnd('=').Replace('+', '-').Replace('/', '_');
}

/// <summary>
/// Group chat: a member subscribes to a group and receives "ReceiveMessage"(json, groupId) for each new
/// message in it.
/// </summary>
public class GroupHub(Store store) : Hub
{
    public async Task Subscribe(string groupId)
    {
        var user = Context.GetHttpContext()?.Items["user"] as string;
        if (store.Locked(() => store.Groups.TryGetValue(groupId, out var g) && g.Members.ContainsKey(user ?? "")))
            await Groups.AddToGroupAsync(Context.ConnectionId, groupId);
    }

    public Task Unsubscribe(string groupId) => Groups.RemoveFromGroupAsync(Context.ConnectionId, groupId);
}

public class GroupData
{
    public JsonObject Info = new();
    public Dictionary<string, JsonObject> Members = new();
    public List<JsonObject> Messages = new();
    public byte[] Picture;
}

/// <summary>
/// Everything the server has been told, behind one lock.
/// </summary>
public class Store(IConfiguration config)
{
    private readonly object gate = new();
    public ILogger Log;
    public IHubContext<GroupHub> Hub;
    public int LastId;
    /// <summary>By user id, a GUID: any of its written forms finds the user (the app's deep link writes it with dashes).</summary>
    public readonly Dictionary<string, JsonObject> Users = new(new GuidKeyComparer());
    public readonly Dictionary<string, string> Codes = new();
    public readonly Dictionary<string, (string UserId, DateTime Expires)> AccessTokens = new();
    public readonly Dictionary<string, string> RefreshTokens = new();
    public readonly Dictionary<string, (string UserId, string Nonce)> AuthCodes = new();
    public readonly HashSet<(string Follower, string Followed)> Follows = new();
    public readonly Dictionary<string, GroupData> Groups = new();
    public readonly List<JsonObject> Events = new();
    public readonly Dictionary<string, List<JsonObject>> Comments = new();
    public readonly Dictionary<string, HashSet<string>> Likes = new();
    public readonly List<JsonObject> Notifications = new();
    public readonly Dictionary<string, JsonObject> PushSettings = new();
    public readonly Dictionary<string, JsonObject> PushRegistrations = new();
    public readonly Dictionary<string, JsonObject> ExecutionAccounts = new();
    public readonly Dictionary<string, JsonObject> Copiers = new();
    public readonly Dictionary<string, JsonObject> Plans = new();
    public readonly Dictionary<string, JsonObject> PaymentDetails = new();

    /// <summary>
    /// Billing (the payment service's stand-in) answers unpaid; only a test sets this to have it pay.
    /// </summary>
    public bool BillingPays;
    public readonly Dictionary<(string UserId, string ProviderId), JsonObject> AutoCopies = new();
    public readonly Dictionary<int, JsonObject> Strategies = new();
    public readonly Dictionary<int, JsonObject> ProfileCopiers = new();
    public readonly Dictionary<(int CopierId, int StrategyId), JsonObject> CopySettings = new();
    public readonly Dictionary<string, (byte[] Data, string Type)> Media = new();

    /// <summary>
    /// The brokers' execution servers run inside the app (the MT4 and MT5 replacements); their
    /// addresses point at this machine and may be set with --Mt4Address and --Mt5Address.
    /// </summary>
    public readonly JsonObject[] Servers =
    {
        new() { ["Name"] = "Obberio MT4", ["ServerCode"] = "OBBERIO-MT4", ["Vendor"] = "MT4", ["BrokerCode"] = "OBBERIO",
                ["Uri"] = config["Mt4Address"] ?? "127.0.0.1:443" },
        new() { ["Name"] = "Obberio MT5", ["ServerCode"] = "OBBERIO-MT5", ["Vendor"] = "MT5", ["BrokerCode"] = "OBBERIO",
                ["Uri"] = config["Mt5Address"] ?? "tcp://127.0.0.1:443" }
    };

    /// <summary>
    /// The demo account that "assign" hands out on the first server of the vendor (--DemoVendor MT4 or
    /// MT5, --DemoLogin, --DemoPassword).
    /// </summary>
    public readonly string DemoLogin = config["DemoLogin"] ?? "50001", DemoPassword = config["DemoPassword"] ?? "demo123",
        DemoVendor = config["DemoVendor"] ?? "MT4";

    private readonly int tokenLifetime = int.TryParse(config["TokenLifetimeSeconds"], out var t) ? t : 3600;

    public T Locked<T>(Func<T> f) { lock (gate) return f(); }

    public void Locked(Action f) { lock (gate) f(); }

    public string UserOfToken(string token) =>
        AccessTokens.TryGetValue(token ?? "", out var t) && t.Expires > DateTime.UtcNow ? t.UserId : null;

    /// <summary>
    /// Users are found by phone number in its international form (so "+44 7700", "0044 7700" and a
    /// national "07700" registered with country 44 match) or e-mail.
    /// </summary>
    public JsonObject FindUser(string username)
    {
        var digits = International(username, null);
        return Users.Values.FirstOrDefault(u =>
            (digits.Length > 0 && International(Server.Str(u, "Mobile"), Server.Str(u, "Country")) == digits) ||
            (!string.IsNullOrEmpty(username) && string.Equals(Server.Str(u, "Email"), username, StringComparison.OrdinalIgnoreCase)));
    }

    /// <summary>
    /// The number's digits after the country code: "+44..." and "0044..." keep theirs, a national
    /// number takes the country's dialing code in place of its leading zeros.
    /// </summary>
    public static string International(string number, string country)
    {
        var digits = Server.Digits(number);
        if ((number ?? "").TrimStart().StartsWith('+'))
            return digits;
        if (digits.StartsWith("00"))
            return digits[2..];
        return string.IsNullOrEmpty(country) || digits.Length == 0 ? digits : country + digits.TrimStart('0');
    }

    /// <summary>
    /// A code is good once, for the user it was sent to.
    /// </summary>
    public string CheckCode(string username, string code)
    {
        var user = FindUser(username);
        var id = Server.Str(user, "Id");
        if (user == null || string.IsNullOrEmpty(code) || Codes.GetValueOrDefault(id) != code.Trim())
            return null;
        Codes.Remove(id);
        return id;
    }

    public string NewAuthCode(string userId, string nonce)
    {
        var code = Guid.NewGuid().ToString("N");
        AuthCodes[code] = (userId, nonce);
        return code;
    }

    public JsonObject Claims(JsonObject user) => new()
    {
        ["sub"] = Server.Str(user, "Id"),
        ["name"] = $"{Server.Str(user, "FirstName")} {Server.Str(user, "LastName")}".Trim(),
        ["phone_number"] = Server.Str(user, "Mobile"),
        ["https://copy-trade.io/profile"] = Server.Str(user, "ProfileId")
    };

    /// <summary>
    /// Tokens are unsigned JWTs (the app only reads them); the server knows each one it issued.
    /// </summary>
    public JsonObject IssueTokens(string userId, string issuer, string nonce)
    {
        var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        var claims = Claims(Users[userId]);
        claims["iss"] = issuer;
        claims["aud"] = "obberio";
        claims["iat"] = now;
        claims["exp"] = now + tokenLifetime;
        claims["jti"] = Guid.NewGuid().ToString("N");
        var access = Jwt(claims);
        if (nonce != null)
            claims["nonce"] = nonce;
        var refresh = Guid.NewGuid().ToString("N");
        AccessTokens[access] = (userId, DateTime.UtcNow.AddSeconds(tokenLifetime));
        RefreshTokens[refresh] = userId;
        return new JsonObject
        {
            ["access_token"] = access, ["id_token"] = Jwt(claims), ["refresh_token"] = refresh,
            ["token_type"] = "Bearer", ["expires_in"] = tokenLifetime, ["scope"] = "openid profile offline_access"
        };
    }

    private static string Jwt(JsonObject claims) =>
        $"{Server.Base64Url("{\"alg\":\"none\",\"typ\":\"JWT\"}")}.{Server.Base64Url(claims.ToJsonString())}.";

    public void EndSession(string userId)
    {
        foreach (var k in AccessTokens.Where(p => p.Value.UserId == userId).Select(p => p.Key).ToList())
            AccessTokens.Remove(k);
        foreach (var k in RefreshTokens.Where(p => p.Value == userId).Select(p => p.Key).ToList())
            RefreshTokens.Remove(k);
    }
}

/// <summary>
/// Compares user ids as the backend's GUIDs do: "6cb6...02bb" and "6cb6...-...02bb" are one id.
/// </summary>
public class GuidKeyComparer : IEqualityComparer<string>
{
    private static string Key(string id) => Guid.TryParse(id, out var guid) ? guid.ToString("N") : id;

    public bool Equals(string x, string y) => Key(x) == Key(y);

    public int GetHashCode(string id) => Key(id)?.GetHashCode() ?? 0;
}
