/*
 * Lists ranking time windows, with explicit values from Day = 0 to AllTime = 4.
 */
namespace Obberio.UI.Core.Models
{
    public enum RankedByDuration
    {
        Day = 0,
        Week = 1,
        Month = 2,
        Year = 3,
        AllTime = 4
    }
}
