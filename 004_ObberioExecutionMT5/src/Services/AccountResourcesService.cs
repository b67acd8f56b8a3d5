/*
 * Builds an account snapshot (balance, margin, equity and open profit) from the live MT5 client
 * that ApiConnectionManager hands out. The client is read on each call, so figures are current as
 * of that moment. When no usable connection exists, callers get a default model instead of an
 * error.
 */
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Rpc;
using System;
using System.Threading.Tasks;

namespace Obberio.Execution.MT5.Services
{
    class AccountResourcesService : IAccountResourcesService
    {
        private readonly ApiConnectionManager apiConnectionManager;

        public AccountResourcesService(ApiConnectionManager apiConnectionManager)
        {
            this.apiConnectionManager = apiConnectionManager;
        }

        public Task<AccountResourcesModel> GetAsync()
        {
            var client = apiConnectionManager.GetClient();

            // A null client and a client that is not connected both fail this check. Either way
            // the result is a model with default values rather than a null result or an exception.
            if (client?.Connected != true)
            {
                return Task.FromResult(new AccountResourcesModel());
            }
            
            // Each client figure goes through Convert.ToDecimal to fit the decimal fields of the
            // model. The account ID is the client's User rendered as a string.
            return Task.FromResult(new AccountResourcesModel
            {
                Id = client.User.ToString(),
                CashBalance = Convert.ToDecimal(client.Account.Balance),
                AvailableMargin = Convert.ToDecimal(client.AccountFreeMargin),
                NetEquity = Convert.ToDecimal(client.AccountEquity),
                UsedMargin = Convert.ToDecimal(client.AccountMargin),
                OpenPnl = Convert.ToDecimal(client.AccountProfit)
            });
        }
    }
}
