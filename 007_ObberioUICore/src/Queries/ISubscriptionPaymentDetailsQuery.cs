/*
 * Declares a parameterless observable of the Commands.PaymentDetails type.
 */
namespace Obberio.UI.Core.Queries
{
    public interface ISubscriptionPaymentDetailsQuery
    {
        System.IObservable<Commands.PaymentDetails> Get();
    }
}
