namespace Obberio.UI.Core.Queries
{
    /// <summary>The feed of the trades a user holds open, for the profile's position lists.</summary>
    public interface IUserOpenTradesQuery : IUserFeedQuery
    {
    }
}
