/*
 * Builds the current account from execution settings, not from a live connection. Get wraps an
 * async lookup in an observable created by Observable.FromAsync, so the settings are read when
 * something subscribes. The username is awaited first, and the vendor is read after that.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Queries;
using Obberio.Infrastructure;
using System;
using System.Reactive.Linq;

namespace Obberio.Execution.NotSupported
{
    public class AccountQuery : IAccountQuery
    {
        private readonly IExecutionSettings executionSettings;

        public AccountQuery(IExecutionSettings executionSettings)
        {
            this.executionSettings = executionSettings;
        }

        public IObservable<AccountModel> Get()
        {
            return Observable.FromAsync(async () =>
            {
                return new AccountModel
                {
                    AccountId = await executionSettings.GetExecutionAccountUsername(),
                    Vendor = executionSettings.GetExecutionVendor()
                };
            });
        }
    }
}
