/*
 * Runs the sign-up code-verification step, reusing the verification flow of its base class and
 * choosing the next screen once the code is accepted. Init must be called first with the
 * navigation values. It copies the number, country and dialing code into the base properties and
 * then requests a code at once.
 */
using Obberio.Domain;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Enums;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Queries;
using Obberio.UI.Core.Views.OnBoarding.Broker;
using System.Threading.Tasks;
using Obberio.Domain.Enums;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class SignUpVerifyCodeViewModel : EnterVerificationCodeViewModel
    {
        private readonly IBrokerQuery brokerQuery;
        public SignUpVerifyCodeViewModel(ISettingsService settingsService,
                                              ILoginCommand loginCommand,
                                              IVerificationCodeRequestService codeRequestService,
                                              IEnvironmentManager environmentManager, IBrokerQuery brokerQuery) : base(settingsService, loginCommand, codeRequestService, environmentManager)
        {
            this.brokerQuery = brokerQuery;
        }


        /// <summary>
        /// Carries the values the previous step hands to Init; each one is copied as is, with no
        /// null check.
        /// </summary>
        public class NavParameter
        {
            public string MobileNumber { get; set; }
            public string CountryIsoCode { get; set; }
            public CountryDialingCode DialingCode { get; set; }
        }

        public async void Init(NavParameter nav)
        {
            CountryIsoCode = nav.CountryIsoCode;
            DialingCode = nav.DialingCode;
            MobileNumber = nav.MobileNumber;

            await OnRequestEmailVerificationCommand();
        }

        protected override async Task OnVerificationSuccess()
        {
            // Settings flags pick the next screen: execution account setup when assignment is on,
            // otherwise a broker screen.
            if (AppConfig.Settings.IsAssignExecutionAccount)
            {
                await this.Show<ExecutionAccountSetupViewModel>(null);
            }
            else
            {
                // Needs both the restriction flag and a non-empty broker name; with the flag on
                // but no name, the general broker list is shown instead.
                if (AppConfig.Settings.IsRestrictedToWhiteLabelBroker &&
                    !string.IsNullOrEmpty(AppConfig.Settings.WhiteLabelBroker))
                {
                    var whiteLabelBroker = await brokerQuery.Get(AppConfig.Settings.WhiteLabelBroker);
                    await this.ShowModal<BrokerLoginViewModel>(whiteLabelBroker);
                }
                else
                {
                    // Opens the broker list for linking an execution account and lets the user
                    // skip that step.
                    await this.ShowModal<BrokerViewModel>(new BrokerViewModel.NavParameter()
                    {
                        NavigationType = NavigationType.LinkExecutionAccount,
                        CanSkip = true
                    });
                }
            }
          
        }
    }
}
