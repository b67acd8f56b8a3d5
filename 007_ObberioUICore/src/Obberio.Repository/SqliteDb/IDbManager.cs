namespace Obberio.Repository.SqliteDb
{
    /// <summary>
    /// The local SQLite chat store; Uw is its unit of work.
    /// </summary>
    public interface IDbManager
    {
        IUnitOfWork Uw { get; }
    }
}
