/*
 * A view model for entering a six-digit verification code sent to a phone number, then logging in
 * with that number and code. Six digit properties each hold one character, and VerificationCode
 * joins or splits them. The verify command checks that every digit is filled, calls the login
 * command, saves the last number and country on success, and then runs the subclass's
 * OnVerificationSuccess. An action sheet lets the user ask for a new code by text or email, or
 * close the screen. IsBusy is checked and set by the commands so they don't overlap.
 */
using System;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;
using Obberio.Domain;
using Obberio.Domain.Enums;
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Extensions;
using Obberio.UI.Extensions;
using Obberio.UI.Core.Resx;
using Xamarin.Forms;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public abstract class EnterVerificationCodeViewModel : BaseViewModel
    {
        #region Public Members

        /// <summary>
        /// Convert.ToInt16 turns the DialingCode enum into its numeric value, so an enum whose
        /// underlying value is 44 is passed to ToInternational as the string "44". It throws
        /// OverflowException if the value is out of Int16 range. A null MobileNumber passes null on
        /// to StripEnvironment.
        /// </summary>
        public string InternationalMobileNumber => environmentManager.StripEnvironment(MobileNumber?.ToInternational(Convert.ToInt16(DialingCode).ToString()));

        public ICommand VerifyCommand { get; }

        public ICommand DisplayActionSheetCommand { get; }


        /// <summary>
        /// Only the verify flow sets this flag, so it is true just while a login attempt is
        /// running. IsBusy is also raised by the other commands.
        /// </summary>
        public bool VerificationIsBusy
        {
            get => verificationIsBusy;
            set
            {
                if (verificationIsBusy == value)
                    return;

                verificationIsBusy = value;
                OnPropertyChanged(nameof(VerificationIsBusy));
            }
        }

        public string CountryIsoCode
        {
            get => countryIsoCode;
            set
            {
                if (string.Equals(countryIsoCode, value, StringComparison.Ordinal))
                    return;

                countryIsoCode = value;
                OnPropertyChanged(nameof(CountryIsoCode));
            }
        }

        public CountryDialingCode DialingCode
        {
            get => dialingCode;
            set
            {
                if (dialingCode == value) return;
                dialingCode = value;
                // InternationalMobileNumber is computed from DialingCode, so its change is raised
                // here as well.
                OnPropertyChanged(nameof(InternationalMobileNumber));
                OnPropertyChanged(nameof(DialingCode));
            }
        }

        public string MobileNumber
        {
            get => mobileNumber;
            set
            {
                if (string.Equals(mobileNumber, value, StringComparison.Ordinal)) return;
                mobileNumber = value;
                // The international form also depends on MobileNumber, so bound views are told it
                // changed too.
                OnPropertyChanged(nameof(InternationalMobileNumber));
                OnPropertyChanged(nameof(MobileNumber));
            }
        }

        /// <summary>
        /// Each digit setter also raises VerificationCode, because that property is rebuilt from
        /// the six digits on every read.
        /// </summary>
        public string DigitOne { get => _digitOne; set { if (string.Equals(_digitOne, value, StringComparison.Ordinal)) { return; } _digitOne = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitOne)); } }

        public string DigitTwo { get => _digitTwo; set { if (string.Equals(_digitTwo, value, StringComparison.Ordinal)) { return; } _digitTwo = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitTwo)); } }

        public string DigitThree { get => _digitThree; set { if (string.Equals(_digitThree, value, StringComparison.Ordinal)) { return; } _digitThree = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitThree)); } }

        public string DigitFour { get => _digitFour; set { if (string.Equals(_digitFour, value, StringComparison.Ordinal)) { return; } _digitFour = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitFour)); } }

        public string DigitFive { get => _digitFive; set { if (string.Equals(_digitFive, value, StringComparison.Ordinal)) { return; } _digitFive = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitFive)); } }

        public string DigitSix { get => _digitSix; set { if (string.Equals(_digitSix, value, StringComparison.Ordinal)) { return; } _digitSix = value; OnPropertyChanged(nameof(VerificationCode)); OnPropertyChanged(nameof(DigitSix)); } }

        /// <summary>
        /// The getter joins the digits in order, and a null digit adds nothing: digits "1", null
        /// and "3" with the rest empty give "13". The setter accepts only an empty or null string,
        /// which clears all six digits, or an exactly six-character string, which is split one
        /// character per digit.
        /// </summary>
        public string VerificationCode
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.Append(DigitOne);
                builder.Append(DigitTwo);
                builder.Append(DigitThree);
                builder.Append(DigitFour);
                builder.Append(DigitFive);
                builder.Append(DigitSix);

                return builder.ToString();
            }
            set
            {
                // This compares against the current joined code, so setting the same value raises
                // no events.
                if (string.Equals(VerificationCode, value, StringComparison.Ordinal))
                    return;

                if (string.IsNullOrEmpty(value))
                {
                    DigitOne = string.Empty;
                    DigitTwo = string.Empty;
                    DigitThree = string.Empty;
                    DigitFour = string.Empty;
                    DigitFive = string.Empty;
                    DigitSix = string.Empty;
                }
                else if (value.Length == 6)
                {
                    DigitOne = value.Substring(0, 1);
                    DigitTwo = value.Substring(1, 1);
                    DigitThree = value.Substring(2, 1);
                    DigitFour = value.Substring(3, 1);
                    DigitFive = value.Substring(4, 1);
                    DigitSix = value.Substring(5, 1);
                }

                OnPropertyChanged(nameof(VerificationCode));
            }
        }

        #endregion

        #region Constructor

        protected EnterVerificationCodeViewModel(ISettingsService settingsService, ILoginCommand loginCommand,
            IVerificationCodeRequestService codeRequestService, IEnvironmentManager environmentManager)
        {
            this.settingsService = settingsService;
            this.loginCommand = loginCommand;
            this.codeRequestService = codeRequestService;
            this.environmentManager = environmentManager;

            // While every digit is still null the joined code is already "", so this assignment
            // returns at the equality check and the digits stay null.
            // AreAllVerificationDigitsEntered treats null and empty the same way.
            VerificationCode = string.Empty;
            VerifyCommand = new Command(async () => await OnVerifyCommand());
            DisplayActionSheetCommand = new Command(async () => await OnDisplayActionSheetCommand());
        }

        #endregion

        #region Abstract Methods

        /// <summary>
        /// Subclasses supply the next step. It runs only after LoginAsync reports success.
        /// </summary>
        protected abstract Task OnVerificationSuccess();

        #endregion

        #region Helper Methods

        /// <summary>
        /// Null and empty both count as missing, so all six digits must hold text before login is
        /// tried.
        /// </summary>
        private bool AreAllVerificationDigitsEntered()
        {
            var result = !string.IsNullOrEmpty(DigitOne) &&
                     !string.IsNullOrEmpty(DigitTwo) &&
                     !string.IsNullOrEmpty(DigitThree) &&
                     !string.IsNullOrEmpty(DigitFour) &&
                     !string.IsNullOrEmpty(DigitFive) &&
                     !string.IsNullOrEmpty(DigitSix);
            
            return result;
        }
        
        /// <summary>
        /// Returns false after showing an alert, rather than throwing, so Verify can simply stop.
        /// The catch order matters: InvalidCodeException must come before the general Exception, or
        /// the invalid-code message would never be shown.
        /// </summary>
        private async Task<bool> LoginAsync()
        {
            try
            {
                var username = environmentManager.StripEnvironment(InternationalMobileNumber?.Trim());
                
                await loginCommand.Execute(username, VerificationCode?.Trim());
                
                // These lines run only if Execute completes without throwing. They store the local
                // MobileNumber, not the international form, along with the country ISO code.
                settingsService.SetLastLoginUsernameVal(MobileNumber);
                settingsService.SetLastLoginCountryCode(CountryIsoCode);

                return true;
            }
            catch (InvalidCodeException)
            {
                await this.DisplayAlert(Resources.EnterVerificationCodeView_InvalidCodeTitle, Resources.EnterVerificationCodeView_InvalidCodeMessage, Resources.AlertMessage_OK);
                return false;
            }
            catch (Exception)
            {
                await this.DisplayAlert(Resources.EnterVerificationCodeView_ErrorTitle, Resources.EnterVerificationCodeView_ErrorMessage, Resources.AlertMessage_OK);
                return false;
            }
        }
        
        #endregion

        #region Command Methods

        /// <summary>
        /// The IsBusy check runs before validation, so a tap during another operation shows no
        /// alert. The finally block clears both flags even if login or OnVerificationSuccess
        /// throws.
        /// </summary>
        private async Task OnVerifyCommand()
        {
            if (IsBusy)
                return;

            if (!AreAllVerificationDigitsEntered())
            {
                await this.DisplayAlert(Resources.EnterVerificationCodeView_VerificationCodeErrorTitle, Resources.EnterVerificationCodeView_MissingVerificationCodeDigitsMessage, Resources.AlertMessage_OK);
                return;
            }

            IsBusy = true;
            VerificationIsBusy = true;

            try
            {
                await Verify();
            }
            finally
            {
                VerificationIsBusy = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// LoginAsync has already alerted the user on failure, so a false result just ends the
        /// flow.
        /// </summary>
        private async Task Verify()
        {
            var success = await LoginAsync();

            if(!success)
                return;

            await OnVerificationSuccess();
        }
        
        /// <summary>
        /// This checks IsBusy but doesn't set it, because the chosen action takes care of its own
        /// busy handling. Each choice is found by comparing the returned text with the same
        /// resource strings that were shown. A result that matches none of them does nothing.
        /// </summary>
        private async Task OnDisplayActionSheetCommand()
        {
            if (IsBusy)
                return;

            var result = await this.DisplayActionSheet(
                Resources.EnterVerificationCodeView_Action_Title,
                Resources.AlertMessage_Cancel,
                null,
                Resources.EnterVerificationCodeView_Action_CodeViaEmail,
                Resources.EnterVerificationCodeView_Action_CodeViaText,
                Resources.EnterVerificationCodeView_Action_CheckNumber);

            // The cancel check is made first, so only the three action strings reach the dispatch
            // below.
            if (result == Resources.AlertMessage_Cancel)
                return;

            if (result == Resources.EnterVerificationCodeView_Action_CodeViaText)
                await RequestTextVerificationCode();
            else if (result == Resources.EnterVerificationCodeView_Action_CodeViaEmail)
                await OnRequestEmailVerificationCommand();
            else if (result == Resources.EnterVerificationCodeView_Action_CheckNumber)
                await OnCheckNumber();
        }

        private async Task OnResendVerificationCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;
            try
            {
                await OnRequestEmailVerificationCommand();
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        /// <summary>
        /// Passing false as the second argument is the path used for the text-message choice. Any
        /// exception is caught and shown as an alert, and IsBusy is not changed here.
        /// </summary>
        protected async Task RequestTextVerificationCode()
        {
            try
            {
                await this.codeRequestService.RequestVerification(InternationalMobileNumber, false);
            }
            catch
            {
                await this.DisplayAlert(Core.Resx.Resources.UnableToSendCode_Title, Core.Resx.Resources.UnableToSendCode_Message, Core.Resx.Resources.AlertMessage_OK);
            }
        }

        /// <summary>
        /// Passing true is the path used for the email choice. There is no catch, so a failure
        /// propagates to the caller, while finally still clears IsBusy.
        /// </summary>
        protected async Task OnRequestEmailVerificationCommand()
        {
            if (IsBusy)
                return;

            IsBusy = true;

            try
            {
                await this.codeRequestService.RequestVerification(InternationalMobileNumber, true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        /// <summary>
        /// Virtual, so subclasses can replace how the user goes back to check the number. The base
        /// version closes the view by passing true to Close.
        /// </summary>
        protected virtual async Task OnCheckNumber()
        {
            if (IsBusy)
                return;
            
            IsBusy = true;
            try
            {
                await this.Close(true);
            }
            finally
            {
                IsBusy = false;
            }
        }
        
        #endregion

        #region Private Variables 
        
        /// <summary>
        /// Backing field for VerificationIsBusy. It is changed only by OnVerifyCommand.
        /// </summary>
        private bool verificationIsBusy;
        private string countryIsoCode;
        /// <summary>
        /// Backing field for DialingCode. Its numeric value feeds the international number.
        /// </summary>
        private CountryDialingCode dialingCode;
        private string mobileNumber;

        private readonly ISettingsService settingsService;
        private readonly ILoginCommand loginCommand;
        private readonly IVerificationCodeRequestService codeRequestService;
        private readonly IEnvironmentManager environmentManager;
        
        /// <summary>
        /// Digit backing fields start as null and hold one character each once a six-character code
        /// is assigned.
        /// </summary>
        private string _digitOne;
        private string _digitTwo;
        private string _digitThree;
        private string _digitFour;
        private string _digitFive;
        private string _digitSix;
        
        #endregion
        
    }
}
