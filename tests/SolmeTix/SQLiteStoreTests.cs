/*
 * Checks how SQLiteStore handles versions, using a subclass that counts CreateTables calls and
 * records each version it is asked to upgrade from. Each test uses a database name built from a
 * fresh GUID, and Dispose deletes the file of that name in the local application data folder. The
 * Open helper closes the connection after opening, so a later open of the same name starts from a
 * new connection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SolmeTix.SqLite.Core;
using SQLite;
using Xunit;

namespace Garviza.Tests
{
    public class SQLiteStoreTests : IDisposable
    {
        public class StoreRow
        {
            [PrimaryKey]
            public string Id { get; set; }
        }

        class Store : SQLiteStore
        {
            readonly int _version;

            public Store(string name, int version) : base(name)
            {
                _version = version;
            }

            public int CreateTablesCalls { get; private set; }

            public List<int> UpgradedFrom { get; } = new List<int>();

            protected override int Version => _version;

            protected override void CreateTables(SQLiteConnection connection)
            {
                CreateTablesCalls++;
                connection.CreateTable<StoreRow>();
            }

            protected override void UpgradeFromVersion(int version, SQLiteConnection connection)
            {
                UpgradedFrom.Add(version);
            }
        }

        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own database name.
        /// </summary>
        readonly string _name = "Garviza.Tests." + Guid.NewGuid().ToString("N");

        Store Open(int version)
        {
            var store = new Store(_name, version);
            // The connection is closed so that the next Open of the same name, and the delete in
            // Dispose, do not run against a connection that is still open.
            store.Connection.Close();
            return store;
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), _name));
        }

        [Fact]
        public void NewDatabaseGetsItsTables()
        {
            var store = new Store(_name, 1);

            store.Connection.Insert(new StoreRow { Id = "1" });

            Assert.Equal(1, store.CreateTablesCalls);
            Assert.Empty(store.UpgradedFrom);
            Assert.Equal(1, store.Connection.Table<StoreRow>().Count());
            store.Connection.Close();
        }

        [Fact]
        public void OlderDatabaseIsUpgradedOnce()
        {
            // This creates the database at version 1. The next open at version 3 is expected to
            // upgrade once, from 1, without creating tables. The open after that is expected to
            // find version 3 and do nothing.
            Open(1);

            var upgraded = Open(3);
            var reopened = Open(3);

            Assert.Equal(new[] { 1 }, upgraded.UpgradedFrom);
            Assert.Equal(0, upgraded.CreateTablesCalls);
            Assert.Empty(reopened.UpgradedFrom);
        }
    }
}
