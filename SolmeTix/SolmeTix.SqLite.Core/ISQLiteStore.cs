/*
 * Exposes one SQLite database through a sync and an async connection.
 */
using SQLite;

namespace SolmeTix.SqLite.Core
{
    public interface ISQLiteStore
    {
        SQLiteConnection Connection { get; }

        SQLiteAsyncConnection AsyncConnection { get; }
    }
}
