/*
 * Asynchronous verification request for the given string, with an optional email flag, yielding a
 * bool.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Views.OnBoarding
{
    public interface IVerificationCodeRequestService
    {
        Task<bool> RequestVerification(string InternationalMobileNumber, bool isEmail = false);
    }
}
