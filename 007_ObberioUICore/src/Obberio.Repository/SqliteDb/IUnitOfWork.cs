using System;
using System.Threading.Tasks;
using Obberio.Repository.SqliteDb.Repositories;
using SQLite;

namespace Obberio.Repository.SqliteDb
{
    /// <summary>
    /// Runs writes on the store's connection, all or none, and reads chat messages.
    /// </summary>
    public interface IUnitOfWork
    {
        IChatMsgRepository ChatMsgRepo { get; }

        Task RunInTransaction(Action<SQLiteConnection> action);
    }
}
