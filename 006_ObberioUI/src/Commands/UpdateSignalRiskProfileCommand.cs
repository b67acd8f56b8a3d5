/*
 * Saves a risk profile for the strategy whose id is held in execution settings, then caches it in
 * user settings. The strategy is fetched, its RiskProfile is replaced, and the locally stored
 * password is put back into its connection. The whole strategy is then PUT back. The questionnaire
 * answers are then POSTed under that strategy's form route. Either call throws on a non-success
 * status, which leaves the local setting unchanged.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Core.Views.Account;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using System.Threading.Tasks;

namespace Obberio.UI.Commands;

public class UpdateSignalRiskProfileCommand : IUpdateSignalRiskProfileCommand
{
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IUserSettings userSettings;
    private readonly IExecutionSettings executionSettings;

    public UpdateSignalRiskProfileCommand(ICopyTradeHttpClientFactory httpClientFactory,
        IUserSettings userSettings, IExecutionSettings executionSettings)
    {
        this.httpClientFactory = httpClientFactory;
        this.userSettings = userSettings;
        this.executionSettings = executionSettings;
    }


    public async Task Execute(RiskProfile? riskProfile, IEnumerable<QuestionItemModel> selectedOptions)
    {
        await this.UpdateRiskProfile(riskProfile)
            .ConfigureAwait(false);
        await this.UpdateRiskProfileForm(selectedOptions)
            .ConfigureAwait(false);
        // Reached only after both server calls have succeeded.
        this.userSettings.SetRiskProfile(riskProfile);
    }

    private async Task UpdateRiskProfile(RiskProfile? riskProfile)
    {
        // The strategy id is read again for each URL; if it is null, interpolation leaves an empty
        // segment, as in ".../strategies//forms/riskprofile".
        var strategy = await this.httpClientFactory.Create()
            .GetFromJsonAsync<ProfileStrategyModel>($"/api/profiles/{this.userSettings.GetProfileId()}/strategies/{this.executionSettings.GetStrategyId()}")
            .ConfigureAwait(false);
        strategy.RiskProfile = riskProfile;
        // The PUT body carries the password from local settings, replacing whatever value the GET
        // returned in Connection.
        strategy.Connection.Password = await this.executionSettings.GetExecutionAccountPassword().ConfigureAwait(false);
        // PutAsJsonAsync serializes with web defaults, so property names go out in camelCase,
        // unlike the StringContent body built below with default options.
        using var httpResponse = await this.httpClientFactory.Create().
            PutAsJsonAsync($"/api/profiles/{this.userSettings.GetProfileId()}/strategies/{this.executionSettings.GetStrategyId()}", strategy)
            .ConfigureAwait(false);
        httpResponse.EnsureSuccessStatusCode();
    }

    private async Task UpdateRiskProfileForm(IEnumerable<QuestionItemModel> selectedOptions)
    {
        // The answers are serialized with default JsonSerializer options, so names keep their C#
        // casing.
        using var request = new StringContent(JsonSerializer.Serialize(selectedOptions), Encoding.UTF8, "application/json");
        using var httpResponse = await this.httpClientFactory.Create().
            PostAsync($"/api/profiles/{this.userSettings.GetProfileId()}/strategies/{this.executionSettings.GetStrategyId()}/forms/riskprofile", request)
            .ConfigureAwait(false);
        httpResponse.EnsureSuccessStatusCode();
    }

    private class RequestDto
    {
        public RiskProfile? RiskProfile { get; set; }
    }
}
