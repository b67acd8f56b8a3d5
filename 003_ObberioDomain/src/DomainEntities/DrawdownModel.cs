/*
 * Holds a maximum drawdown figure that is null when no value is supplied.
 */
namespace Obberio.Domain.DomainEntities
{
    public class DrawdownModel
    {
        public decimal? MaxDrawdown { get; set; }
    }
}
