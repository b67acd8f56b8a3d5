using System.Collections;
using SQLite;

namespace Obberio.Repository.SqliteDb
{
    public static class SQLiteConnectionExtensions
    {
        /// <summary>
        /// Inserts the rows, replacing those with the same key, inside the caller's transaction.
        /// </summary>
        public static int InsertOrReplaceAll(this SQLiteConnection connection, IEnumerable objects) =>
            connection.InsertAll(objects, "OR REPLACE", false);
    }
}
