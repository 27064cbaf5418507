// Stand-in for the Access engine (Jet/ACE through System.Data.OleDb), which cannot be had here:
// the connection opens the SQLite file that the connection string's Data Source names, through
// Mono.Data.Sqlite. The Jet password is ignored. Only the members the program calls are here.
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbConnection : IDisposable
    {
        internal SqliteConnection inner;
        internal OleDbTransaction transaction;

        public OleDbConnection() { }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        public void Open()
        {
            if (inner != null)
                throw new InvalidOperationException("The connection is already open.");
            AccessSql.Register();
            // Write-ahead journal: a reader left open on one connection does not lock the file
            // against another connection's writes.
            var c = new SqliteConnection("Data Source=" + DataFile() + ";Version=3;FailIfMissing=True;Journal Mode=WAL;Default Timeout=30");
            c.Open();
            inner = c;
        }

        public void Close()
        {
            if (inner == null) return;
            transaction = null;
            inner.Dispose();
            inner = null;
        }

        public void Dispose()
        {
            Close();
        }

        public OleDbTransaction BeginTransaction()
        {
            if (inner == null)
                throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
            transaction = new OleDbTransaction(this, inner.BeginTransaction());
            return transaction;
        }

        // The file that "Data Source=..." names; a relative name is looked for in the current
        // folder, then beside the exe.
        string DataFile()
        {
            string path = null;
            foreach (string part in (ConnectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    path = part.Substring(eq + 1).Trim().Trim('"');
            }
            if (string.IsNullOrEmpty(path))
                throw new InvalidOperationException("The connection string names no Data Source.");
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            if (!Path.IsPathRooted(path) && !File.Exists(path))
            {
                string besideExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
                if (File.Exists(besideExe)) path = besideExe;
            }
            if (!File.Exists(path))
                throw new FileNotFoundException("Could not find file '" + Path.GetFullPath(path) + "'.", path);
            return path;
        }
    }
}
