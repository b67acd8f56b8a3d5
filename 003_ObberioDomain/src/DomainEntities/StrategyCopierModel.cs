/*
 * Copier entry for a strategy, keyed by copier id, with a name and optional image-upload time.
 */
using System;

namespace Obberio.Domain.DomainEntities
{
	public class StrategyCopierModel
	{
		public int CopierId { get; set; }

		public string Name { get; set; }

		public DateTime? ImageUploaded { get; set; }
	}
}
