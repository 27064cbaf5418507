// Stand-in for the Access engine (System.Data.OleDb): a forward-only reader over a SQLite result.
// Values come back as Access gives them: whole numbers as Int32, dates as DateTime. Only the
// members the program calls are here.
using System;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataReader : IDisposable
    {
        readonly SqliteCommand command;
        readonly SqliteDataReader inner;

        internal OleDbDataReader(SqliteCommand command)
        {
            this.command = command;
            inner = command.ExecuteReader();
        }

        public bool HasRows { get { return inner.HasRows; } }
        public int FieldCount { get { return inner.FieldCount; } }
        public object this[int i] { get { return GetValue(i); } }
        public object this[string name] { get { return GetValue(inner.GetOrdinal(name)); } }

        public bool Read()
        {
            return inner.Read();
        }

        public object GetValue(int i)
        {
            object raw;
            try { raw = inner.GetValue(i); }
            catch (FormatException) { raw = inner.GetString(i); }
            return AccessSql.FromDb(raw);
        }

        public bool IsDBNull(int i)
        {
            return inner.IsDBNull(i);
        }

        internal string GetName(int i)
        {
            return inner.GetName(i);
        }

        public void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
