using System.Collections.Generic;
using System.Data.OleDb;

namespace salesperson
{
    /// <summary>
    /// Registers a project as active: the reports and the postings list only active projects,
    /// and add "All" themselves, so that name is refused.
    /// </summary>
    public class add_project_frm : add_name_frm
    {
        public add_project_frm()
            : base("Project Name", "Project Name:", "Add Project Now", "Add Project Form", "select project_name from projects")
        {
        }

        protected override bool accept(string name)
        {
            // Reports split their result rows on these characters.
            if (name.IndexOfAny(new char[] { ',', '$', '~' }) >= 0)
            {
                dbase.msg("[Project Name] cannot contain , $ or ~.", "", 2);
                return false;
            }
            if (name.ToLower() == "all")
            {
                dbase.msg("[Project Name] cannot be All.", "", 2);
                return false;
            }
            return true;
        }

        protected override void add_commands(List<OleDbCommand> comms, string name)
        {
            OleDbCommand cmd = new OleDbCommand();
            cmd.CommandText = "insert into projects(project_name,project_state)values(@pname,@state)";
            cmd.Parameters.AddWithValue("@pname", name);
            cmd.Parameters.AddWithValue("@state", "active");
            comms.Add(cmd);
        }
    }
}
