/*
 * Copier as shown on a profile, holding its id, name, hidden and enabled flags, connection and
 * drawdown data.
 */
namespace Obberio.Domain.DomainEntities
{
	public class ProfileCopierModel
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public bool IsHidden { get; set; }

		public ConnectionModel Connection { get; set; }

		public ProfileCopierDrawdownModel Drawdown { get; set; }

		public bool IsEnabled { get; set; }
	}
}
