/*
 * Starts the Windows Forms app with visual styles on and login_frm as its main window; closing
 * that form ends the program.
 */
using System;
using System.Windows.Forms;

namespace salesperson
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new login_frm());
        }
    }
}
