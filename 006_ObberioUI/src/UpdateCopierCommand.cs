/*
 * Saves changes to one copier of the current profile by sending the model as JSON in a PUT
 * request. Before sending, it writes the stored execution account password into the model's
 * connection, so the request carries it and the caller's model is changed. A 400 reply is read as
 * a plain-text code and mapped to a typed exception; other failures surface through
 * EnsureSuccessStatusCode.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using Obberio.Infrastructure.Services;
using Obberio.UI.Models;
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Json;
using System.Threading.Tasks;

namespace Obberio.UI;

public class UpdateCopierCommand
{
  private readonly ICopyTradeHttpClientFactory copyTradeHttpClientFactory;
  private readonly IUserSettings userSettings;
  private readonly IExecutionSettings executionSettings;
  public UpdateCopierCommand(
    ICopyTradeHttpClientFactory copyTradeHttpClientFactory,
    IUserSettings userSettings,
    IExecutionSettings executionSettings)
  {
    this.copyTradeHttpClientFactory = copyTradeHttpClientFactory;
    this.userSettings = userSettings;
    this.executionSettings = executionSettings;
  }

  public async Task Execute(ProfileCopierModel model)
  {
    model.Connection.Password = await this.executionSettings.GetExecutionAccountPassword().ConfigureAwait(false);

    using HttpResponseMessage response = await this.copyTradeHttpClientFactory
      .Create()
      .PutAsJsonAsync($"/api/profiles/{this.userSettings.GetProfileId()}/copiers/{model.Id}", model)
      .ConfigureAwait(false);

    if (response.StatusCode == HttpStatusCode.BadRequest)
    {
      var error = await response.Content.ReadAsStringAsync().ConfigureAwait(false);

      // The body must match a code exactly. For example, InvalidAccount gives LoginFailedException
      // with the connection's username and server code, while unknown text gives a generic
      // exception.
      Exception exception = error switch
      {
        "InvalidAccount" => new LoginFailedException() { Username = model.Connection.Username, ServerCode = model.Connection.ServerCode },
        "NotActivated" => new ExecutionAccountAccessException(),
        "InvalidPassword" => new InvalidPasswordTypeException() { Username = model.Connection.Username, ServerCode = model.Connection.ServerCode },
        _ => new Exception("Unable to update copier"),
      };

      throw exception;
    }
    response.EnsureSuccessStatusCode();
  }
}
