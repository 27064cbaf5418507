// Stand-in for the Access application (the COM host "Access.Application"), which cannot be had
// here: Microsoft.VisualBasic.Interaction.CreateObject("Access.Application") creates this class
// by its ProgId. CompactRepair compacts the database file (SQLite, see stubs/oledb) into the
// destination file. Only the members the program calls are here.
using System;
using System.IO;
using System.Runtime.InteropServices;
using Mono.Data.Sqlite;

namespace salesperson
{
    [ComVisible(true)]
    [ProgId("Access.Application")]
    public class AccessApplication : Microsoft.Office.Interop.Access._Application
    {
        public bool Visible { get; set; }

        /// <summary>Writes a compacted copy of SourceFile to DestinationFile (which must not
        /// exist); true when it is made.</summary>
        public bool CompactRepair(string SourceFile, string DestinationFile, bool LogFile = false)
        {
            if (!File.Exists(SourceFile) || File.Exists(DestinationFile)) return false;
            using (var c = new SqliteConnection("Data Source=" + SourceFile + ";Version=3;FailIfMissing=True;Journal Mode=WAL"))
            {
                c.Open();
                using (var cmd = c.CreateCommand())
                {
                    cmd.CommandText = "VACUUM INTO @destination";
                    cmd.Parameters.AddWithValue("@destination", DestinationFile);
                    cmd.ExecuteNonQuery();
                }
            }
            return File.Exists(DestinationFile);
        }
    }
}
