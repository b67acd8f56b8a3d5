/*
 * Declares an async, cancellable check of a coupon code against a group that returns a
 * GroupCouponCodeQuery.GroupWithCoupon.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Obberio.UI.Core.Queries
{
    public interface IGroupCouponCodeQuery
    {
        Task<GroupCouponCodeQuery.GroupWithCoupon> GetCouponForGroupId(string groupId, string couponCode, CancellationToken cancellationToken);
    }
}
