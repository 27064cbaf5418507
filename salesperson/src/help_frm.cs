using System;
using System.Windows.Forms;
using System.Data.OleDb;
using System.IO;

namespace salesperson
{
    public partial class help_frm : Form
    {
        public help_frm()
        {
            InitializeComponent();
        }

        private void help_frm_Load(object sender, EventArgs e)
        {
            //lets try
            try
            {
                //lets create the path
                string path = "file://" + Application.StartupPath + "/manual/index.html";
                // The manual is resolved against the executable's folder, not the
                // current working directory. A malformed path throws and is reported.
                webBrowser1.Url = new Uri(path);
            }
            catch(Exception ex){dbase.msg(ex.Message, "", dbase.error);}
        }
    }
}
