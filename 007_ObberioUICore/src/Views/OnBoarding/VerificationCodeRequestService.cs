/*
 * Asks an injected command to send a verification code and reports the outcome through alerts,
 * returning whether the request succeeded. On success, the alert text depends on isEmail. An
 * unknown user gets a no-account alert. Any other exception is shown as a connection problem.
 */
using Obberio.UI.Core.Commands;
using Obberio.UI.Core.Resx;
using Obberio.UI.Core.Services;
using System;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public class VerificationCodeRequestService : IVerificationCodeRequestService
    {
        private readonly IRequestVerificationCodeCommand requestVerificationCodeCommand;
        private readonly IAlertService alertService;

        public VerificationCodeRequestService(IRequestVerificationCodeCommand requestVerificationCodeCommand, IAlertService alertService)
        {
            this.requestVerificationCodeCommand = requestVerificationCodeCommand;
            this.alertService = alertService;
        }

        /// <summary>
        /// The first argument goes to the command unchanged, together with isEmail, which also
        /// selects the success message.
        /// </summary>
        public async Task<bool> RequestVerification(string internationalMobileNumber, bool isEmail = false)
        {
            try
            {
                await this.requestVerificationCodeCommand.Execute(internationalMobileNumber, isEmail);

                if (isEmail)
                    await alertService.DisplayAlert(Resources.VerifyCodeView_CodeSentTitle, Resources.VerifyCodeView_CodeSentMessage, Resources.AlertMessage_OK);
                else
                    await alertService.DisplayAlert(Resources.VerifyCodeView_CodeSentTitle, Resources.VerifyCodeView_CodeSentViaTextMessage, Resources.AlertMessage_OK);

                // True is returned only after the alert completes. If DisplayAlert throws, the
                // general catch below reports a connection problem and returns false.
                return true;
            }
            catch (RequestVerificationCodeCommand.UserNotFoundException)
            {
                // This specific catch must precede the general one, because C# uses the first
                // matching clause.
                await alertService.DisplayAlert(Resources.VerifyCodeView_NoAccountTitle, Resources.VerifyCodeView_NoAccountMessage, Resources.AlertMessage_OK);
                return false;
            }
            catch (Exception)
            {
                await alertService.DisplayAlert(Resources.VerifyCodeView_NoConnectionTitle, Resources.VerifyCodeView_NoConnectionMessage, Resources.AlertMessage_OK);
                return false;
            }
        }
    }
}
