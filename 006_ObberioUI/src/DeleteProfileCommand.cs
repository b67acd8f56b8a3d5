/*
 * Deletes the signed-in user's profile on the copy-trade server by sending DELETE to the profile's
 * path, with the profile id taken from user settings.
 */
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using System.Threading.Tasks;

namespace Obberio.UI;

public class DeleteProfileCommand : IDeleteProfileCommand
{
  private readonly ICopyTradeHttpClientFactory httpClientFactory;
  private readonly IUserSettings userSettings;

  public DeleteProfileCommand(
    ICopyTradeHttpClientFactory httpClientFactory,
    IUserSettings userSettings)
  {
    this.httpClientFactory = httpClientFactory;
    this.userSettings = userSettings;
  }

  public async Task Execute()
  {
    using var responseMessage = await this.httpClientFactory
      .Create()
      .DeleteAsync($"/api/profiles/{this.userSettings.GetProfileId()}")
      .ConfigureAwait(false);

    // Any non-success status surfaces to the caller as an HttpRequestException.
    responseMessage.EnsureSuccessStatusCode();
  }
}
