/*
 * A limit attached to a trade, with its trigger price and flags marking it new, edited or deleted.
 */
namespace Obberio.Domain.DomainEntities
{
    public class LimitModel
    {
        public string LimitOrderId { get; set; }
        
        public decimal TriggerPrice { get; set; }
        public bool IsNew { get; set; }
        public bool IsEdited { get; set; }
        public bool IsDeleted { get; set; }
    }
}
