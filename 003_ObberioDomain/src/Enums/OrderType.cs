/*
 * Order kinds, with Stop as 0 and the default. StopLimit shares Limit's value 1, so the two cannot
 * be told apart, and MarketBetting equals Market (2).
 */
namespace Obberio.Domain.Enums
{
    public enum OrderType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        Stop = 0,
        Limit = 1,
        StopLimit = Limit,
        Market = 2,
        MarketBetting = Market,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
