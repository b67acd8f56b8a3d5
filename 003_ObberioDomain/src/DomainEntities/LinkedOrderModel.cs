/*
 * A stop or limit order linked to a trade; Level is nullable, and the flags mark it new, edited or
 * deleted.
 */
namespace Obberio.Domain.DomainEntities
{
    public class LinkedOrderModel
    {
        public LinkedOrderType LinkedType { get; set; }
        public string OrderId { get; set; }
        public decimal? Level { get; set; }
        public bool IsNew { get; set; }
        public bool IsEdited { get; set; }
        public bool IsDeleted { get; set; }
    }
}
