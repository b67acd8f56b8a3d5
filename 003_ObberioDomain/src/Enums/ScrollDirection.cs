/*
 * Direction of a scroll; None is 2, not 0, so an unset value reads as Up.
 */
namespace Obberio.Domain.Enums
{
    public enum ScrollDirection
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Up = 0,
        Down = 1,
        None = 2,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
