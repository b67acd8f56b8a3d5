namespace Obberio.UI.Core.Queries
{
    /// <summary>The feed of the trades a user has closed, for the profile's position lists.</summary>
    public interface IUserClosedTradesQuery : IUserFeedQuery
    {
    }
}
