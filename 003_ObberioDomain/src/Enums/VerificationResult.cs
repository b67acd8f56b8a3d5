/*
 * Outcome of a verification request: VerificationSent (1), UserNotFound or Error.
 */
namespace Obberio.Domain.Enums
{
    public enum VerificationResult
    {
        VerificationSent = 1,
        UserNotFound,
        Error,
    }
}
