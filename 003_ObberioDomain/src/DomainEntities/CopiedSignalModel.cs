/*
 * Plain data holder that pairs a trade item with the strategy it belongs to.
 */
namespace Obberio.Domain.DomainEntities
{
	public class CopiedSignalModel
	{
		public TradeItemModel Trade { get; set; }
		public StrategyModel Strategy { get; set; }
	}
}
