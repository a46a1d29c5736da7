/*
 * Registers the app's SQLite store, named "GarvizaRelease" at schema version 0. It creates tables
 * for chats, consultations, chat messages and attachments and defines no upgrade steps.
 */
using System;
using SolmeTix;
using SolmeTix.SqLite.Core;
using SolmeTix.Extended.Core;
using SQLite;
using Garviza.SaaS.Core.Domain;

namespace Garviza.SaaS.Core
{
    [SolmeTix.Service]
    public class GarvizaSQLiteStore : SQLiteStore
    {
        public GarvizaSQLiteStore()
            : base("GarvizaRelease")
        { }

        protected override int Version
        {
			get { return 0; }
        }

        protected override void CreateTables(SQLiteConnection connection)
        {
            connection.CreateTable<ChatDBO>();
			connection.CreateTable<ConsultationDBO>();
			connection.CreateTable<ChatMessageDBO>();
			connection.CreateTable<AttachmentDBO>();
        }

        protected override void UpgradeFromVersion(int version, SQLiteConnection connection)
        {

        }
    }
}
