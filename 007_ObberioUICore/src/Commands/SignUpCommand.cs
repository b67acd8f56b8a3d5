/*
 * Registers a new account by posting the sign-up details as JSON to api/account/register. Known
 * error texts in the response become typed exceptions, and a SignUp event is logged on success.
 * The exception types declared below carry no data, so callers tell cases apart by type.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Obberio.Domain.Analytics;
using Obberio.Domain.Rpc;
using Obberio.UI.Core.Models;
using Obberio.UI.Core.Resx;

namespace Obberio.UI.Core.Commands
{
    public class SignUpCommand : ISignUpCommand
    {
        private readonly IObberioHttpClientFactory apiClientFactory;
        private readonly IEventLogger eventLogger;

        public SignUpCommand(
            IObberioHttpClientFactory apiClientFactory,
            IEventLogger eventLogger)
        {
            this.apiClientFactory = apiClientFactory;
            this.eventLogger = eventLogger;
        }

        public async Task Execute(SignUpDetailsModel model)
        {
            var requestModel = new
            {
                FirstName = model.FirstName,
                LastName = model.LastName,
                Mobile = model.MobileNum,
                Email = model.Email,
                DateOfBirth = model.DateOfBirth,
                Password = "<INITIAL_PASSWORD>",
                PasswordConfirmation = "<INITIAL_PASSWORD>",
                Country = Convert.ToInt32(model.Country),
                Broker = AppConfig.Settings.WhiteLabelBroker,
                model.Tags
            };

            using var response = await apiClientFactory.Create().PostAsync("api/account/register", requestModel.ToJsonStringContent());
            // The body is read before the status check and lowercased, so the phrases match
            // whatever their case; for example "Duplicate Phone Number" matches.
            var content = (await response.Content.ReadAsStringAsync().ConfigureAwait(false))?.ToLowerInvariant();
            if (content != null)
            {
                // These checks run before EnsureSuccessStatusCode, so a matching body throws the
                // specific exception whatever the status code. The phone check wins when both
                // phrases appear.
                if (content.Contains("duplicate phone number"))
                {
                    throw new DuplicatePhoneNumberException();
                }
                else if (content.Contains("account has already been linked"))
                {
                    throw new DuplicateExecutionAccountException();
                }
            }
            response.EnsureSuccessStatusCode();

            // Reached only when no phrase matched and the status was a success.
            await eventLogger.TrackEvent("SignUp");
        }
    }

    /// <summary>
    /// Thrown by Execute when the response body contains "duplicate phone number".
    /// </summary>
    public class DuplicatePhoneNumberException : Exception
    {
        public DuplicatePhoneNumberException() { }
    }

	/// <summary>
	/// Thrown by Execute when the response body contains "account has already been linked".
	/// </summary>
	public class DuplicateExecutionAccountException : Exception
	{
		public DuplicateExecutionAccountException() { }
	}

    public class SignalProviderHasCopiersException : Exception
    {
        public SignalProviderHasCopiersException() { }
    }
}
