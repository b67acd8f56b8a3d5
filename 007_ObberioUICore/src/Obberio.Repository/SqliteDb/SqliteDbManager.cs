using System;
using System.IO;
using System.Threading.Tasks;
using Obberio.Domain.Tables;
using Obberio.Repository.SqliteDb.Repositories;
using Obberio.Tables;
using SQLite;
using Unity;

namespace Obberio.Repository.SqliteDb
{
    /// <summary>
    /// The chat store in one SQLite file (obberio.db3 in the user's personal folder), with the
    /// chat, group-mapping, trade and group tables. Every call runs on the one connection, one at a
    /// time.
    /// </summary>
    public class SqliteDbManager : IDbManager, IUnitOfWork
    {
        private static readonly object gate = new object();
        private readonly SQLiteConnection connection;

        [InjectionConstructor]
        public SqliteDbManager()
            : this(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "obberio.db3"))
        {
        }

        public SqliteDbManager(string databasePath)
        {
            connection = new SQLiteConnection(databasePath);
            connection.CreateTable<TbChatMsg>();
            connection.CreateTable<TbGroupChatMsg>();
            connection.CreateTable<TbTrade>();
            connection.CreateTable<TbGroup>();
            ChatMsgRepo = new ChatMsgRepository(this);
        }

        public IUnitOfWork Uw => this;

        public IChatMsgRepository ChatMsgRepo { get; }

        /// <summary>
        /// A throw inside the action rolls back every write the action made, and is passed on.
        /// </summary>
        public Task RunInTransaction(Action<SQLiteConnection> action)
        {
            return Run(() => connection.RunInTransaction(() => action(connection)));
        }

        internal Task<T> Read<T>(Func<SQLiteConnection, T> read)
        {
            return Task.Run(() =>
            {
                lock (gate)
                {
                    return read(connection);
                }
            });
        }

        private Task Run(Action action)
        {
            return Task.Run(() =>
            {
                lock (gate)
                {
                    action();
                }
            });
        }
    }
}
