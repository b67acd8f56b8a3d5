namespace Obberio.UI.Core.Queries
{
    /// <summary>The feed of the orders a user has pending, for the profile's position lists.</summary>
    public interface IUserPendingOrderQuery : IUserFeedQuery
    {
    }
}
