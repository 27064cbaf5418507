using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Opened from the Hotel menu, which the main window keeps disabled; no table holds
    /// properties or rooms yet, so the form is plain.
    /// </summary>
    public class rooms_setup_frm : Form
    {
        public rooms_setup_frm()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(427, 135);
            this.MaximizeBox = false;
            this.Name = "rooms_setup_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Setup Rooms Form";
            this.ResumeLayout(false);
        }
    }
}
