/*
 * Saves changes to one strategy of the current profile with a JSON PUT, following the same steps
 * as the copier update: it fills the connection password from execution settings, sends the model,
 * and turns a 400 reply into an exception.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using System;
using System.Net;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Obberio.UI;

public class UpdateStrategyCommand
{
  private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
  private readonly IUserSettings userSettings;
  private readonly IExecutionSettings executionSettings;
  public UpdateStrategyCommand(
    ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
    IUserSettings userSettings,
    IExecutionSettings executionSettings)
  {
    this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    this.userSettings = userSettings;
    this.executionSettings = executionSettings;
  }

  public async Task Execute(ProfileStrategyModel model)
  {
    model.Connection.Password = await this.executionSettings.GetExecutionAccountPassword().ConfigureAwait(false);

    using var response = await this.copyTradeHttpClientFactory
      .Create()
      .PutAsJsonAsync($"/api/profiles/{this.userSettings.GetProfileId()}/strategies/{model.Id}", model)
      .ConfigureAwait(false);

    if (response.StatusCode == HttpStatusCode.BadRequest)
    {
      var error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

      // The codes differ from the copier update: DuplicateHandle yields a plain Exception whose
      // message is that code, and NotActivated has no case of its own, so it falls to the default.
      Exception exception = error switch
      {
        "DuplicateHandle" => new Exception("DuplicateHandle"),
        "InvalidAccount" => new LoginFailedException() { Username = model.Connection.Username, ServerCode = model.Connection.ServerCode },
        "InvalidPassword" => new InvalidPasswordTypeException() { Username = model.Connection.Username, ServerCode = model.Connection.ServerCode },
        _ => new Exception("Unable to update copier"),
      };

      throw exception;
    }
    // Non-success statuses other than 400 throw HttpRequestException here; a success returns
    // without reading the body.
    response.EnsureSuccessStatusCode();
  }
}
