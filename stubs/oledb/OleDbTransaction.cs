// Stand-in for the Access engine (System.Data.OleDb): a transaction on the SQLite connection.
// Only the members the program calls are here.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbTransaction : IDisposable
    {
        readonly OleDbConnection connection;
        internal SqliteTransaction inner;

        internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            this.inner = inner;
        }

        public OleDbConnection Connection { get { return connection; } }

        public void Commit()
        {
            inner.Commit();
            End();
        }

        public void Rollback()
        {
            inner.Rollback();
            End();
        }

        public void Dispose()
        {
            if (inner == null) return;
            inner.Dispose();
            End();
        }

        void End()
        {
            if (connection.transaction == this) connection.transaction = null;
        }
    }
}
