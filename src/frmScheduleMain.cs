using System;
using System.Configuration;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Schedules a project run in one of three ways: a Windows scheduled task, a SQL Server Agent
    /// job, or a job in the runtime program's own job table (RunSnapConnection).
    /// </summary>
    public partial class frmScheduleMain : Form
    {
        string _runArguments, _projectName, _serverName, _databaseName;

        public frmScheduleMain(string runArguments, string projectName, string serverName, string databaseName, Form owner)
        {
            InitializeComponent();
            Owner = owner;
            _runArguments = runArguments;
            _projectName = projectName;
            _serverName = serverName;
            _databaseName = databaseName;
            txtJobName.Text = projectName;
            txtArguments.Text = runArguments;
        }

        private void btnWindowsTask_Click(object sender, EventArgs e)
        {
            new RunSnapController().CreateRunSnapJob(ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString(), txtJobName.Text, _runArguments, _serverName);
        }

        private void btnAgentJob_Click(object sender, EventArgs e)
        {
            new RunSnapController().CreateSQLAgentJob(ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString(), _projectName, _databaseName, _serverName);
        }

        private void btnRuntimeJob_Click(object sender, EventArgs e)
        {
            int jobId = new RunSnapController().CreateRunSnapJobWithoutWinTask(ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString(), txtJobName.Text, _runArguments, _serverName);
            toolStripStatusLabel.Text = jobId > 0 ? string.Format("The run is a step of job {0}.", jobId) : "The job could not be saved.";
        }

        private void txtJobName_TextChanged(object sender, EventArgs e)
        {
            btnWindowsTask.Enabled = btnRuntimeJob.Enabled = !string.IsNullOrWhiteSpace(txtJobName.Text);
        }
    }
}
