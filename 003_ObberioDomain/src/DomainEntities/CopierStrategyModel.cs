/*
 * Strategy entry for a copier, keyed by strategy id, with a name and optional image-upload time.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
	public class CopierStrategyModel
	{
		public int StrategyId { get; set; }

		public string Name { get; set; }

		public DateTime? ImageUploaded { get; set; }
	}
}
