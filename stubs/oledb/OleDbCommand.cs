// Stand-in for the Access engine (System.Data.OleDb): a command runs its SQL, as Access reads it,
// on the SQLite connection (AccessSql rewrites what SQLite does not accept). Parameters bind by
// position. Only the members the program calls are here.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : IDisposable
    {
        readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand() { }

        public OleDbCommand(string cmdText)
        {
            CommandText = cmdText;
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public string CommandText { get; set; }
        public OleDbConnection Connection { get; set; }
        public OleDbTransaction Transaction { get; set; }
        public OleDbParameterCollection Parameters { get { return parameters; } }

        public int ExecuteNonQuery()
        {
            using (var c = Build("ExecuteNonQuery"))
                return c.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            using (var r = new OleDbDataReader(Build("ExecuteScalar")))
                return r.Read() ? r.GetValue(0) : null;
        }

        public OleDbDataReader ExecuteReader()
        {
            return new OleDbDataReader(Build("ExecuteReader"));
        }

        public void Dispose() { }

        internal SqliteCommand Build(string method)
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
                throw new InvalidOperationException(method + " requires an open and available Connection.");
            int slots;
            var c = Connection.inner.CreateCommand();
            c.CommandText = AccessSql.Translate(CommandText, out slots);
            if (slots > parameters.items.Count)
                throw new InvalidOperationException("No value given for one or more required parameters.");
            for (int i = 0; i < slots; i++)
                c.Parameters.Add(new SqliteParameter("@p" + i, AccessSql.ToDb(parameters.items[i].Value)));
            // SQLite keeps one transaction a connection: the command runs in the pending one.
            if (Connection.transaction != null) c.Transaction = Connection.transaction.inner;
            return c;
        }
    }
}
