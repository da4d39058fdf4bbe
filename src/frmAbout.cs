/*
 * Shows a small fixed About dialog, built entirely in the constructor, whose text comes from the
 * running application's product name and version.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The program's name and version.
    /// </summary>
    public class frmAbout : Form
    {
        public frmAbout()
        {
            // Application.ProductName and ProductVersion are read from the executing assembly's
            // attributes.
            var name = new Label { AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold), Location = new Point(12, 12), Name = "lblProduct", Text = Application.ProductName };
            var version = new Label { AutoSize = true, Location = new Point(12, 44), Name = "lblVersion", Text = "Version " + Application.ProductVersion };
            var close = new Button
            {
                BackColor = Color.FromArgb(19, 132, 214),
                DialogResult = DialogResult.OK,
                FlatStyle = FlatStyle.Flat,
                ForeColor = SystemColors.ControlLightLight,
                Location = new Point(203, 76),
                Size = new Size(69, 23),
                Text = "OK",
                UseVisualStyleBackColor = false,
            };
            Controls.AddRange(new Control[] { name, version, close });
            // Enter and Esc both press the OK button. Its DialogResult of OK closes the form when
            // it is shown with ShowDialog.
            AcceptButton = CancelButton = close;
            BackColor = Color.White;
            ClientSize = new Size(284, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About";
        }
    }
}
