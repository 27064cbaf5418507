/*
 * Exercises the dbase class against a database that TestSupport.FreshDatabase rebuilds at the
 * start of each test that reads or writes tables. The areas covered are all-or-nothing command
 * batches, cash and bank balance updates, invoice numbers, amounts written in words, query rows
 * joined into strings, and login rights. Each test builds its own dbase and checks stored rows
 * through TestSupport.Scalar. The extern alias picks OleDbCommand from the assembly aliased as sp.
 */
extern alias sp;
using System;
using System.Collections.Generic;
using salesperson;
using Xunit;
using OleDbCommand = sp::System.Data.OleDb.OleDbCommand;

public class DbaseTests
{
    /// <summary>
    /// Builds a parameterised insert into branches with no connection attached; the tests hand it
    /// to general_trans_commands to run.
    /// </summary>
    static OleDbCommand Insert(string branch)
    {
        OleDbCommand cmd = new OleDbCommand("insert into branches(branch_name)values(@b)");
        cmd.Parameters.AddWithValue("@b", branch);
        return cmd;
    }

    [Fact]
    public void GeneralTransCommandsCommitsAllOrNothing()
    {
        TestSupport.FreshDatabase();
        dbase db = new dbase();
        // The second command names a table that does not exist, so the batch fails, and the count
        // of zero that follows shows the North insert did not stay either.
        Assert.False(db.general_trans_commands(new[] { Insert("North"), new OleDbCommand("insert into no_such_table(x)values(1)") }));
        Assert.Equal(0, Convert.ToInt32(TestSupport.Scalar("select count(*) from branches")));
        Assert.True(db.general_trans_commands(new[] { Insert("North"), Insert("South") }));
        Assert.Equal(2, Convert.ToInt32(TestSupport.Scalar("select count(*) from branches")));
    }

    [Fact]
    public void BalancesMoveByTheSignGiven()
    {
        TestSupport.FreshDatabase();
        // Seeds a cash balance of 500 three days back, so today's cash row has to start from the
        // latest earlier balance.
        TestSupport.Execute("insert into cash_balance(bal_date,balance)values(?,?)", DateTime.Today.AddDays(-3), 500.0);
        dbase db = new dbase();

        // No row for today: it starts from the latest balance, and two calls in one batch both count.
        List<OleDbCommand> cmds = new List<OleDbCommand>();
        db.update_cash_balance(cmds, DateTime.Now, "120", "-");
        db.update_cash_balance(cmds, DateTime.Now, "20.5", "+");
        db.update_bank_balance(cmds, DateTime.Now, "75", "+");
        Assert.True(db.general_trans_commands(cmds.ToArray()));
        // Trace: cash 500 - 120 + 20.5 = 400.5, while bank has no earlier row and ends at 75.
        Assert.Equal(400.5, Convert.ToDouble(TestSupport.Scalar("select balance from cash_balance where bal_date=?", DateTime.Today)));
        Assert.Equal(75.0, Convert.ToDouble(TestSupport.Scalar("select balance from bank_balance where bal_date=?", DateTime.Today)));

        // Today's row exists now: it moves, and no second row is made.
        cmds.Clear();
        db.update_bank_balance(cmds, DateTime.Now, "25", "-");
        Assert.True(db.general_trans_commands(cmds.ToArray()));
        Assert.Equal(50.0, Convert.ToDouble(TestSupport.Scalar("select balance from bank_balance where bal_date=?", DateTime.Today)));
        Assert.Equal(1, Convert.ToInt32(TestSupport.Scalar("select count(*) from bank_balance where bal_date=?", DateTime.Today)));

        // The text form that general_trans2 runs.
        List<string> ques = new List<string>();
        // The amount keeps its own sign, so "-100" with "+" takes cash from 400.5 to 300.5.
        db.update_cash_balance(ques, DateTime.Now, "-100", "+");
        Assert.True(db.general_trans2(ques.ToArray()));
        Assert.Equal(300.5, Convert.ToDouble(TestSupport.Scalar("select balance from cash_balance where bal_date=?", DateTime.Today)));
    }

    [Fact]
    public void InvoiceNumberIsNewOnEachCall()
    {
        TestSupport.FreshDatabase();
        dbase db = new dbase();
        string first = db.getInoiceNo(), second = db.getInoiceNo();
        Assert.NotEqual(first, second);
        // On a fresh database the second call gives the current yyMM followed by a seven-digit
        // counter of 0000002.
        Assert.Equal(DateTime.Now.ToString("yyMM") + "0000002", second);
    }

    [Fact]
    public void AmountInWords()
    {
        dbase db = new dbase();
        Assert.Equal("Zero Ghana Cedis", db.get_amount_in_words(0, "Ghana Cedis", "Pesewas"));
        Assert.Equal("One Thousand Two Hundred and Fifty Ghana Cedis, Fifty Pesewas", db.get_amount_in_words(1250.5, "Ghana Cedis", "Pesewas"));
        Assert.Equal("Zero Ghana Cedis, Five Pesewas", db.get_amount_in_words(0.05, "Ghana Cedis", "Pesewas"));
        // A group with nothing below a hundred after a higher unit is joined with "and", so
        // 2000007 reads "Two Million and Seven".
        Assert.Equal("Two Million and Seven Ghana Cedis, Ninety Nine Pesewas", db.get_amount_in_words(2000007.99, "Ghana Cedis", "Pesewas"));
        Assert.Equal("Three Hundred and Fifteen Thousand Four Hundred and Twelve Dollars, One Cent", db.get_amount_in_words(315412.01, "Dollars", "Cent"));
    }

    [Fact]
    public void QueryResultsJoinColumnsBySeparator()
    {
        TestSupport.FreshDatabase();
        TestSupport.Execute("insert into group_members(group_name,group_member,member_qty)values(?,?,?)", "Crate", "Bottle", 24.0);
        TestSupport.Execute("insert into group_members(group_name,group_member,member_qty)values(?,?,?)", "Crate", "Cap", null);
        dbase db = new dbase();
        string sql = "select group_name,group_member,member_qty from group_members order by group_member";
        // Columns are joined by a comma by default, a null column leaves an empty field, and 24.0
        // is written as "24"; return_query_result2 joins with "$".
        Assert.Equal(new object[] { "Crate,Bottle,24", "Crate,Cap," }, db.return_query_result(sql).ToArray());
        Assert.Equal(new object[] { "Crate~Bottle~24", "Crate~Cap~" }, db.return_query_result(sql, "~").ToArray());
        Assert.Equal(new object[] { "Crate$Bottle$24", "Crate$Cap$" }, db.return_query_result2(sql).ToArray());
        // The first column becomes the key, and the remaining columns are joined by the separator
        // to form the value.
        var hash = db.return_query_result_hash("select group_member,group_name,member_qty from group_members", "#");
        Assert.Equal("Crate#24", hash["Bottle"]);
        Assert.Equal("Crate#", hash["Cap"]);
    }
    [Fact]
    public void RightsComeFromTheLoginTypesGivenRights()
    {
        TestSupport.FreshDatabase();
        Assert.True(dbase.canPurchase());
        // A cashier given the "Add Sales Item" button (access code 127) only.
        dbase.usertype = "cashier";
        // This login_rights row is the only right the cashier type has, so only canAddItem holds
        // while canPurchase and canChangePrice fail.
        TestSupport.Execute("insert into login_rights(lg_type_name,access_code,code_type)values('cashier',127,'f')");
        Assert.True(dbase.canAddItem());
        Assert.False(dbase.canPurchase());
        Assert.False(dbase.canChangePrice());
    }
}
