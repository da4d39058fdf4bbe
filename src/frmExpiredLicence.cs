using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The program's first window when the licence is not valid: it takes a subscription key, and
    /// only a valid one goes on to the main window.
    /// </summary>
    public class frmExpiredLicence : frmRegister
    {
        public frmExpiredLicence()
        {
            Text = "Licence";
            lblMessage.Text = "Your licence is not valid. Please enter a valid subscription key, or contact us at support@vendor.example.";
        }

        protected override void btnRegister_Click(object sender, EventArgs e)
        {
            if (!Register())
                return;
            Hide();
            using (var main = new frmMain())
            {
                main.ShowDialog();
            }
            Close();
        }
    }
}
