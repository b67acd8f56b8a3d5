/*
 * Saves the user's risk profile to the server in two calls and then caches it in user settings.
 * The first call fetches the full profile, replaces its RiskProfile and PUTs the whole object
 * back. The second call POSTs the selected questionnaire answers. Each call throws on a
 * non-success status, so the local setting changes only when both succeed.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Core.Views.Account;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;

namespace Obberio.UI.Commands;

public class UpdateRiskProfileCommand : IUpdateRiskProfileCommand
{
    private readonly ICopyTradeHttpClientFactory httpClientFactory;
    private readonly IUserSettings userSettings;

    public UpdateRiskProfileCommand(ICopyTradeHttpClientFactory httpClientFactory,
        IUserSettings userSettings)
    {
        this.httpClientFactory = httpClientFactory;
        this.userSettings = userSettings;
    }

    public async Task Execute(RiskProfile? riskProfile, IEnumerable<QuestionItemModel> selectedOptions)
    {
        await this.UpdateRiskProfile(riskProfile)
            .ConfigureAwait(false);
        await this.UpdateRiskProfileForm(selectedOptions)
            .ConfigureAwait(false);
        // A null riskProfile is sent and stored as null as well.
        this.userSettings.SetRiskProfile(riskProfile);
    }

    private async Task UpdateRiskProfile(RiskProfile? riskProfile)
    {
        // This is a read-modify-write, so the other fields of the fetched profile go back with the
        // values the GET returned.
        var profile = await this.httpClientFactory.Create()
            .GetFromJsonAsync<ProfileModel>($"/api/profiles/{this.userSettings.GetProfileId()}")
            .ConfigureAwait(false);
        profile.RiskProfile = riskProfile;
        // Plain JsonSerializer.Serialize uses default options, so property names keep their C#
        // casing rather than the camelCase that the *AsJson helpers apply.
        using var request = new StringContent(JsonSerializer.Serialize(profile), Encoding.UTF8, "application/json");
        using var httpResponse = await this.httpClientFactory.Create().
            PutAsync($"/api/profiles/{this.userSettings.GetProfileId()}", request)
            .ConfigureAwait(false);
        httpResponse.EnsureSuccessStatusCode();
    }

    private async Task UpdateRiskProfileForm(IEnumerable<QuestionItemModel> selectedOptions)
    {
        // The answers are sent as a JSON array, serialized with the same default options.
        using var request = new StringContent(JsonSerializer.Serialize(selectedOptions), Encoding.UTF8, "application/json");
        using var httpResponse = await this.httpClientFactory.Create().
            PostAsync($"/api/profiles/{this.userSettings.GetProfileId()}/forms/riskprofile", request)
            .ConfigureAwait(false);
        httpResponse.EnsureSuccessStatusCode();
    }

    private class RequestDto
    {
        public RiskProfile? RiskProfile { get; set; }
    }
}
