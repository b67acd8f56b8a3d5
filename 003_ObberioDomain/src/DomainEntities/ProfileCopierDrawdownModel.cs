/*
 * Drawdown data with nullable current, soft-stop and hard-stop levels, plus a triggered flag for
 * each stop.
 */
namespace Obberio.Domain.DomainEntities;

public class ProfileCopierDrawdownModel
{
	public decimal? CurrentLevel { get; set; }

	public decimal? SoftStopLevel { get; set; }

	public bool IsSoftStopTriggered { get; set; }

	public decimal? HardStopLevel { get; set; }

	public bool IsHardStopTriggered { get; set; }
}
