/*
 * Strategy record owned by a user id, with its copier count and hidden, copy-enabled and simulated
 * flags. Fee, risk profile and image-upload time are nullable and may be absent.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
	public class StrategyModel
	{
		public int Id { get; set; }

		public string UserId { get; set; }

		public string Name { get; set; }

		public bool IsHidden { get; set; }

		public DateTime? ImageUploaded { get; set; }

		public int CopiersCount { get; set; }

		public bool IsCopyEnabled { get; set; }

		public decimal? Fee { get; set; }

		public RiskProfile? RiskProfile { get; set; }

		public bool IsSimulated { get; set; }
	}
}
