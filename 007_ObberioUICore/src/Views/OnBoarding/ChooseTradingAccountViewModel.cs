using System;
using System.Threading.Tasks;
using Obberio.Domain.DomainEntities;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Views.Base;
using Obberio.UI.Core.Views.Tags;
using Unity;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class ChooseTradingAccountViewModel : ChooseTradingAccountViewModelBase
    {
        private ExecutionAccountModel linkExecutionAccountModel;

        /// <summary>
        /// Static, so it is computed once per process: 35 years before the first time the type is
        /// used, not before each sign-up.
        /// </summary>
        private static readonly DateTime defaultDateOfBirth = DateTime.UtcNow.AddYears(-35);

        /// <summary>
        /// Sets the execution account in the base and keeps it here for OnLinked, which reads its
        /// holder details; call this before linking.
        /// </summary>
        public void Init(NavParameter navParameter)
        {
            base.Init(navParameter.ExecutionAccount);
            this.linkExecutionAccountModel = navParameter.ExecutionAccount;
        }

        /// <summary>
        /// Sign-up reuses the linked account holder's name, phone, email and country; date of birth
        /// is the fixed default.
        /// </summary>
        protected override async Task OnLinked(TradingAccountModel chosenTradingAccount)
        {
            var details = new SignUpDetailsModel
            {
                FirstName = linkExecutionAccountModel.FirstName,
                LastName = linkExecutionAccountModel.LastName,
                MobileNum = linkExecutionAccountModel.PhoneNumber,
                Email = linkExecutionAccountModel.Email,
                Country = linkExecutionAccountModel.CountryCode,
                DateOfBirth = defaultDateOfBirth,
                ExecutionAccount = chosenTradingAccount
            };

            await this.Show<OnBoardingTagsViewModel>(new OnBoardingTagsViewModel.NavigationParameter
            {
                SignUpDetailsModel = details,
                ProductType = chosenTradingAccount.AccountType,
                ExecutionAccountMode =  chosenTradingAccount.IsDemo ? ExecutionAccountMode.Demo : ExecutionAccountMode.Live
            }, true);
        }

        public class NavParameter
        {
            public string CountryIsoCode { get; set; }
            public CountryDialingCode DialingCode { get; set; }
            public ExecutionAccountModel ExecutionAccount { get; set; }
        }
    }
}
