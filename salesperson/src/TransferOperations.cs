using System;
using System.Data;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Codes for stock transfers, counted in the codes table under the transfer's description.
    /// </summary>
    public class TransferOperations
    {
        /// <summary>
        /// A new code on each call: the prefix and the advanced counter in six digits, as
        /// group_to_single_frm numbers its transfers (e.g. "RBStock000001").
        /// </summary>
        public static string getCode(dbase db, string description, string prefix)
        {
            OleDbCommand read = new OleDbCommand("select last_id from codes where code_id=@code_id", db.conn);
            read.Parameters.AddWithValue("@code_id", description);
            if (db.conn.State == ConnectionState.Closed) db.conn.Open();
            object last = read.ExecuteScalar();
            OleDbCommand cmd = new OleDbCommand();
            if (last != null && last != DBNull.Value && last.ToString().Trim() != "")
                cmd.CommandText = "update codes set last_id=last_id+1 where code_id=@code_id";
            else
                cmd.CommandText = "insert into codes(code_id,last_id)values(@code_id,1)";
            cmd.Parameters.AddWithValue("@code_id", description);
            if (!db.general_trans_commands(new OleDbCommand[] { cmd }))
                throw new InvalidOperationException("The transfer code could not be advanced.");
            if (db.conn.State == ConnectionState.Closed) db.conn.Open();
            int number = Convert.ToInt32(read.ExecuteScalar());
            return prefix + number.ToString("000000");
        }
    }
}
