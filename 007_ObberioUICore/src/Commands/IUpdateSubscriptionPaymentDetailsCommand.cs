/*
 * Declares an async command that saves PaymentDetails, the type ISubscriptionPaymentDetailsQuery
 * yields.
 */
using System.Threading.Tasks;

namespace Obberio.UI.Core.Commands
{
    public interface IUpdateSubscriptionPaymentDetailsCommand
    {
        Task Execute(PaymentDetails details);
    }
}
