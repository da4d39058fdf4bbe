using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Shows the runtime command of a project or package for copying, with the parameter values it
    /// will use, and runs it on request.
    /// </summary>
    public partial class frmCommand : frmOutput
    {
        public frmCommand(string command, int projectId, string environmentName)
        {
            InitializeCommand();
            txtCommand.Text = command;
            dgParameters.DataSource = frmRunConfirmationForm.GetRunParameters(projectId, environmentName);
            txtOutput.Text = "";
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(txtCommand.Text);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            string command = txtCommand.Text;
            RunInBackground(() => new PackageController().RunCommand(command));
        }
    }
}
