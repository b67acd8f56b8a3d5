/*
 * Kinds of trading product, numbered from 1, so a default zero matches no member. The later names
 * are aliases that share earlier values; CFD_FX, for instance, equals Forex (3), not CFD.
 */
namespace Obberio.Domain.DomainEntities
{
    public enum ProductType
    {
        #pragma warning disable SA1025 // Code must not contain multiple whitespace in a row        
        SpreadBet = 1,
        CFD = 2,
        Forex = 3,
        SportBet = 4,
        TradeFollow = 5,
        Derivative = 6,
        BinaryOption = 7,
        Cfd = CFD,
        Cfds = CFD,
        Spreadbet = SpreadBet,
        SpreadBetting = SpreadBet,
        CFD_FX = Forex,
        #pragma warning restore SA1025 // Code must not contain multiple whitespace in a row        
    }
}
