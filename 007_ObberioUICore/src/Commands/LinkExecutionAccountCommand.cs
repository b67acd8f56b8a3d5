/*
 * Switches the app to a trading account chosen by the user. It stops the current execution service
 * if a provider is configured, writes the new account's details to settings, logs an analytics
 * event and rebuilds the service container. These steps run in that order, so the old provider is
 * read before it is overwritten. The container is rebuilt only after the new settings are saved.
 */
using System;
using Obberio.Domain;
using Obberio.Domain.Analytics;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.IOC;

namespace Obberio.UI.Core.Commands
{
    public class LinkExecutionAccountCommand : ILinkExecutionAccountCommand
    {
        private readonly ISettingsService settingsService;
        private readonly IContainerService containerService;
        private readonly IEventLogger eventLogger;

        public LinkExecutionAccountCommand(ISettingsService settingsService, IContainerService containerService,
            IEventLogger eventLogger)
        {
            this.settingsService = settingsService;
            this.containerService = containerService;
            this.eventLogger = eventLogger;
        }

        public async System.Threading.Tasks.Task Execute(TradingAccountModel account)
        {
            await ClearCurrentExecutionProvider();
            
            await UpdateExecutionAccountSettings(account);

            await eventLogger.TrackEvent("ExecutionAccountConnected");
            
            containerService.Clear();
            containerService.Init();
            App.Init(containerService);
        }

        private async System.Threading.Tasks.Task UpdateExecutionAccountSettings(TradingAccountModel account)
        {
            await settingsService.SetExecutionAccountUsername(account.Username);
            await settingsService.SetExecutionAccountPassword(account.Password);
            settingsService.SetExecutionProvider(account.ExecutionProvider);
            settingsService.SetExecutionProductType(account.AccountType);
            // IsDemo picks Demo mode and anything else picks Real, unlike the assign command,
            // which always sets Demo.
            settingsService.SetExecutionAccountMode(account.IsDemo
                ? ExecutionAccountMode.Demo
                : ExecutionAccountMode.Real);
            settingsService.SetExecutionAccountId(account.AccountId);
            settingsService.SetExecutionAccountCurrencyCode(account.CurrencyCode);
            settingsService.SetExecutionUrl(account.ExecutionUrl);
            settingsService.SetExecutionVendor(account.Vendor);
            settingsService.SetExecutionOffset(account.ExecutionOffset);
            settingsService.SetExecutionLinkType(account.LinkType);
        }

        private async System.Threading.Tasks.Task ClearCurrentExecutionProvider()
        {
            var ep = settingsService.GetExecutionProvider();
            // With no provider setting there is nothing to stop, so the resolve is skipped.
            if (string.IsNullOrEmpty(ep)) {
                return;
            }
            try {
                // If Resolve returns null, the null-conditional call yields a null task, and
                // awaiting it throws. Every exception from resolving or stopping is swallowed, so
                // linking continues.
                await containerService.Resolve<IExecutionServiceManager>()?.Stop();
            }
            catch (Exception) { //going to be a "null exception" here.
            }
        }
    }
}
