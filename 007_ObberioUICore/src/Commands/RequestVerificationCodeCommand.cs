using System;
using System.Net;
using System.Threading.Tasks;
using Obberio.Domain.Rpc;

namespace Obberio.UI.Core.Commands
{
    /// <summary>
    /// Asks the backend to send a sign-in code to the user's mobile number (or e-mail address).
    /// </summary>
    public class RequestVerificationCodeCommand : IRequestVerificationCodeCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;

        public RequestVerificationCodeCommand(IObberioHttpClientFactory apiClientFactory)
        {
            this.apiClientFactory = apiClientFactory;
        }

        /// <summary>
        /// Throws UserNotFoundException when no account has that username, or
        /// HttpRequestException for any other failure.
        /// </summary>
        public async Task Execute(string username, bool isEmail = false)
        {
            var requestModel = new
            {
                Username = username,
                IsEmail = isEmail
            };

            using var response = await apiClientFactory.Create().PostAsync("api/account/verificationcode", requestModel.ToJsonStringContent()).ConfigureAwait(false);
            if (response.StatusCode == HttpStatusCode.NotFound)
            {
                throw new UserNotFoundException();
            }

            response.EnsureSuccessStatusCode();
        }

        public class UserNotFoundException : Exception
        {
        }
    }
}
