/*
 * States of a chart load; None is 0, the default.
 */
namespace Obberio.Domain.Enums
{
    public enum ChartLoadResult
    {
        None,
        Loading,
        Success,
        Error,
        NoData
    }
}
