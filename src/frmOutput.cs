using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// What the windows that run the runtime program share: the work runs off the window's thread
    /// (as frmMain.btnRun_Click runs RunProject) and its output is shown when it ends.
    /// </summary>
    public partial class frmOutput : Form
    {
        public frmOutput()
        {
            InitializeComponent();
        }

        protected async void RunInBackground(Func<string> work)
        {
            txtOutput.Text = "Running...";
            string output = await System.Threading.Tasks.Task.Run(work);
            if (!IsDisposed)
                txtOutput.Text = output.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
