using System.Drawing;
using System.Windows.Forms;

namespace salesperson
{
    /// <summary>
    /// Opened from the Hotel menu, which the main window keeps disabled; no table holds
    /// properties or rooms yet, so the form is plain.
    /// </summary>
    public class add_property_frm : Form
    {
        public add_property_frm()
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
            this.Name = "add_property_frm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Property Form";
            this.ResumeLayout(false);
        }
    }
}
