/*
 * Updates a copier on the copy-trade server under the current profile. It first looks up the
 * configured execution server to get its broker code. It then builds a JSON body from the model,
 * the execution account's stored username, password and currency, and the model's drawdown levels,
 * and sends it with a PUT. A 400 response has its body read as a plain error string and mapped to
 * a specific exception. Any other non-success status throws through EnsureSuccessStatusCode. The
 * nested classes shape the request body and the server lookup reply.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Extensions;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using System.Net;
using System.Net.Http.Json;
using System.Text.Json.Serialization;

namespace Obberio.UI.Commands;

public class UpdateCopierCommand
{
    private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
    private readonly IUserSettings userSettings;
    private readonly IExecutionSettings executionSettings;
    public UpdateCopierCommand(ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
        IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;
    }

    public async Task Execute(ProfileCopierModel model)
    {
        var serverCode = this.executionSettings.GetExecutionProvider();
        // GetFromJsonAsync throws on a non-success status, so a failed lookup stops the update
        // before any PUT is sent; a JSON null body leaves server null, which is why later reads
        // use server?.
        var server = await this.GetServerData(serverCode).ConfigureAwait(false);
        // The password comes from execution settings rather than the model, so a caller changing
        // it must store it first. The drawdown warning level and the triggered flags are not set
        // here and go out as null and false.
        var request = new RequestDto
        {
            Name = model.Name,
            IsHidden = model.IsHidden,
            Connection = new ConnectionDto
            {
                BrokerCode = server?.BrokerCode,
                ServerCode = serverCode,
                Username = await this.executionSettings.GetExecutionAccountUsername().ConfigureAwait(false),
                Password = await this.executionSettings.GetExecutionAccountPassword().ConfigureAwait(false),
                CurrencyCode = this.executionSettings.GetExecutionAccountCurrencyCode()
            },
            Drawdown = new DrawdownDto
            {
                CurrentLevel = model.Drawdown.CurrentLevel,
                SoftStopLevel = model.Drawdown.SoftStopLevel,
                HardStopLevel = model.Drawdown.HardStopLevel,
            }
        };

        using var httpContent = request.ToJsonStringContent();
        // The route combines the stored profile id with model.Id; the using declarations dispose
        // the request content and the response when Execute returns or throws.
        using var httpResponse = await this.copyTradeHttpClientFactory.Create()
            .PutAsync($"api/profiles/{this.userSettings.GetProfileId()}/copiers/{model.Id}", httpContent)
            .ConfigureAwait(false);
        // Only 400 is inspected for a reason; other failures are left to EnsureSuccessStatusCode
        // below.
        if (httpResponse.StatusCode == HttpStatusCode.BadRequest)
        {
            var error = await httpResponse.Content.ReadAsStringAsync().ConfigureAwait(false);
            // The match is exact and case-sensitive against the raw body, so "duplicate" or a body
            // with surrounding whitespace falls to the default branch.
            switch (error)
            {
                case "InvalidAccount":
                    // The exception's ServerCode property is filled with the server URL from the
                    // lookup, not the server code setting.
                    throw new LoginFailedException
                    {
                        Username = request.Connection.Username,
                        ServerCode = server?.ServerUrl
                    };
                case "NotActivated":
                    throw new ExecutionAccountAccessException();
                case "InvalidPassword":
                    throw new InvalidPasswordTypeException
                    {
                        Username = request.Connection.Username,
                        ServerCode = server?.ServerUrl
                    };
                case "SuitabilityRequired":
                    throw new SuitabilityRequiredException();
                // Both of these bodies raise the same duplicate-account exception.
                case "Account has already been linked":
                case "Duplicate":
                    throw new DuplicateExecutionAccountException
                    {
                        Username = request.Connection.Username,
                        Uri = server?.ServerUrl
                    };
                // Any other 400 body, including an empty one, ends here with a generic exception.
                default:
                    throw new Exception("Unable to link");
            }
        }

        // Reached only for non-400 statuses; for any non-2xx status it throws
        // HttpRequestException, and for 2xx Execute simply returns.
        httpResponse.EnsureSuccessStatusCode();
    }

    private async Task<ServerDto?> GetServerData(string serverCode)
    {
        return await this.copyTradeHttpClientFactory.Create()
            .GetFromJsonAsync<ServerDto>($"/api/servers/{serverCode}")
            .ConfigureAwait(false);
    }

    /// <summary>
    /// Serialized as the PUT body; the nested Connection and Drawdown objects become nested JSON
    /// objects.
    /// </summary>
    private class RequestDto
    {
        public string Name { get; set; }
        public bool IsHidden { get; set; }
        public ConnectionDto Connection { get; set; }
        public DrawdownDto Drawdown { get; set; }
    }

    private class ConnectionDto
    {
        public string? BrokerCode { get; set; }
        public string? ServerCode { get; set; }
        public string? Username { get; set; }
        public string? Password { get; set; }
        public string? CurrencyCode { get; set; }
    }

    private class DrawdownDto
    {
        public decimal? CurrentLevel { get; set; }
        public decimal? WarningLevel { get; set; }
        public bool IsWarningTriggered { get; set; }
        public decimal? SoftStopLevel { get; set; }
        public bool IsSoftStopTiggered { get; set; }
        public decimal? HardStopLevel { get; set; }
        public bool IsHardStopTriggered { get; set; }
    }

    private class CopierDto
    {
        public int Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Only BrokerCode and ServerUrl are read from this reply.
    /// </summary>
    private class ServerDto
    {
        public string Name { get; set; }
        public string ServerCode { get; set; }
        public string Vendor { get; set; }
        public string ServerUrl { get; set; }
        public string BrokerCode { get; set; }
    }
}
