namespace Obberio.Domain{public class ProfileProfitabilityModel{public string CurrencyCode{get;set;}public decimal?UnrealisedPnl{get;set;}}}
