/*
 * Declares an async fee update in which both the fee type and the performance fee may be null.
 */
using System.Threading.Tasks;
using Obberio.Domain.Enums;


namespace Obberio.UI.Core
{
    public interface IUpdateFeeCommand
    {
        Task Execute(FeeType? feeType, decimal? performanceFee);
    }
}
