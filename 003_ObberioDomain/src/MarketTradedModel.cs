namespace Obberio.Domain{public class MarketTradedModel{public string MarketId{get;set;}public string MarketName{get;set;}public int Count{get;set;}}}
