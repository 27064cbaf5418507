// Stand-in for the Access engine (System.Data.OleDb): fills a DataTable from the SQLite result of
// its select command, appending rows and adding the columns the table lacks. Only the members
// the program calls are here.
using System;
using System.Collections.Generic;
using System.Data;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter() { }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            SelectCommand = new OleDbCommand(selectCommandText, selectConnection);
        }

        public OleDbCommand SelectCommand { get; set; }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable t = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(t);
        }

        public int Fill(DataTable dataTable)
        {
            // As with OleDb, a closed connection is opened for the fill and closed again.
            OleDbConnection conn = SelectCommand.Connection;
            bool opened = false;
            if (conn != null && conn.State == ConnectionState.Closed)
            {
                conn.Open();
                opened = true;
            }
            try
            {
                var names = new List<string>();
                var rows = new List<object[]>();
                using (var r = SelectCommand.ExecuteReader())
                {
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        string name = r.GetName(i), unique = name;
                        for (int n = 1; names.Contains(unique); n++) unique = name + n;
                        names.Add(unique);
                    }
                    while (r.Read())
                    {
                        var values = new object[r.FieldCount];
                        for (int i = 0; i < values.Length; i++) values[i] = r.GetValue(i);
                        rows.Add(values);
                    }
                }
                var columns = new DataColumn[names.Count];
                // Column types are guessed from the values read (no non-null value gives String,
                // mixed kinds Object, numbers widen to Int64 or Double), where the real adapter
                // takes them from the provider's schema.
                for (int i = 0; i < names.Count; i++)
                    columns[i] = dataTable.Columns.Contains(names[i]) ? dataTable.Columns[names[i]]
                        : dataTable.Columns.Add(names[i], ColumnType(rows, i));
                dataTable.BeginLoadData();
                foreach (object[] values in rows)
                {
                    DataRow row = dataTable.NewRow();
                    for (int i = 0; i < values.Length; i++) row[columns[i]] = values[i];
                    // Rows are always appended in this stub; the real adapter, when the table has
                    // a primary key, updates the row with the matching key instead.
                    dataTable.Rows.Add(row);
                    row.AcceptChanges();
                }
                dataTable.EndLoadData();
                return rows.Count;
            }
            finally
            {
                if (opened) conn.Close();
            }
        }

        // The type of the column's values; whole and fractional numbers together make Double.
        static Type ColumnType(List<object[]> rows, int i)
        {
            Type type = null;
            foreach (object[] values in rows)
            {
                if (values[i] == DBNull.Value) continue;
                Type t = values[i].GetType();
                if (type == null || type == t) type = t;
                else if (IsNumber(type) && IsNumber(t)) type = (type == typeof(double) || t == typeof(double)) ? typeof(double) : typeof(long);
                else return typeof(object);
            }
            return type ?? typeof(string);
        }

        static bool IsNumber(Type t)
        {
            return t == typeof(int) || t == typeof(long) || t == typeof(double);
        }

        public void Dispose() { }
    }
}
