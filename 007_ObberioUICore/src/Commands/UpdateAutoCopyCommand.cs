/*
 * Saves the user's auto-copy settings to the server, after filling the model's account max
 * drawdown from the current copier's hard stop level.
 */
using System;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Obberio.Domain;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;

namespace Obberio.UI.Core.Commands
{
    public class UpdateAutoCopyCommand : IUpdateAutoCopyCommand
    {
        private readonly IObberioHttpClientFactory obberioApiClientFactory;
        private readonly ISettingsService settingsService;
        private readonly ICopierQuery copierQuery;

        public UpdateAutoCopyCommand(IObberioHttpClientFactory obberioApiClientFactory, ISettingsService settingsService, ICopierQuery copierQuery)
        {
            this.obberioApiClientFactory = obberioApiClientFactory;
            this.settingsService = settingsService;
            this.copierQuery = copierQuery;
        }

        public async Task Execute(AutoCopyModel model)
        {
            //get current copier as allows us to load drawdown level into model
            var currentCopier = await copierQuery.Get().ToTask();
            // With no drawdown set, the value defaults to 0, and the caller's model is changed in
            // place.
            model.AccountMaxDrawdown = currentCopier.Drawdown?.HardStopLevel ?? 0;

            // The model is sent as JSON in a PUT for the current user. A non-success status throws
            // to the caller, and ConfigureAwait(false) lets the rest of the method run off the
            // calling context.
            using (var response = await obberioApiClientFactory.Create().PutAsync($"Api/Users/{settingsService.GetCurrentUserId()}/SignalProviders", model.ToJsonStringContent()).ConfigureAwait(false))
            {
                response.EnsureSuccessStatusCode();
            }
        }
    }
}
