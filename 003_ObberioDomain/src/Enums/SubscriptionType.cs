/*
 * Kind of subscription charge: Monthly is 0 and the default, OneOff is 1 and Annually is 2.
 */
namespace Obberio.Domain.Enums
{
    public enum SubscriptionType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Monthly = 0,
        OneOff = 1,
        Annually = 2,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
