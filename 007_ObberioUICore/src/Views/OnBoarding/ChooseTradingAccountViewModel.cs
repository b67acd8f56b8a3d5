using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.Base;
using Obberio.UI.Core.Views.Tags;
using Unity;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class ChooseTradingAccountViewModel : ChooseTradingAccountViewModelBase
    {
        private readonly ILinkExecutionAccountCommand linkExecutionAccountCommand;

        public ChooseTradingAccountViewModel(ILinkExecutionAccountCommand linkExecutionAccountCommand)
        {
            this.linkExecutionAccountCommand = linkExecutionAccountCommand;
        }

        /// <summary>
        /// Sets the execution account in the base; call this before linking.
        /// </summary>
        public void Init(NavParameter navParameter)
        {
            base.Init(navParameter.ExecutionAccount);
        }

        /// <summary>
        /// Every way here has a signed-in user: the chosen account is linked to the app, which then
        /// shows the main page on it.
        /// </summary>
        protected override async Task OnLinked(TradingAccountModel chosenTradingAccount)
        {
            await linkExecutionAccountCommand.Execute(chosenTradingAccount);
        }

        public class NavParameter
        {
            public string CountryIsoCode { get; set; }
            public CountryDialingCode DialingCode { get; set; }
            public ExecutionAccountModel ExecutionAccount { get; set; }
        }
    }
}
