/*
 * Shared by the instruction results that carry a rejection reason string.
 */
namespace Obberio.Domain.DomainEntities
{
    public interface IHasRejectionReason
    {
        string RejectionReason { get; set; }
    }
}
