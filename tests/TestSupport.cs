// Shared test support: a fresh database from the shipped schema, the message boxes a form shows
// (closed and recorded), and a form's private handlers called by name.
extern alias sp;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using salesperson;
using OleDbCommand = sp::System.Data.OleDb.OleDbCommand;

public static class TestSupport
{
    /// <summary>
    /// Makes a new database in a temporary folder from the shipped schema script and points
    /// dbase at it (dbpath). Returns the database file. The user is the supervisor unless a
    /// test sets dbase.usertype itself.
    /// </summary>
    public static string FreshDatabase()
    {
        string dir = Path.Combine(Path.GetTempPath(), "salesperson-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        string file = Path.Combine(dir, "salesperson.mdb");
        using (var c = new SqliteConnection("Data Source=" + file + ";Version=3"))
        {
            c.Open();
            using (var t = c.BeginTransaction())
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = File.ReadAllText(SchemaScript());
                cmd.ExecuteNonQuery();
                t.Commit();
            }
        }
        dbase.dbpath = file;
        dbase.user_fname = "Test User";
        dbase.usertype = "supervisor";
        // The rights that main's constructor loads at the start.
        dbase.appDset = new System.Data.DataSet();
        dbase db = new dbase();
        db.moveData("select distinct * from login_rights where lg_type_name='supervisor'", "GivenRights", dbase.appDset);
        db.moveData("select distinct * from all_rights", "AllRights", dbase.appDset);
        db.conn.Close();
        return file;
    }

    /// <summary>The schema script that ships with the program (a .sql file beside the
    /// program or in its project folder).</summary>
    public static string SchemaScript()
    {
        string here = Path.GetDirectoryName(typeof(TestSupport).Assembly.Location);
        string beside = Directory.GetFiles(here, "*.sql").FirstOrDefault();
        if (beside != null) return beside;
        for (DirectoryInfo d = new DirectoryInfo(here); d != null; d = d.Parent)
        {
            string project = Path.Combine(d.FullName, "salesperson");
            if (File.Exists(Path.Combine(d.FullName, "salesperson.sln")) && Directory.Exists(project))
            {
                string found = Directory.GetFiles(project, "*.sql", SearchOption.AllDirectories)
                    .FirstOrDefault(f => !f.Contains(Path.DirectorySeparatorChar + "bin" + Path.DirectorySeparatorChar)
                        && !f.Contains(Path.DirectorySeparatorChar + "obj" + Path.DirectorySeparatorChar));
                if (found != null) return found;
            }
        }
        throw new FileNotFoundException("The schema script (*.sql) was not found.");
    }

    /// <summary>Runs one statement on the test database (values as parameters, in order).</summary>
    public static int Execute(string sql, params object[] values)
    {
        dbase db = new dbase();
        var cmd = new OleDbCommand(sql, db.conn);
        foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
        try { return cmd.ExecuteNonQuery(); }
        finally { db.conn.Close(); }
    }

    /// <summary>The first column of the first row of a query on the test database.</summary>
    public static object Scalar(string sql, params object[] values)
    {
        dbase db = new dbase();
        var cmd = new OleDbCommand(sql, db.conn);
        foreach (object v in values) cmd.Parameters.AddWithValue("?", v);
        try { return cmd.ExecuteScalar(); }
        finally { db.conn.Close(); }
    }

    /// <summary>Shows the form (its Load runs) and lets it paint.</summary>
    public static T Open<T>(T form) where T : Form
    {
        form.Show();
        Application.DoEvents();
        return form;
    }

    /// <summary>
    /// Calls a form's (private, also a base form's) method by name, e.g. a button's Click handler. With no
    /// arguments given, an event handler gets (form, EventArgs.Empty). An exception thrown by
    /// the method comes out as itself.
    /// </summary>
    public static object Call(object target, string method, params object[] args)
    {
        MethodInfo m = null;
        for (Type t = target.GetType(); m == null && t != null; t = t.BaseType)
            m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
        if (m == null) throw new MissingMethodException(target.GetType().Name, method);
        if (args.Length == 0 && m.GetParameters().Length == 2) args = new object[] { target, EventArgs.Empty };
        try { return m.Invoke(m.IsStatic ? null : target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>A (private) field or control of a form by name.</summary>
    public static T Get<T>(object target, string field)
    {
        for (Type t = target.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }
}

/// <summary>
/// While alive, closes every message box the code shows (MessageBox.Show, and dbase.msg
/// through it) and records its caption and text; a question gets Answer (default Yes).
/// Other modal windows whose type the test names in CloseForms are closed too (recorded in
/// ClosedForms). Use it in a using block on the test's thread.
/// </summary>
public sealed class MessageBoxes : IDisposable
{
    public readonly List<string> Texts = new List<string>();
    public readonly List<string> Captions = new List<string>();
    public readonly List<string> ClosedForms = new List<string>();
    /// <summary>The modal windows closed, themselves (e.g. to read the report they showed).</summary>
    public readonly List<Form> Closed = new List<Form>();
    public DialogResult Answer = DialogResult.Yes;
    public readonly List<Type> CloseForms = new List<Type>();

    static readonly Type boxType = typeof(MessageBox).Assembly.GetType("System.Windows.Forms.MessageBox+MessageBoxForm");
    static readonly FieldInfo textField = boxType.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
    static readonly FieldInfo buttonsField = boxType.GetField("msgbox_buttons", BindingFlags.Instance | BindingFlags.NonPublic);

    readonly Timer timer = new Timer { Interval = 30 };

    public MessageBoxes(params Type[] closeForms)
    {
        CloseForms.AddRange(closeForms);
        timer.Tick += (s, e) => Sweep();
        timer.Start();
    }

    /// <summary>All recorded texts, one a line.</summary>
    public string All { get { return string.Join(Environment.NewLine, Texts); } }

    void Sweep()
    {
        foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
        {
            if (f.GetType() == boxType)
            {
                if (!f.Visible) continue;
                Texts.Add((string)textField.GetValue(f));
                Captions.Add(f.Text);
                MessageBoxButtons buttons = (MessageBoxButtons)buttonsField.GetValue(f);
                f.DialogResult = buttons == MessageBoxButtons.OK ? DialogResult.OK
                    : buttons == MessageBoxButtons.OKCancel ? (Answer == DialogResult.Cancel ? DialogResult.Cancel : DialogResult.OK)
                    : Answer;
            }
            else if (f.Visible && f.Modal && CloseForms.Any(t => t.IsInstanceOfType(f)))
            {
                ClosedForms.Add(f.GetType().Name);
                Closed.Add(f);
                f.DialogResult = DialogResult.Cancel;
            }
        }
    }

    public void Dispose()
    {
        timer.Stop();
        timer.Dispose();
    }
}
