/*
 * Drawdown states for a copier: None, SoftStop and HardStop, with Ok an alias of None, so both
 * equal zero.
 */
using System.Text.Json.Serialization;

namespace Obberio.Domain.DomainEntities
{
	public enum CopierDrawdownStatus
	{
		None = 0,

		SoftStop = 1,

		HardStop = 2,

		Ok = None
	}
}
