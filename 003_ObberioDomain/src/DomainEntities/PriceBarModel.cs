/*
 * A list of price bars plus a separate PartialPriceBar.
 */
using System.Collections.Generic;

namespace Obberio.Domain.DomainEntities
{
    public class PriceBarModel
    {
        public List<PriceBar> PriceBars { get; set; }
        public PriceBar PartialPriceBar { get; set; }
    }
}
