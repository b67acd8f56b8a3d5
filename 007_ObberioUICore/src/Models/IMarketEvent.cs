/*
 * Declares a market id and a market name, both settable.
 */
namespace Obberio.UI.Core.Models
{
    public interface IMarketEvent
    {
        string MarketId { get; set; }
        string MarketName { get; set; }
    }
}
