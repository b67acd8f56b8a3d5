/*
 * Strategy as shown on a profile, holding its handle, hidden and enabled flags, and connection.
 * Fee, risk profile and image-upload time are nullable, so each may be absent.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
	public class ProfileStrategyModel
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public string Handle { get; set; }

		public decimal? Fee { get; set; }

		public bool IsHidden { get; set; }

		public RiskProfile? RiskProfile { get; set; }

		public bool IsEnabled { get; set; }

		public DateTime? ImageUploaded { get; set; }

		public ConnectionModel Connection { get; set; }
	}
}
