// Stand-in for Obberio's backend (see Program.cs): brokers, execution providers and servers, the user's
// execution account, subscription payment details (billing answers unpaid), and media upload and download.
using System.Text.Json.Nodes;

namespace ObberioApi;

public static partial class Server
{
    private static JsonObject Provider(JsonObject server) => new()
    {
        ["ExecutionProviderCode"] = Str(server, "ServerCode"), ["ExecutionProviderVendor"] = Str(server, "Vendor"),
        ["ExecutionProviderUrl"] = Str(server, "Uri"), ["BrokerCode"] = Str(server, "BrokerCode"), ["Name"] = Str(server, "Name")
    };

    /// <summary>A broker with its servers, in 007's fields (BrokerCode, ExecutionProviders) and the later ones 006 reads (Code, Servers).</summary>
    private static JsonObject Broker(Store s, string code) => new()
    {
        ["BrokerCode"] = code, ["BrokerName"] = code, ["Code"] = code, ["Name"] = code,
        ["ExecutionProviders"] = new JsonArray(s.Servers.Where(x => Str(x, "BrokerCode") == code).Select(x => (JsonNode)Provider(x)).ToArray()),
        ["Servers"] = new JsonArray(s.Servers.Where(x => Str(x, "BrokerCode") == code)
            .Select(x => (JsonNode)new JsonObject { ["Code"] = Str(x, "ServerCode"), ["Name"] = Str(x, "Name"), ["Vendor"] = Str(x, "Vendor"), ["Uri"] = Str(x, "Uri") }).ToArray())
    };

    private static void MapAccounts(WebApplication app, Store s)
    {
        app.MapGet("/api/brokers", () => Doc(new JsonArray(s.Servers.Select(x => Str(x, "BrokerCode")).Distinct().Select(b => (JsonNode)Broker(s, b)).ToArray())));
        app.MapGet("/api/brokers/{code}", (string code) =>
            s.Servers.Any(x => string.Equals(Str(x, "BrokerCode"), code, StringComparison.OrdinalIgnoreCase))
                ? Doc(Broker(s, Str(s.Servers.First(x => string.Equals(Str(x, "BrokerCode"), code, StringComparison.OrdinalIgnoreCase)), "BrokerCode")))
                : Results.NotFound());

        JsonObject ServerOf(string code) => s.Servers.FirstOrDefault(x => string.Equals(Str(x, "ServerCode"), code, StringComparison.OrdinalIgnoreCase));
        app.MapGet("/api/executionproviders/{code}", (string code) => ServerOf(code) is { } x ? Doc(Provider(x)) : Results.NotFound());
        app.MapGet("/api/servers/{code}", (string code) =>
        {
            if (ServerOf(code) is not { } x) return Results.NotFound();
            var view = (JsonObject)x.DeepClone();
            view["ServerUrl"] = Str(x, "Uri");
            return Doc(view);
        });

        // A demo account on the first server of the demo vendor (MT4 unless set) for a user who has none;
        // a user who registered with a broker's account keeps that one.
        app.MapPost("/api/users/{id}/executionaccounts/assign", (string id, HttpContext c) => s.Locked(() =>
        {
            if (id != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
            var server = s.Servers.First(x => Str(x, "Vendor") == s.DemoVendor);
            if (!s.ExecutionAccounts.ContainsKey(id)) s.ExecutionAccounts[id] = new JsonObject
            {
                ["AccountId"] = s.DemoLogin, ["AccountType"] = 2, ["Username"] = s.DemoLogin, ["Password"] = s.DemoPassword,
                ["ExecutionProvider"] = Str(server, "ServerCode"), ["IsDemo"] = true, ["CurrencyCode"] = "USD",
                ["Vendor"] = Str(server, "Vendor"), ["ExecutionUrl"] = Str(server, "Uri"), ["ExecutionOffset"] = 0, ["LinkType"] = 0
            };
            var a = s.ExecutionAccounts[id];
            return Doc(new JsonObject
            {
                ["ExecutionAccountId"] = Str(a, "AccountId"), ["ExecutionProductType"] = "CFD", ["ExecutionProvider"] = Str(a, "ExecutionProvider"),
                ["ExecutionUsername"] = Str(a, "Username"), ["ExecutionPassword"] = Str(a, "Password"),
                ["ExecutionCurrencyCode"] = Str(a, "CurrencyCode"), ["ExecutionVendor"] = Str(a, "Vendor"), ["ExecutionOffset"] = 0
            });
        }));
        app.MapGet("/api/users/{id}/executionaccount", (string id, HttpContext c) => s.Locked(() =>
            id == Me(c) ? Doc(s.ExecutionAccounts.GetValueOrDefault(id)) : Results.StatusCode(StatusCodes.Status403Forbidden)));
        app.MapDelete("/api/users/{id}/executionaccounts", (string id, HttpContext c) => s.Locked(() =>
            id == Me(c) && s.ExecutionAccounts.Remove(id) ? Results.Ok() : Results.NotFound()));

        // The card on file for subscriptions: only its last four digits are kept, once billing has taken the payment.
        app.MapGet("/api/users/{id}/paymentdetails", (string id, HttpContext c) => s.Locked(() =>
            id == Me(c) ? Doc(s.PaymentDetails.GetValueOrDefault(id)) : Results.StatusCode(StatusCodes.Status403Forbidden)));
        app.MapPut("/api/users/{id}/paymentdetails", async (string id, HttpContext c) =>
        {
            var b = await Body(c.Request);
            return s.Locked(() =>
            {
                if (id != Me(c)) return Results.StatusCode(StatusCodes.Status403Forbidden);
                var digits = Digits(Str(b, "CardNumber"));
                if (digits.Length < 12) return Results.BadRequest("Invalid card number");
                // The billing service's stand-in answers unpaid unless a test has set BillingPays.
                if (!s.BillingPays) return Results.Json(new { code = "card_declined" }, statusCode: StatusCodes.Status402PaymentRequired);
                b["LastFourDigits"] = digits[^4..];
                b.Remove("CardNumber");
                b.Remove("Cvv");
                s.PaymentDetails[id] = b;
                return Results.Ok();
            });
        });

        app.MapPost("/api/media/{id}", async (string id, HttpContext c) =>
        {
            var file = (await c.Request.ReadFormAsync()).Files.FirstOrDefault();
            if (file == null) return Results.BadRequest();
            using var data = new MemoryStream();
            await file.CopyToAsync(data);
            s.Locked(() =>
            {
                s.Media[id] = (data.ToArray(), file.ContentType ?? "application/octet-stream");
                // Media under a user's id is the user's photo (the app's photo service uploads it so).
                if (s.Users.TryGetValue(id, out var user))
                    user["LastPhotoUpload"] = DateTime.UtcNow;
            });
            return Results.Ok();
        });
        app.MapGet("/api/media/fullsize/{id}", (string id) => s.Locked(() =>
            s.Media.TryGetValue(id, out var m) ? Results.File(m.Data, m.Type) : Results.NotFound()));
        // The stand-in keeps no smaller copies: a thumbnail is the stored image itself.
        app.MapGet("/api/media/{id}", (string id) => s.Locked(() =>
            s.Media.TryGetValue(id, out var m) ? Results.File(m.Data, m.Type) : Results.NotFound()));
    }
}
