using System;
using System.IO;
using SQLite;

namespace SolmeTix.SqLite.Core
{
    /// <summary>
    /// A database file in the app's data folder. On first use a new file gets its tables, and a
    /// file of an older Version is upgraded once; the version is kept as PRAGMA user_version.
    /// </summary>
    public abstract class SQLiteStore : ISQLiteStore
    {
        private readonly string _path;
        private readonly Lazy<SQLiteConnection> _connection;
        private readonly Lazy<SQLiteAsyncConnection> _asyncConnection;

        protected SQLiteStore(string dbName)
        {
            var folder = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            Directory.CreateDirectory(folder);
            _path = Path.Combine(folder, dbName);
            _connection = new Lazy<SQLiteConnection>(Open);
            _asyncConnection = new Lazy<SQLiteAsyncConnection>(() =>
            {
                // The file is made ready through the sync connection first.
                var unused = Connection;
                return new SQLiteAsyncConnection(_path);
            });
        }

        public SQLiteConnection Connection => _connection.Value;

        public SQLiteAsyncConnection AsyncConnection => _asyncConnection.Value;

        protected abstract int Version { get; }

        protected abstract void CreateTables(SQLiteConnection connection);

        protected abstract void UpgradeFromVersion(int version, SQLiteConnection connection);

        private SQLiteConnection Open()
        {
            var isNew = !File.Exists(_path);
            var connection = new SQLiteConnection(_path);
            connection.RunInTransaction(() =>
            {
                if (isNew)
                {
                    CreateTables(connection);
                }
                else
                {
                    var storedVersion = connection.ExecuteScalar<int>("PRAGMA user_version");
                    if (storedVersion >= Version)
                        return;
                    UpgradeFromVersion(storedVersion, connection);
                }
                // PRAGMA takes no parameters; Version is an int of the code.
                connection.Execute($"PRAGMA user_version = {Version}");
            });
            return connection;
        }
    }
}
