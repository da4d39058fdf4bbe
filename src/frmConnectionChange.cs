using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DatabaseWrapper;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Changes the metadata connection: server, database and authentication, kept as the first
    /// three pairs of the connection string, in that order, since the program reads them by
    /// position. The new connection is tested (the project query the program starts with, and the
    /// error log table, created where missing) before it is saved in the program's configuration.
    /// Opened by the program at start (no main window yet), it goes on to the main window.
    /// </summary>
    public partial class frmConnectionChange : Form
    {
        string _connectionString;
        frmMain _mainForm;

        public frmConnectionChange(string serverName, string databaseName, string authentication, string connectionString, frmMain mainForm)
        {
            InitializeComponent();
            _connectionString = connectionString;
            _mainForm = mainForm;
            txtServerName.Text = serverName;
            txtDatabaseName.Text = databaseName;
            txtAuthentication.Text = authentication;
            lblAuthentication.Text = connectionString.Split(';')[2].Split('=')[0];
        }

        /// <summary>The connection string with the first three values replaced and the rest kept.</summary>
        private string NewConnectionString()
        {
            var pairs = _connectionString.Split(';');
            var values = new[] { txtServerName.Text, txtDatabaseName.Text, txtAuthentication.Text };
            for (int i = 0; i < 3; i++)
                pairs[i] = pairs[i].Split('=')[0] + "=" + values[i];
            return string.Join(";", pairs);
        }

        private bool TestConnection(string connectionString)
        {
            try
            {
                new SQLDatabaseWrapper(connectionString).ExecuteQuery("SELECT TOP 1 * FROM [elt].[project]");
                var errorLog = new ErrorLogController(connectionString);
                if (!errorLog.CheckIfAppliactionLogTableExistis())
                    errorLog.CreateErrorLogTable();
                toolStripStatusLabel.Text = "The connection works.";
                return true;
            }
            catch (Exception ex)
            {
                toolStripStatusLabel.Text = ex.Message;
                return false;
            }
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            TestConnection(NewConnectionString());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string connectionString = NewConnectionString();
            if (!TestConnection(connectionString))
                return;

            Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            config.ConnectionStrings.ConnectionStrings["ELTSnapConnection"].ConnectionString = connectionString;
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("connectionStrings");
            // Mono's RefreshSection leaves the copy it read first; dropping that copy makes it read
            // the file again. (.NET Framework has no such member, and nothing happens there.)
            var system = typeof(ConfigurationManager).GetProperty("ConfigurationSystem", BindingFlags.NonPublic | BindingFlags.Static)?.GetValue(null);
            system?.GetType().GetField("cfg", BindingFlags.NonPublic | BindingFlags.Instance)?.SetValue(system, null);

            if (_mainForm == null)
            {
                // Started in place of the main window: the program goes on with it.
                Hide();
                using (var main = new frmMain())
                {
                    main.ShowDialog();
                }
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
