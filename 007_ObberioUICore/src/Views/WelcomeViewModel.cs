/*
 * Drives the welcome screen, which has a phone number entry and sign-up and login commands.
 * Sign-up opens either the terms screen or account creation, depending on an app setting. Login
 * checks the country and mobile number and points the environment manager at the entered number.
 * It then asks the request service to send a verification code and, only if that succeeds, opens
 * code entry. Both commands return early while IsBusy is set, and finally blocks clear the flag.
 */
using Obberio.Domain;
using Obberio.UI.Core.Views.OnBoarding;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views
{
    public class WelcomeViewModel : BaseViewModel
    {
        private PhoneNumberViewModel phoneNumber;
        private ICommand signUpCommand;
        private ICommand loginCommand;

        private readonly ISettingsService settingsService;
        private readonly IEnvironmentManager environmentManager;
        private readonly IVerificationCodeRequestService requestService;

        public PhoneNumberViewModel PhoneNumber
        {
            get => phoneNumber;
            set
            {
                if (Equals(phoneNumber, value))
                {
                    return;
                }

                phoneNumber = value;
                OnPropertyChanged();
            }
        }

        public ICommand SignUpCommand
        {
            get => signUpCommand;
            set
            {
                if (Equals(signUpCommand, value))
                {
                    return;
                }

                signUpCommand = value;
                OnPropertyChanged();
            }
        }

        public ICommand LoginCommand
        {
            get => loginCommand;
            set
            {
                if (Equals(loginCommand, value))
                {
                    return;
                }

                loginCommand = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// True only when the suitability opt-in setting is on and the broker profitability
        /// resource has text.
        /// </summary>
        public bool IsRegulated => AppConfig.Settings.IsOptInSuitability && !string.IsNullOrEmpty(Resx.Resources.Broker_Profitability);

        public WelcomeViewModel(ISettingsService settingsService,
                                IEnvironmentManager environmentManager,
                                IVerificationCodeRequestService requestService,
                                PhoneNumberViewModel phoneNumber)
        {
            this.settingsService = settingsService;
            this.environmentManager = environmentManager;
            this.requestService = requestService;

            this.PhoneNumber = phoneNumber;
            // Sign-up gets a can-execute check on IsBusy; login relies on the check inside its
            // handler.
            this.SignUpCommand = new Command(async () => await this.OnSignUpCommand(), () => !this.IsBusy);
            this.LoginCommand = new Command(async () => await this.OnLoginCommand());
        }

        public void Init()
        {
            // Initializes the phone number entry, then prefills it with the last login username
            // stored in settings.
            this.PhoneNumber.Init();
            this.PhoneNumber.MobileNumber = this.settingsService.GetLastLoginUsernameVal();
        }

        private async Task OnSignUpCommand()
        {
            if (this.IsBusy)
            {
                return;
            }

            try
            {
                this.IsBusy = true;

                if (AppConfig.Settings.IsOnboardingTermsEnabled)
                {
                    await this.Show<TermsAndConditionViewModel>();
                }
                else
                {
                    await this.Show<CreateAccountViewModel>();
                }
            }
            finally 
            { 
                // Cleared even if navigation throws, so later taps are not blocked.
                this.IsBusy = false; 
            }
        }

        private async Task OnLoginCommand()
        {
            if (this.IsBusy)
            {
                return;
            }

            // && short-circuits, so the mobile number is only checked once a country has been
            // chosen.
            var isValid = await this.PhoneNumber.VerifyCountrySelected()                                    &&
                          await this.PhoneNumber.VerifyMobileCompleted();

            if (!isValid)
            {
                return;
            }

            // Set only after validation passes, so a failed check leaves the flag untouched.
            this.IsBusy = true;
            try
            {
                // Runs before the code request, so the environment chosen from the number is in
                // place when RequestVerification is called.
                this.environmentManager.SetEnvironment(this.PhoneNumber.MobileNumber);

                var sentVerificationCode = await this.requestService.RequestVerification(this.PhoneNumber.InternationalMobileNumber, true);
                
                if (!sentVerificationCode)
                {
                    // No code was sent, so the user stays on this screen; the finally block still
                    // clears IsBusy.
                    return;
                }

                // Trim removes leading and trailing whitespace so stray spaces do not reach the
                // code entry screen.
                var navParameter = new LoginVerifyCodeViewModel.NavParameter
                {
                    CountryIsoCode = this.PhoneNumber.SelectedCountry.IsoCode,
                    DialingCode = this.PhoneNumber.SelectedCountry.DialingCode,
                    MobileNumber = this.PhoneNumber.MobileNumber.Trim(),
                };

                await this.Show<LoginVerifyCodeViewModel>(navParameter);
            }
            finally 
            { 
                this.IsBusy = false; 
            }
        }
    }
}
