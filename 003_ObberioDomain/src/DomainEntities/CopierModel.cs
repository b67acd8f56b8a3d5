/*
 * Data holder for a copier owned by a user id, carrying its name, signal count, optional
 * image-upload time and optional risk profile.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
	public class CopierModel
	{
		public int Id { get; set; }

		public string UserId { get; set; }

		public string Name { get; set; }

		public DateTime? ImageUploaded { get; set; }

		public int SignalsCount { get; set; }

		public RiskProfile? RiskProfile { get; set; }
	}
}
