/*
 * Declares a parameterless getter for the Stripe public key string.
 */
namespace Obberio.UI.Core.Services
{
    public interface IStripePublicKeyProvider
    {
        string Get();
    }
}
