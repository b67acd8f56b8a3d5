/*
 * Kinds of fee; Performance is 0, so an unset FeeType reads as Performance.
 */
namespace Obberio.Domain.Enums
{
    public enum FeeType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Performance = 0,
        Subscription = 1,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
