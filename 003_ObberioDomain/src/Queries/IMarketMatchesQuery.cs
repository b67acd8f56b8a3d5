namespace Obberio.Domain.Queries
{
    /// <summary>
    /// The result is a nullable tuple, so callers must check that it has a value.
    /// </summary>
    public interface IMarketMatchesQuery
    {
        (string descriptiveMarketId, string descriptiveMarketName)? Get(string marketId, string marketName);
    }
}
