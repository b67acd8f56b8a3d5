/*
 * Handles the login flow's verification-code screen on top of a shared verification base. Init
 * copies the phone details passed in by navigation into base-class properties, and a successful
 * verification switches the app to its main page.
 */
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Services;

using System.Threading.Tasks;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class LoginVerifyCodeViewModel : EnterVerificationCodeViewModel
    {
        #region Fields

        private readonly INavigationService navigationService;

        #endregion

        #region Constructors

        public LoginVerifyCodeViewModel(ISettingsService settingsService,
                                        ILoginCommand loginCommand,
                                        IVerificationCodeRequestService codeRequestService,
                                        IEnvironmentManager environmentManager,
                                        INavigationService navigationService)
            : base(settingsService, loginCommand, codeRequestService, environmentManager)
        {
            this.navigationService = navigationService;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The parameter's properties are read directly, so a null nav throws before any property
        /// is set.
        /// </summary>
        public void Init(NavParameter nav)
        {
            CountryIsoCode = nav.CountryIsoCode;
            DialingCode = nav.DialingCode;
            MobileNumber = nav.MobileNumber;
        }

        /// <summary>
        /// Navigation here is a plain call, so the override returns an already completed task to
        /// satisfy the asynchronous signature.
        /// </summary>
        protected override Task OnVerificationSuccess()
        {
            navigationService.ShowMainPage();
            return Task.CompletedTask;
        }

        #endregion

        /// <summary>
        /// Carries the country ISO code, dialing code and mobile number from the previous screen to
        /// Init.
        /// </summary>
        public class NavParameter
        {
            #region Properties

            public string MobileNumber { get; set; }

            public string CountryIsoCode { get; set; }

            public CountryDialingCode DialingCode { get; set; }

            #endregion
        }
    }
}
