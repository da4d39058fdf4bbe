/*
 * Main window logic for managing projects and running them. A side menu picks one of five
 * categories, and two list boxes show that category's items: those in the selected project on the
 * left and those that can be added on the right. The arrow images move selected names between the
 * lists through ProjectController.Move. Nearly every handler branches on the exact text in
 * _subMenuClickedItem and reads _projectID, _serverName and _databaseName. LoadData and
 * GetProjectData are the shared refresh paths, called after each modal dialog closes so the lists
 * are reread. Runs build a command line from the project, environment and selected package names,
 * then show it, pass it to a scheduling form, or start the configured runtime executable on a
 * worker task and append its output to txtProgress.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public partial class frmMain : Form
    {
        #region Private fields

        /// <summary>
        /// Category chosen in the side menu. It holds one of the exact strings "OleDb Connection",
        /// "SMTP Connection", "Parameters", "Packages" or "Environment", compared by value
        /// throughout. It stays null until LoadData first runs and sets "Packages". Any other value
        /// makes GetProjectData, the move helpers and RightClickShowDependencies do nothing.
        /// </summary>
        private string _subMenuClickedItem = null;
        /// <summary>
        /// Id of the project picked in cbProjects; 0 means none. LoadDropDownValues sets it to the
        /// first project while it is still 0, and cbProjects_SelectionChangeCommitted resets it
        /// from the chosen value. Nearly every dialog and controller call here receives it.
        /// </summary>
        private int _projectID = 0;
        /// <summary>
        /// Server and database names taken from the ELTSnapConnection connection string by
        /// LoadData. They feed the package models, the run and schedule command lines and
        /// RunProject, and they stay null until LoadData gets past its parse.
        /// </summary>
        private string _serverName, _databaseName;
        /// <summary>
        /// Set only when the user commits a new template group. btnRun_Click saves that group
        /// through ProjectController.UpdateTemplateGroup once, then clears the flag so later runs
        /// skip the save.
        /// </summary>
        private bool _isTemplateGroupChanged = false;
        /// <summary>
        /// Records which list box was right-clicked last: true for the project list, false for the
        /// available list. RightClickShowDependencies uses it to decide whose selection to report.
        /// </summary>
        private bool _isProjectDataRightClicked = false;
        /// <summary>
        /// The field initialiser runs before the constructor body.
        /// ConfigurationManager.ConnectionStrings returns null for a name it does not hold, so an
        /// absent ELTSnapConnection entry makes ToString throw while the form is being created.
        /// </summary>
        string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();
        #endregion

        #region Initialization

        public frmMain()
        {
            // The controls must exist before LoadData binds lists, sets the Packages highlight and
            // fills the footer text box, so these two calls cannot swap places.
            InitializeComponent();
            LoadData();
           
        }

        private void menuItemShowPreview_Click(object sender, EventArgs e)
        {
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so each
            // dialog in this class is wrapped in using to release it.
            using (var frm = new frmDgProject())
            {
                frm.ShowDialog();
                // Rebinds cbProjects as soon as the project dialog closes so added, renamed or
                // removed projects appear. LoadData then reselects _projectID, or the first
                // project when the id is 0.
                ProjectController projectController = new ProjectController();
                this.cbProjects.DataSource = projectController.GetAllProjects().Tables[0];
                this.cbProjects.DisplayMember = "project_name";
                this.cbProjects.ValueMember = "project_id";
                LoadData();
            }
        }

        private void projectDependenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the project rules dialog for the current project with true as the second
            // argument; nothing is reloaded afterwards.
            using (var frm = new frmDgProjectRules(_projectID, true))
            {
                frm.ShowDialog();
            }
        }

        private void meniItemAddNewProject_Click(object sender, EventArgs e)
        {
            // A fresh ProjectModel makes the dialog an add. The lists are reloaded only when it
            // returns OK.
            using (var frm = new frmAddEditProject(new ProjectModel()))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }

        }

        private void meniItemPreviewOleDB_Click(object sender, EventArgs e)
        {
            // Each "Open ..." menu item passes true as the second argument, while the matching
            // branch of btnConfigure_Click passes false to the same dialog. Here LoadData runs
            // after close whatever the dialog result.
            using (var frmO = new frmDgOleDbConnection(_projectID, true))
            {
                frmO.ShowDialog();
                LoadData();
            }
        }

        private void meniItemAddOledbConnection_Click(object sender, EventArgs e)
        {
            ConnectionModel connection = new ConnectionModel();
            // The new connection is tied to the selected project in advance; with no project
            // selected, ProjectId is 0.
            connection.ProjectId = _projectID;
            using (var frm = new frmAddEditOleDbConnection(connection))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void SMTPConnectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (var frmO = new frmDgSmtpConnection(_projectID, true))
            {
                frmO.ShowDialog();
                LoadData();
            }
        }

        private void menuItemAddSmtp_Click(object sender, EventArgs e)
        {
            ConnectionModel connection = new ConnectionModel();
            // Same pattern as the data connection add: the project id is preset and the lists
            // reload whatever the dialog returned.
            connection.ProjectId = _projectID;
            using (var frm = new frmAddEditSmtpConnection(connection))
            {
                frm.ShowDialog();
                LoadData();
            }

        }

        private void menuItemParameter_Click(object sender, EventArgs e)
        {
            using (var frmP = new frmDgParameter(_projectID, true))
            {
                frmP.ShowDialog();
                LoadData();
            }
        }

        private void menuItemAddParameter_Click(object sender, EventArgs e)
        {
            ParameterModel parameters = new ParameterModel();
            parameters.ProjectId = _projectID;

            // Unlike the connection add handlers, this one reloads only when the dialog reports
            // OK.
            using (var frm = new frmAddEditParameter(parameters))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }

        }

        private void packageConfigDataFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The new package is seeded with the current project id, the texts shown in the
            // project and environment boxes, and the server and database parsed by LoadData. An
            // empty environment box passes an empty environment name. The three handlers that
            // follow fill their models the same way.
            PackageModel package = new PackageModel();
            package.ProjectID = _projectID;
            package.ProjectName = this.cbProjects.Text;
            package.EnvironmentName = this.cbEnvironments.Text;
            package.ServerName = _serverName;
            package.DatabaseName = _databaseName;

            using (var frm = new frmPackageDataFlow(package))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void executeSQLPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Execute SQL packages use their own model type, whose project id property is
            // ProjectId rather than ProjectID.
            ExecuteSQLPackageModel package = new ExecuteSQLPackageModel();
            package.ProjectId = _projectID;
            package.ProjectName = this.cbProjects.Text;
            package.EnvironmentName = this.cbEnvironments.Text;
            package.ServerName = _serverName;
            package.DatabaseName = _databaseName;
            using (var frm = new frmPackageExecuteSQL(package))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void addForeachDataFlowToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void addForeachExecuteSQLPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PackageModel package = new PackageModel();
            package.ProjectID = _projectID;
            package.ProjectName = this.cbProjects.Text;
            package.EnvironmentName = this.cbEnvironments.Text;
            package.ServerName = _serverName;
            package.DatabaseName = _databaseName;

            using (var frm = new frmPackageForeachExecuteSQL(package))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void executeProcessPackageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PackageModel package = new PackageModel();
            package.ProjectID = _projectID;
            package.ProjectName = this.cbProjects.Text;
            package.EnvironmentName = this.cbEnvironments.Text;
            package.ServerName = _serverName;
            package.DatabaseName = _databaseName;

            using (var frm = new frmPackageExecuteProcess(package))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void menuItemEnvironment_Click(object sender, EventArgs e)
        {
            // The environments dialog receives a model that carries only the project id.
            EnvironmentModel environment = new EnvironmentModel();
            environment.ProjectId = _projectID;
            using (var frm = new frmDgEnvironments(environment, true))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void menuItemAddEnvironment_Click(object sender, EventArgs e)
        {
            EnvironmentModel environment = new EnvironmentModel();
            environment.ProjectId = _projectID;
            using (var frm = new frmAddEnvironment(environment))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void menuItemEnvironmentParameter_Click(object sender, EventArgs e)
        {
            using (var frm = new frmDgEnvironmentParameter(_projectID, true))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void menuItemAddEnvironmentParameter_Click(object sender, EventArgs e)
        {
            // The model passed here has no project id set, unlike menuItemAddEnvironment_Click,
            // which sets ProjectId first.
            using (var frm = new frmAddEditEnvironmentParameter(new EnvironmentModel()))
            {
                frm.ShowDialog();
                LoadData();
            }
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Rereads the connection string from configuration instead of the _connectionString
            // field, and hands this form to the metadata form as well.
            var connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

            using (Form frm = new SnapMart.frmSnapMart(connectionString, this))
            {
                frm.ShowDialog();
            }
        }

        private void registerProductToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmRegister frm = new frmRegister())
            {
                frm.ShowDialog();
            }
            // LoadData runs after the dialog has been disposed and refreshes the lists and the
            // footer connection text.
            LoadData();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (frmAbout frm = new frmAbout())
            {
                frm.ShowDialog();
            }
            LoadData();
        }

        private void technicalSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes the contact page address to the shell, which opens it in the default handler;
            // the form's state is left unchanged.
            Process.Start("https://www.vendor.example/contact-us/");
        }
        #endregion

        #region Submenu-Click
        private void oleDbConnections_Click(object sender, EventArgs e)
        {
            // Each side-menu Click stores its category and then rebinds both lists through
            // GetProjectData. The matching MouseDown handler below has already set the highlight,
            // because mouse-down is raised before click.
            _subMenuClickedItem = "OleDb Connection";
            GetProjectData();
        }

        private void SMTPConnections_Click(object sender, EventArgs e)
        {
            _subMenuClickedItem = "SMTP Connection";
            GetProjectData();
        }

        private void parameters_Click(object sender, EventArgs e)
        {
            _subMenuClickedItem = "Parameters";
            GetProjectData();
        }

        private void packages_Click(object sender, EventArgs e)
        {
            _subMenuClickedItem = "Packages";
            GetProjectData();
        }

        private void environments_Click(object sender, EventArgs e)
        {
            _subMenuClickedItem = "Environment";
            GetProjectData();

        }

        #endregion

        #region Mouse Click
        private void oleDbConnections_MouseDown(object sender, MouseEventArgs e)
        {
            // Highlights the pressed category and resets the other four to white. LoadData applies
            // the same highlight colour to Packages on first load, so the five MouseDown handlers
            // and that line must use the same colours.
            oleDbConnections.BackColor = Color.FromArgb(202, 219, 247);
            SMTPConnections.BackColor = Color.FromArgb(255, 255, 255);
            parameters.BackColor = Color.FromArgb(255, 255, 255);
            packages.BackColor = Color.FromArgb(255, 255, 255);
            environments.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void SMTPConnections_MouseDown(object sender, MouseEventArgs e)
        {
            SMTPConnections.BackColor = Color.FromArgb(202, 219, 247);
            oleDbConnections.BackColor = Color.FromArgb(255, 255, 255);
            parameters.BackColor = Color.FromArgb(255, 255, 255);
            packages.BackColor = Color.FromArgb(255, 255, 255);
            environments.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void parameters_MouseDown(object sender, MouseEventArgs e)
        {
            parameters.BackColor = Color.FromArgb(202, 219, 247);
            oleDbConnections.BackColor = Color.FromArgb(255, 255, 255);
            SMTPConnections.BackColor = Color.FromArgb(255, 255, 255);
            packages.BackColor = Color.FromArgb(255, 255, 255);
            environments.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void packages_MouseDown(object sender, MouseEventArgs e)
        {
            packages.BackColor = Color.FromArgb(202, 219, 247);
            oleDbConnections.BackColor = Color.FromArgb(255, 255, 255);
            SMTPConnections.BackColor = Color.FromArgb(255, 255, 255);
            parameters.BackColor = Color.FromArgb(255, 255, 255);
            environments.BackColor = Color.FromArgb(255, 255, 255);
        }

        private void environments_MouseDown(object sender, MouseEventArgs e)
        {
            environments.BackColor = Color.FromArgb(202, 219, 247);
            oleDbConnections.BackColor = Color.FromArgb(255, 255, 255);
            SMTPConnections.BackColor = Color.FromArgb(255, 255, 255);
            parameters.BackColor = Color.FromArgb(255, 255, 255);
            packages.BackColor = Color.FromArgb(255, 255, 255);

        }
        #endregion

        #region ListBox_MouseDown
        private void lbProjectData_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the right button is handled; left clicks keep the ListBox's normal selection
            // behaviour.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                txtProgress.Text = string.Empty;
                // Marks the project list as the source for a later Show Dependencies choice.
                _isProjectDataRightClicked = true;
                if (_subMenuClickedItem == "Packages")
                {
                    // IndexFromPoint returns ListBox.NoMatches for a click below the last item. In
                    // that case no menu opens and the selection is left as it was.
                    var index = lbProjectData.IndexFromPoint(e.Location);
                    if (index != System.Windows.Forms.ListBox.NoMatches)
                    {
                        // The item under the pointer is selected before the menu opens, so Edit,
                        // Delete, Run and Show Dependencies act on it and not on an earlier
                        // selection.
                        lbProjectData.SelectedIndex = index;
                        // Packages get the run, add, edit and delete menu; every other category
                        // offers only Show Dependencies.
                        this.cmsConfigureProjectPackage.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
                else
                {
                    var index = lbProjectData.IndexFromPoint(e.Location);
                    if (index != System.Windows.Forms.ListBox.NoMatches)
                    {
                        lbProjectData.SelectedIndex = index;
                        this.cmsShowDependencies.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
            }
        }

        private void lbAvailableData_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                txtProgress.Text = string.Empty;
                // Marks the available list as the source for a later Show Dependencies choice.
                _isProjectDataRightClicked = false;
                if (_subMenuClickedItem == "Packages")
                {
                    var index = lbAvailableData.IndexFromPoint(e.Location);
                    if (index != System.Windows.Forms.ListBox.NoMatches)
                    {
                        // Clearing the project list's selection keeps Run, Runtime Command and
                        // Schedule, which read lbProjectData.SelectedItems, from using an old
                        // project selection while the user works in the available list.
                        lbProjectData.ClearSelected();
                        lbAvailableData.SelectedIndex = index;
                        this.cmsConfigureAvailablePackage.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
                else
                {
                    var index = lbAvailableData.IndexFromPoint(e.Location);
                    if (index != System.Windows.Forms.ListBox.NoMatches)
                    {
                        lbProjectData.ClearSelected();
                        lbAvailableData.SelectedIndex = index;
                        this.cmsShowDependencies.Show(Cursor.Position.X, Cursor.Position.Y);
                    }
                }
            }
        }
        #endregion

        #region Button_Click

        private void btnEnvironemntParams_Click(object sender, EventArgs e)
        {
            // Opens the same environment parameter dialog as the menu item, but with false as the
            // second argument, then reloads.
            using (var frm = new frmDgEnvironmentParameter(_projectID, false))
            {
                frm.ShowDialog();
                LoadData();
            }

        }
        private void btnChangeConn_Click(object sender, EventArgs e)
        {
            // Reads the connection string by position. Segment 0 gives the server, 1 the database
            // and 2 the authentication, each taken as the text after the first '='. For
            // "a=S;b=D;c=A" this yields S, D and A. Fewer than three segments, or a segment
            // without '=', throws IndexOutOfRangeException.
            var currentConnection = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString().Split(';');
            var currentServer = currentConnection[0].Split('=')[1];
            var currentDB = currentConnection[1].Split('=')[1];
            var currentAuth = currentConnection[2].Split('=')[1];

            // The change dialog gets the parsed values, the full string and this form. LoadData
            // afterwards parses the string again, so the footer shows whatever is configured then.
            using (frmConnectionChange frm = new frmConnectionChange(currentServer, currentDB, currentAuth, ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString(), this))
            {
                frm.ShowDialog();
            }
            LoadData();
        }

        private void btnSequenceNumber_Click(object sender, EventArgs e)
        {
            // Only the project id is set on the model. GetProjectData afterwards rebinds both
            // lists so changes made in the dialog are reread.
            PackageModel package = new PackageModel();
            package.ProjectID = _projectID;
            using (var frm = new frmSequenceNumber(package))
            {
                frm.ShowDialog();
                GetProjectData();
            }
        }

        private void btnConfigure_Click(object sender, EventArgs e)
        {
            // Opens the editor grid for the current category with false as the second argument.
            // Packages has no branch here; GetProjectData hides this button for Packages, so the
            // message is reached only for an unset or unexpected category.
            if (_subMenuClickedItem == "OleDb Connection")
            {
                using (var frmO = new frmDgOleDbConnection(_projectID, false))
                {
                    frmO.ShowDialog();
                }
            }
            else if (_subMenuClickedItem == "SMTP Connection")
            {
                using (var frmS = new frmDgSmtpConnection(_projectID, false))
                {
                    frmS.ShowDialog();
                }
            }
            else if (_subMenuClickedItem == "Parameters")
            {
                using (var frmP = new frmDgParameter(_projectID, false))
                {
                    frmP.ShowDialog();
                }
            }
            else if (_subMenuClickedItem == "Environment")
            {
                EnvironmentModel environment = new EnvironmentModel();
                environment.ProjectId = _projectID;
                using (var frm = new frmDgEnvironments(environment, false))
                {
                    frm.ShowDialog();

                }
            }
            else
            {
                MessageBox.Show("Something went wrong. Please contact us at info@vendor.example for assistance.");
            }
            // Reloads after every branch, including after the message.
            LoadData();
        }

        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            var packages = string.Empty;
            // The package list is built only for the Packages category with a selection. For each
            // selected row, the name is the text after the first comma of column 2, trimmed; names
            // are joined with ';' and the final ';' is removed. Rows whose column 2 reads "1, A"
            // and "2, B" give "A;B". Run, Schedule and Deploy build the list the same way.
            if (this._subMenuClickedItem == "Packages" && lbProjectData.SelectedItems.Count > 0)
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    packages += selectedItem.Row.ItemArray[2].ToString().Split(',')[1].ToString().Trim() + ";";
                }
                if (!String.IsNullOrWhiteSpace(packages))
                {
                    packages = packages.Remove(packages.Length - 1, 1);
                }
            }
            // Takes the last backslash-separated segment of the RuntimeWorkingDirectory setting
            // and keeps the text before its first dot, so "C:\Tools\Runner.exe" gives "Runner". If
            // the setting is missing, Split is called on null and throws NullReferenceException.
            var processName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\')[ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length - 1].Split('.')[0];
            // A blank environment box leaves out the -environment switch. With Runner, S, D and P
            // and no environment, the text is: Runner -server "S" -database "D" -project "P".
            var cmd = String.IsNullOrWhiteSpace(cbEnvironments.Text) ? String.Format("{3} -server \"{0}\" -database \"{1}\" -project \"{2}\"", _serverName, _databaseName, cbProjects.Text, processName) :
                String.Format("{4} -server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"{3}\"", _serverName, _databaseName, cbProjects.Text, cbEnvironments.Text, processName);
            // The -packages switch is appended only when package names were collected, e.g.
            // -packages "A;B".
            if (!String.IsNullOrWhiteSpace(packages))
                cmd += String.Format(" -packages \"{0}\"", packages);
            // The dialog receives the command text together with the project id and environment
            // name.
            using (frmCommand frm = new frmCommand(cmd, _projectID, cbEnvironments.Text))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// async void so the window keeps handling messages while RunProject waits for the runtime
        /// process. Every path ends with an appended result or "Run Cancelled" in txtProgress.
        /// </summary>
        private async void btnRun_Click(object sender, EventArgs e)
        {
            // A template group must be chosen before anything else happens; the message returns
            // without saving or running.
            if(cbTemplateGroup.SelectedItem == null)
            {
                MessageBox.Show("Please select template group first!","Warning",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return;
            }

            // The template group is saved for the project and the environment text before any run,
            // and only if the user changed it since the last save.
            if (_isTemplateGroupChanged)
            {
                ProjectController projectController = new ProjectController();
                projectController.UpdateTemplateGroup(_projectID, cbEnvironments.Text, cbTemplateGroup.Text);
                _isTemplateGroupChanged = false;
            }

            txtProgress.Text = string.Empty;
            var packages = string.Empty;
            // Control texts are copied into locals on the UI thread because the lambdas given to
            // Task.Run execute on a pool thread, where WinForms controls must not be read.
            string projectName = this.cbProjects.Text;
            string templateGroup = this.cbTemplateGroup.Text;
            string environemnt = this.cbEnvironments.Text;
            // With the Packages category and a selection, the confirmation form is opened with
            // true and its result decides between three outcomes. Otherwise the form is opened
            // with false and only OK runs.
            if (_subMenuClickedItem == "Packages" && lbProjectData.SelectedItems.Count > 0)
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    packages += selectedItem.Row.ItemArray[2].ToString().Split(',')[1].ToString().Trim() + ";";
                }
                if (!String.IsNullOrWhiteSpace(packages))
                {
                    packages = packages.Remove(packages.Length - 1, 1);
                }


                using (var frm = new frmRunConfirmationForm("Please select run option!", _projectID, this.cbEnvironments.Text, true))
                {
                    var result = frm.ShowDialog();
                    // Yes first writes the chosen template group to the packages, then runs only
                    // the selected packages.
                    if (result == DialogResult.Yes)
                    {
                        PackageController packageController = new PackageController();
                        // The joined list is blank only if every selected name is blank. In that
                        // case the template group is written once for each package listed in
                        // lbProjectData; otherwise it is written in one call for the whole
                        // ';'-joined list.
                        if (string.IsNullOrWhiteSpace(packages))
                        {
                            foreach (DataRowView item in lbProjectData.Items)
                            {
                                packageController.UpdatePackageTemplateGroup(item.Row.ItemArray[2].ToString().Split(',')[1].ToString().Trim(), projectName, templateGroup);
                            }
                        }
                        else
                        {
                            packageController.UpdatePackageTemplateGroup(packages, projectName, templateGroup);
                        }

                        // The start notice is appended before the await so it appears while the
                        // process runs.
                        txtProgress.AppendText(string.Format(
                         "Processing project '{0}' has been started. \n" +
                         "This action may take some time, so please wait.\n\n", this.cbProjects.Text));

                        // await resumes on the UI thread, so the following AppendText touches the
                        // control from the thread that owns it.
                        var resultMessage = await System.Threading.Tasks.Task.Run(() =>
                        {
                            return RunProject(packages,
                               projectName,
                               environemnt);
                        });

                        txtProgress.AppendText(resultMessage);
                    }
                    else if (result == DialogResult.OK)
                    {
                        // OK runs the whole project: an empty package list is passed even though
                        // packages were selected, and template groups are not written.
                        txtProgress.AppendText(string.Format(
                     "Processing project '{0}' has been started. \n" +
                     "This action may take some time, so please wait.\n\n", this.cbProjects.Text));
                        var resultMessage = await System.Threading.Tasks.Task.Run(() =>
                        {
                            return RunProject(string.Empty,
                               projectName,
                               environemnt);
                        });

                        txtProgress.AppendText(resultMessage);
                    }
                    else
                    {
                        // Any other result clears both list selections and leaves only the cancel
                        // notice.
                        txtProgress.Text = "Run Cancelled";
                        lbProjectData.ClearSelected();
                        lbAvailableData.ClearSelected();
                    }
                }
            }
            else
            {
                // Outside Packages, or with nothing selected, packages is still empty, so a
                // confirmed run covers the whole project.
                using (var frm = new frmRunConfirmationForm("Are you sure you want to run the selected project?", _projectID, this.cbEnvironments.Text, false))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        txtProgress.AppendText(string.Format(
                       "Processing project '{0}' has been started. \n" +
                       "This action may take some time, so please wait.\n\n", this.cbProjects.Text));
                        var resultMessage = await System.Threading.Tasks.Task.Run(() =>
                        {
                            return RunProject(packages,
                               projectName,
                               environemnt);
                        });

                        txtProgress.AppendText(resultMessage);
                    }
                    else
                    {
                        txtProgress.Text = "Run Cancelled";
                        lbProjectData.ClearSelected();
                        lbAvailableData.ClearSelected();
                    }
                }

            }
        }

        private void btnDeploy_Click(object sender, EventArgs e)
        {
            RunSnapController snap = new RunSnapController();
            var packages = string.Empty;
            if (this._subMenuClickedItem == "Packages" && lbProjectData.SelectedItems.Count > 0)
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    packages += selectedItem.Row.ItemArray[2].ToString().Split(',')[1].ToString().Trim() + ";";
                }
                if (!String.IsNullOrWhiteSpace(packages))
                {
                    packages = packages.Remove(packages.Length - 1, 1);
                }
            }
            var scmd = String.Format("-server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"{3}\" -packages \"{4}\" -template \"{5}\"",
                _serverName, _databaseName, cbProjects.Text, cbEnvironments.Text, packages, cbTemplateGroup.Text);
            var connectionstring = ConfigurationManager.ConnectionStrings["RunSnapConnection"].ToString();
        }

        private void btnMoveLeft_Click(object sender, EventArgs e)
        {
            // The left arrow sits between the project list (left column) and the available list
            // (right column) and moves the selected available items into the project. Names are
            // collected first, each is then moved through ProjectController, and GetProjectData
            // rebinds once at the end.
            List<string> selectedList = new List<string>();
            AvailableToProjectData(selectedList);
            foreach (var item in selectedList)
            {
                MoveDataInProject(item);
            }
            GetProjectData();

        }

        private void btnMoveRight_Click(object sender, EventArgs e)
        {
            // Reverse of btnMoveLeft_Click: the selected project items become available again, and
            // both lists are rebound once after every move.
            List<string> selectedList = new List<string>();
            ProjectToAvailableData(selectedList);
            foreach (var item in selectedList)
            {
                MoveDataFromProject(item);
            }
            GetProjectData();

        }
        #endregion

        #region Combobox_Event

        private void cbProjects_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectedValue holds project_id. A null or non-numeric value leaves _projectID at 0
            // through TryParse, and the block below is then skipped, leaving the environments and
            // lists as they were.
            int.TryParse(this.cbProjects.SelectedValue != null ? this.cbProjects.SelectedValue.ToString() : string.Empty, out _projectID);


            if (_projectID != 0)
            {
                EnvironmentController environmentController = new EnvironmentController();                  
                DataSet environmentList = environmentController.GetEnvironmentsInProject(_projectID);

                if (environmentList != null && environmentList.Tables.Count > 0 && environmentList.Tables[0].Rows.Count > 0)
                {
                    // A blank row is inserted at index 0 only when the project has environments,
                    // which gives the user a choice with no environment.
                    DataRow row = environmentList.Tables[0].NewRow();
                    environmentList.Tables[0].Rows.InsertAt(row, 0);
                }

                // Only environment_name is shown and no ValueMember is set, so SelectedItem stays
                // the whole DataRowView. Assigning DataSource can raise SelectedIndexChanged, so
                // the lists may already be refreshed before the explicit GetProjectData below.
                this.cbEnvironments.DataSource = environmentList.Tables[0];
                this.cbEnvironments.DisplayMember = "environment_name";
                GetProjectData();
            }


        }

        private void CbEnvironments_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Column 0 is the environment name and column 1 its template group. The blank first
            // row has an empty name and, like a project without environments, leads straight to a
            // plain refresh.
            DataRowView selectedEnvironment = (DataRowView)cbEnvironments.SelectedItem;
            if (!string.IsNullOrWhiteSpace(selectedEnvironment?.Row.ItemArray[0].ToString()))
            {
                if (!String.IsNullOrWhiteSpace(selectedEnvironment.Row.ItemArray[1].ToString()))
                {
                    // Setting SelectedItem from code does not raise SelectionChangeCommitted, so
                    // showing an environment's stored template group does not mark it as changed.
                    // This branch does not refresh the lists.
                    cbTemplateGroup.SelectedItem = selectedEnvironment.Row.ItemArray[1].ToString();
                }
                else
                {
                    GetProjectData();
                }
            }
            else
            {
                GetProjectData();
            }
        }

        private void cbTemplateGroup_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for changes the user makes, never for
            // SelectedItem assignments in code.
            _isTemplateGroupChanged = true;
        }
        #endregion

        #region Form_Event
        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Closing this form ends the application's message loop, so any other open forms close
            // with it.
            Application.Exit();
        }

        private void lbProjectData_DoubleClick(object sender, EventArgs e)
        {
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                // More than one selection is refused. With none selected, the loop below does
                // nothing, so a double-click on empty space has no effect.
                if (lbProjectData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one connection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // Column order of a project data connection row: 0 name, 1 server, 2 database, 3
                // provider, 4 custom connect string, 5 expression.
                ConnectionModel connection = new ConnectionModel();
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    connection.ConnectionName = selectedItem.Row.ItemArray[0].ToString();
                    connection.ServerName = selectedItem.Row.ItemArray[1].ToString();
                    connection.DatabaseName = selectedItem.Row.ItemArray[2].ToString();
                    connection.Provider = selectedItem.Row.ItemArray[3].ToString();
                    connection.CustomConnectString = selectedItem.Row.ItemArray[4].ToString();
                    connection.ConnectionExpression = selectedItem.Row.ItemArray[5].ToString();
                    connection.ProjectId = _projectID;

                    using (var frm = new frmAddEditOleDbConnection(connection))
                    {
                        // Any result other than Cancel refreshes, whereas the SMTP and parameter
                        // branches refresh only on OK.
                        if (frm.ShowDialog() != DialogResult.Cancel)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                if (lbProjectData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one connection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ConnectionModel connection = new ConnectionModel();
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    // Column order of a project SMTP row: 0 name, 1 server, 2 expression, 3 user
                    // name, 4 password.
                    connection.ConnectionName = selectedItem.Row.ItemArray[0].ToString();
                    connection.ServerName = selectedItem.Row.ItemArray[1].ToString();
                    connection.ConnectionExpression = selectedItem.Row.ItemArray[2].ToString();
                    connection.SMTPUsername = selectedItem.Row.ItemArray[3].ToString();
                    connection.SMTPPassword = selectedItem.Row.ItemArray[4].ToString();
                    connection.ProjectId = _projectID;

                    using (var frm = new frmAddEditSmtpConnection(connection))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                if (lbProjectData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one parameter!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                ParameterModel parameters = new ParameterModel();
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    // Column order of a project parameter row: 0 name, 1 value, 2 reference, 3
                    // type, 4 key vault name, 5 sensitivity flag.
                    parameters.ParameterName = selectedItem.Row.ItemArray[0].ToString();
                    parameters.ParameterValue = selectedItem.Row.ItemArray[1].ToString();
                    parameters.ParameterReference = selectedItem.Row.ItemArray[2].ToString();
                    parameters.ParameterType = selectedItem.Row.ItemArray[3].ToString();
                    parameters.KeyVaultName = selectedItem.Row.ItemArray[4].ToString();

                    
                    // bool.TryParse accepts only "True" or "False" in any letter case; anything
                    // else, "1" for instance, leaves isSensitive false.
                    bool.TryParse(selectedItem.Row.ItemArray[5].ToString(),out var isSensitive);
                    parameters.IsSensitive = isSensitive;
                    parameters.ProjectId = _projectID;

                    using (var frm = new frmAddEditParameter(parameters))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                if (lbProjectData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    // The package name is the text after the first comma of column 2, so "4, Data
                    // Flow - Orders" gives "Data Flow - Orders". ShowSelectedPackage uses the
                    // name's prefix to pick the editor.
                    ShowSelectedPackage(selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Trim());
                }
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                if (lbProjectData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one environment!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                EnvironmentModel environment = new EnvironmentModel();
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {

                    environment.ProjectId = _projectID;
                    // Project environment rows hold the name in column 0 and the template group in
                    // column 1.
                    environment.EnvironmentName = selectedItem.Row.ItemArray[0].ToString();
                    environment.TemplateGroup = selectedItem.Row.ItemArray[1].ToString();
                    using (var frm = new frmAddEnvironment(environment))
                    {
                        if (frm.ShowDialog() != DialogResult.Cancel)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
        }

        private void lbAvailableData_DoubleClick(object sender, EventArgs e)
        {
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                if (lbAvailableData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one connection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // Available rows are used only for column 0, the name. Each branch looks the item
                // up by name and fills the model from row 0 of the first returned table, using the
                // same column positions as the project list.
                ConnectionController connectionController = new ConnectionController();
                ConnectionModel connection = new ConnectionModel();
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    connection.ConnectionName = selectedItem.Row.ItemArray[0].ToString();
                    var dsConnection = connectionController.GetSelectedOledbConnection(connection.ConnectionName);

                    connection.ServerName = dsConnection.Tables[0].Rows[0].ItemArray[1].ToString();
                    connection.DatabaseName = dsConnection.Tables[0].Rows[0].ItemArray[2].ToString();
                    connection.Provider = dsConnection.Tables[0].Rows[0].ItemArray[3].ToString();
                    connection.CustomConnectString = dsConnection.Tables[0].Rows[0].ItemArray[4].ToString();
                    connection.ConnectionExpression = dsConnection.Tables[0].Rows[0].ItemArray[5].ToString();
                    // ProjectId 0 opens the editor for an item that is not tied to the current
                    // project.
                    connection.ProjectId = 0;

                    using (var frm = new frmAddEditOleDbConnection(connection))
                    {
                        if (frm.ShowDialog() != DialogResult.Cancel)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                if (lbAvailableData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one connection!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ConnectionController connectionController = new ConnectionController();
                ConnectionModel connection = new ConnectionModel();
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    connection.ConnectionName = selectedItem.Row.ItemArray[0].ToString();
                    var dsConnection = connectionController.GetSelectedSmtpConnection(connection.ConnectionName);
                    connection.ServerName = dsConnection.Tables[0].Rows[0].ItemArray[1].ToString();
                    connection.ConnectionExpression = dsConnection.Tables[0].Rows[0].ItemArray[2].ToString();
                    connection.SMTPUsername = dsConnection.Tables[0].Rows[0].ItemArray[3].ToString();
                    connection.SMTPPassword = dsConnection.Tables[0].Rows[0].ItemArray[4].ToString();
                    // As with data connections, the SMTP entry is edited with project id 0, but
                    // the lists refresh only on OK.
                    connection.ProjectId = 0;

                    using (var frm = new frmAddEditSmtpConnection(connection))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                if (lbAvailableData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one parameter!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                ParameterController parameterController = new ParameterController();
                ParameterModel parameters = new ParameterModel();
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    parameters.ParameterName = selectedItem.Row.ItemArray[0].ToString();

                    var dsParam = parameterController.GetSelectedParameter(parameters.ParameterName);
                    
                    parameters.ParameterValue = dsParam.Tables[0].Rows[0].ItemArray[1].ToString();
                    parameters.ParameterReference = dsParam.Tables[0].Rows[0].ItemArray[2].ToString();
                    parameters.ParameterType = dsParam.Tables[0].Rows[0].ItemArray[3].ToString();
                    parameters.KeyVaultName = dsParam.Tables[0].Rows[0].ItemArray[4].ToString();
                    // Same sensitivity parsing as the project list: only "True" or "False" text
                    // gives a definite value, and anything else yields false.
                    var conv = bool.TryParse(dsParam.Tables[0].Rows[0].ItemArray[5].ToString(), out var isSensitive);
                    parameters.IsSensitive = isSensitive;
                    parameters.ProjectId = 0;
                    using (var frm = new frmAddEditParameter(parameters))
                    {
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            GetProjectData();
                        }
                    }

                }
            }
            // This starts a second if chain, but _subMenuClickedItem holds only one value, so at
            // most one branch runs across both chains.
            if (this._subMenuClickedItem == "Packages")
            {
                if (lbAvailableData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    // Available package rows hold the plain name in column 0. An empty type and
                    // project id 0 are passed, so the name's prefix alone picks the editor and the
                    // package opens without the current project.
                    ShowSelectedPackage(selectedItem.Row.ItemArray[0].ToString().Trim(), "", 0);
                }
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                if (lbAvailableData.SelectedItems.Count > 1)
                {
                    MessageBox.Show("Please select one environment!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                EnvironmentController environmentController = new EnvironmentController();
                EnvironmentModel environment = new EnvironmentModel();
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    environment.ProjectId = 0;
                    environment.EnvironmentName = selectedItem.Row.ItemArray[0].ToString();
                    DataSet dsEnvironment = environmentController.GetEnvironment(environment.EnvironmentName);
                    // The template group comes from column 1 of the environment looked up by name.
                    environment.TemplateGroup = dsEnvironment.Tables[0].Rows[0].ItemArray[1].ToString();

                    using (var frm = new frmAddEnvironment(environment))
                    {
                        if (frm.ShowDialog() != DialogResult.Cancel)
                        {
                            GetProjectData();
                        }
                    }
                }
            }
        }

        private void addToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // "Add" on the project package menu, and the same-looking item on the available menu,
            // both open frmPackages for the current project and then rebind the lists.
            using (frmPackages frmPackages = new frmPackages(this._projectID, this.cbProjects.Text, this.cbEnvironments.Text,
                _serverName, _databaseName))
            {
                frmPackages.ShowDialog();
            }
            GetProjectData();
        }

        private void editToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exactly one selected package is required; both zero and several are refused with the
            // same message.
            if (lbProjectData.SelectedItems.Count > 1 || lbProjectData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
            {
                ShowSelectedPackage(selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Trim());
            }
        }

        private void deleteToolStripMenuItem5_Click(object sender, EventArgs e)
        {
            if (lbProjectData.SelectedItems.Count > 1 || lbProjectData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            
            foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
            {
                // The name is the text after the first comma of column 2, and the type is the part
                // of that name before its first '-'. For "4, Data Flow - Orders" the name is "Data
                // Flow - Orders" and the type "Data Flow".
                var package = selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Trim();
                var packageType = selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Split('-')[0].Trim();
                PackageController packageController = new PackageController();
                var result = packageController.ShowPackageDependencies(selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Trim());
                // When the dependency lookup returns more than one row, the warning form asks for
                // confirmation; otherwise a plain Yes/No box does. In both cases the package is
                // deleted only on the positive answer, and the lists are then rebound.
                if (result.Tables[0].Rows.Count > 1)
                {
                    using (frmWarningConnection frmWarning = new frmWarningConnection("Are you sure you want to delete selected package?", selectedItem.Row.ItemArray[2].ToString().Split(',')[1].Trim(), ArgumentTypeEnum.Package, null))
                    {

                        if (frmWarning.ShowDialog() == DialogResult.OK)
                        {
                            packageController.DeletePackage(package, packageType);
                            GetProjectData();
                        }
                    }

                }
                else
                {
                    var deleteResult = MessageBox.Show("Are you sure you want to delete selected package?", "Message",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (deleteResult == DialogResult.Yes)
                    {
                        packageController.DeletePackage(package, packageType);
                        GetProjectData();
                    }
                }
            }
        }
        private void runToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // At least one package must be selected; several are allowed and run together.
            if (lbProjectData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select wanted package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            var packages = string.Empty;
            foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
            {
                // Here the column text is trimmed before the split as well as after, so leading
                // spaces in column 2 do not change the result.
                packages += selectedItem.Row.ItemArray[2].ToString().Trim().Split(',')[1].Trim() + ";";
            }
            if (!String.IsNullOrEmpty(packages))
            {
                packages = packages.Remove(packages.Length - 1, 1);
            }
            using (var frm = new frmRunConfirmationForm("Are you sure you want to run selected package?", _projectID, cbEnvironments.Text, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Confirmed runs go through frmRunPackage with the server, database, project
                    // and environment names and the ';'-joined list, not through RunProject.
                    using (frmRunPackage frmRunPackage = new frmRunPackage(_serverName, _databaseName, cbProjects.Text, cbEnvironments.Text, packages))
                    {
                        frmRunPackage.ShowDialog();
                    }
                    GetProjectData();
                }
                else
                {
                    txtProgress.Text = "Run Cancelled";
                    lbProjectData.ClearSelected();
                    lbAvailableData.ClearSelected();
                }
            }
        }

        private void showDependenciesToolStripConnParamsEnv_Click(object sender, EventArgs e)
        {
            // All three Show Dependencies items share one routine. Which list it reads depends on
            // _isProjectDataRightClicked, set in the MouseDown handlers.
            RightClickShowDependencies();
        }

        private void showDependenciesToolStripPackages_Click(object sender, EventArgs e)
        {
            RightClickShowDependencies();
        }

        private void showDependenciesToolStripAvailablePackages_Click(object sender, EventArgs e)
        {
            RightClickShowDependencies();
        }
        private void editToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            using (frmPackages frmPackages = new frmPackages(_projectID, this.cbProjects.Text, this.cbEnvironments.Text,
                _serverName, _databaseName))
            {
                frmPackages.ShowDialog();
            }
            GetProjectData();
        }

        private void editToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            // Same one-selection rule as the project list's Edit.
            if (lbAvailableData.SelectedItems.Count > 1 || lbAvailableData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
            {
                // No project id is passed, so ShowSelectedPackage opens the package under the
                // current project, unlike a double-click on the available list, which passes 0.
                ShowSelectedPackage(selectedItem.Row.ItemArray[0].ToString().Trim());
            }
        }

        private void deleteToolStripMenuItem6_Click(object sender, EventArgs e)
        {
            if (lbAvailableData.SelectedItems.Count > 1 || lbAvailableData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select one package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
            {
                // Available rows hold the plain name in column 0, and the type is the part before
                // its first '-'; "Data Flow - Orders" gives type "Data Flow". The confirmation
                // rule matches the project list's Delete.
                var package = selectedItem.Row.ItemArray[0].ToString().Trim();
                var packageType = selectedItem.Row.ItemArray[0].ToString().Split('-')[0].Trim();
                PackageController packageController = new PackageController();
                var result = packageController.ShowPackageDependencies(selectedItem.Row.ItemArray[0].ToString());
                if (result.Tables[0].Rows.Count > 1)
                {
                    using (frmWarningConnection frmWarning = new frmWarningConnection("Are you sure you want to delete selected package?", selectedItem.Row.ItemArray[0].ToString(), ArgumentTypeEnum.Package, null))
                    {

                        if (frmWarning.ShowDialog() == DialogResult.OK)
                        {
                            packageController.DeletePackage(package, packageType);
                            GetProjectData();
                        }
                    }

                }
                else
                {
                    var deleteResult = MessageBox.Show("Are you sure you want to delete selected package?", "Message",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    if (deleteResult == DialogResult.Yes)
                    {
                        packageController.DeletePackage(package, packageType);
                        GetProjectData();
                    }
                }
            }
        }

        private void addToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // This item reads "Run" on the available package menu and needs at least one selected
            // package.
            if (lbAvailableData.SelectedItems.Count < 1)
            {
                MessageBox.Show("Please select wanted package!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            var packages = string.Empty;
            foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
            {
                // Each selected package is moved into the current project before the confirmation
                // appears, so it stays in the project even if the run is cancelled. The ';'-joined
                // names are then built as for the project list.
                MoveDataInProject(selectedItem.Row.ItemArray[0].ToString().Trim());
                packages += selectedItem.Row.ItemArray[0].ToString().Trim() + ";";
            }
            if (!String.IsNullOrEmpty(packages))
            {
                packages = packages.Remove(packages.Length - 1, 1);
            }
            using (var frm = new frmRunConfirmationForm("Are you sure you want to run selected package?", _projectID, this.cbEnvironments.Text, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // A confirmed run uses frmRunPackage with the joined names, and the lists are
                    // then rebound to show the packages in the project.
                    using (frmRunPackage frmRunPackage = new frmRunPackage(_serverName, _databaseName, cbProjects.Text, cbEnvironments.Text, packages))
                    {
                        frmRunPackage.ShowDialog();
                    }
                    GetProjectData();
                }
                else
                {
                    txtProgress.Text = "Run Cancelled";
                    lbProjectData.ClearSelected();
                    lbAvailableData.ClearSelected();
                }
            }
        }

        #endregion

        #region Control_Event

        private void cbNotUsedInAnyProject_CheckedChanged(object sender, EventArgs e)
        {
            PackageController packageController = new PackageController();
            // Both branches apply the Packages layout to the header and buttons; only the
            // right-hand source differs. Checked shows packages not used in any project, and
            // unchecked shows GetAvailablePackages for the current project. The handler also runs
            // when GetProjectData switches Checked from false to true, whatever the category.
            if (this._subMenuClickedItem == "Packages" && cbNotUsedInAnyProject.Checked)
            {
                lblHeader.Text = "Packages";
                btnConfigure.Visible = false;
                btnSequenceNumber.Visible = true;
                cbNotUsedInAnyProject.Visible = true;
                btnEnvironemntParams.Visible = false;
                lbProjectData.DataSource = packageController.GetPackagesInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "package_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = packageController.GetPackagesNotUsedInAnyProject().Tables[0];
                lbAvailableData.DisplayMember = "package_name";
                lbAvailableData.SelectedIndex = -1;
            }
            else
            {
                lblHeader.Text = "Packages";
                btnConfigure.Visible = false;
                btnSequenceNumber.Visible = true;
                cbNotUsedInAnyProject.Visible = true;
                btnEnvironemntParams.Visible = false;

                lbProjectData.DataSource = packageController.GetPackagesInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "package_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = packageController.GetAvailablePackages(_projectID).Tables[0];
                lbAvailableData.DisplayMember = "package_name";
                lbAvailableData.SelectedIndex = -1;
            }
        }
        #endregion

        #region Method

        private void LoadData()
        {
            try
            {
                // On the first load no category has been chosen yet, so Packages becomes the
                // default and is highlighted like a pressed side-menu item.
                if (String.IsNullOrWhiteSpace(_subMenuClickedItem))
                {
                    _subMenuClickedItem = "Packages";
                    packages.BackColor = Color.FromArgb(202, 219, 247);
                }
                // Projects are bound before GetProjectData because LoadDropDownValues may set
                // _projectID, which GetProjectData reads.
                LoadDropDownValues();
                GetProjectData();
                lbProjectData.ClearSelected();
                lbAvailableData.ClearSelected();
                txtProgress.Text = string.Empty;
                // Same positional parse as btnChangeConn_Click: segments 0 and 1, each the text
                // after the first '='. It runs after the lists are bound, so a malformed string
                // leaves the lists loaded but skips the footer update and goes to the catch.
                var currentConnection = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString().Split(';');
                _serverName = currentConnection[0].Split('=')[1];
                _databaseName = currentConnection[1].Split('=')[1];
                // For server S and database D the footer reads "Server Name = S; Database Name =
                // D".
                txtConnectionString.Text = string.Format("Server Name = {0}; Database Name = {1}",
                    _serverName, _databaseName);
            }
            catch (Exception ex)
            {


                // Any failure while loading is logged through ErrorLogController and shown. The
                // form stays open with whatever was bound before the exception.
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void LoadDropDownValues()
        {
            ProjectController projectController = new ProjectController();
            DataSet projectData = projectController.GetAllProjects();
            this.cbProjects.DataSource = projectData.Tables[0];
            this.cbProjects.DisplayMember = "project_name";
            this.cbProjects.ValueMember = "project_id";
            // A non-zero id keeps the previous project selected after rebinding. Otherwise the
            // first row is chosen and its project_id read back; the (int) cast requires that
            // column to hold int values. With no projects, _projectID stays 0.
            if(this._projectID != 0)
            {
                this.cbProjects.SelectedValue = this._projectID;
            }
            else
            {
                if(this.cbProjects.Items.Count > 0)
                {
                    // Selecting from code does not raise SelectionChangeCommitted, so the
                    // environment box is not reloaded by this call.
                    cbProjects.SelectedIndex = 0;
                    this._projectID = (int)cbProjects.SelectedValue;
                }
            }
        }

        /// <summary>
        /// Called on a pool thread by btnRun_Click. It starts the executable named by the
        /// RuntimeWorkingDirectory setting, reads its standard output until the stream closes, and
        /// returns that text. Standard error is spliced in when the "Project:" marker appears. On
        /// any exception it returns the exception message instead.
        /// </summary>
        private string RunProject(string packages, string projectName, string environment)
        {
            string output = string.Empty;
            try
            {

                var directory = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');
                // The working directory is the setting with the text of its last segment removed,
                // so "C:\Tools\Runner.exe" becomes "C:\Tools\".
                var wDirectory = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Replace(directory[directory.Length - 1], "");
                // Puts a backslash before each double quote so a value cannot close its quoted
                // argument early; He said "hi" becomes He said \"hi\", and null becomes an empty
                // string.
                Func<string, string> escape = value => (value ?? string.Empty).Replace("\"", "\\\"");

                // Start the child process.
                using (var p = new Process())
                {
                    var info = new ProcessStartInfo(); // info contains parameters 
                    info.FileName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"]; // we start this process
                    // Every switch is always present, even when empty. For server S, database D,
                    // project P, no environment and packages "A;B" the arguments read: -server "S"
                    // -database "D" -project "P" -environment "" -packages "A;B".
                    info.Arguments = String.Format("-server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"{3}\" -packages \"{4}\"",
                        escape(_serverName), escape(_databaseName), escape(projectName), escape(environment), escape(packages));
                    // Redirecting standard output and standard error requires UseShellExecute to
                    // be false.
                    info.UseShellExecute = false;
                    info.RedirectStandardOutput = true;
                    info.RedirectStandardError = true;
                    info.CreateNoWindow = true;
                    info.ErrorDialog = true;
                    info.WorkingDirectory = wDirectory;

                    p.StartInfo = info;
                    p.Start();
                    // Standard error is read alongside standard output, so a tool that fills one pipe
                    // while the other is still open cannot block.
                    var errText = p.StandardError.ReadToEndAsync();

                    // ReadToEnd blocks until the process closes its standard output, which is why
                    // this method must not run on the UI thread.
                    output = p.StandardOutput.ReadToEnd();

                    // Text before the first "Project:" marker is kept as the head. The tool's standard
                    // error is placed between that head and the rest from "Project:" onward. With no
                    // marker, standard error is left out and only standard output is returned.
                    if (output.Contains("Project:"))
                    {
                        // With output "x\nProject: y" and standard error "E", the result is "x\n"
                        // + "E" + "Project: y".
                        var res = output.Substring(0, output.IndexOf("Project:"));
                        var err = errText.Result + output.Substring(output.IndexOf("Project:"));
                        output = res + err;
                    }
                }
            }
            catch(Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                // Adds a period only when the message lacks one before appending the contact text.
                // The same punctuated message is returned for the progress box, so "Access denied"
                // comes back as "Access denied.".
                MessageBox.Show(ex.Message.EndsWith(".")? ex.Message+ " Please contact us at info@vendor.example for assistance.": ex.Message + ". Please contact us at info@vendor.example for assistance.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                output = ex.Message.EndsWith(".") ? ex.Message : ex.Message + ".";
            }


            return output;
        }

        private void GetProjectData()
        {
            ConnectionController connectionController = new ConnectionController();
            ParameterController parameterController = new ParameterController();
            EnvironmentController environmentController = new EnvironmentController();
            PackageController packageController = new PackageController();
            ProjectController projectController = new ProjectController();
            // This assignment comes before the category branch below. If it switches the box from
            // false to true, cbNotUsedInAnyProject_CheckedChanged loads package lists first, and
            // the branch then replaces them, so the lists and buttons end up matching
            // _subMenuClickedItem.
            cbNotUsedInAnyProject.Checked = true;

            // The project's stored template group is shown in cbTemplateGroup; "as string" turns a
            // database null into null. This does not mark the group as changed.
            DataSet ds = projectController.GetSelectedProject(this._projectID);

            if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                cbTemplateGroup.SelectedItem = ds.Tables[0].Rows[0]["build_template_group"] as string;
            }

            // Each branch sets the header, shows only the buttons that apply to the category, and
            // binds both lists with their display column. SelectedIndex -1 leaves nothing
            // preselected after a rebind.
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                lblHeader.Text = "Data Connection";
                btnConfigure.Visible = true;
                btnSequenceNumber.Visible = false;
                cbNotUsedInAnyProject.Visible = false;
                btnEnvironemntParams.Visible = false;

                lbProjectData.DataSource = connectionController.GetOledbConnectionsInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "connection_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = connectionController.GetAvailableOledbConnections(_projectID).Tables[0];
                lbAvailableData.DisplayMember = "connection_name";
                lbAvailableData.SelectedIndex = -1;
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                lblHeader.Text = "SMTP Connection";
                btnConfigure.Visible = true;
                btnSequenceNumber.Visible = false;
                cbNotUsedInAnyProject.Visible = false;
                btnEnvironemntParams.Visible = false;

                lbProjectData.DataSource = connectionController.GetSMTPConnectionsInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "connection_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = connectionController.GetAvailableSMTPConnections(_projectID).Tables[0];
                lbAvailableData.DisplayMember = "connection_name";
                lbAvailableData.SelectedIndex = -1;
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                lblHeader.Text = "Parameters";
                btnConfigure.Visible = true;
                btnSequenceNumber.Visible = false;
                cbNotUsedInAnyProject.Visible = false;
                btnEnvironemntParams.Visible = false;

                lbProjectData.DataSource = parameterController.GetParametersInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "parameter_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = parameterController.GetAvailableParameters(_projectID).Tables[0];
                lbAvailableData.DisplayMember = "parameter_name";
                lbAvailableData.SelectedIndex = -1;
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                lblHeader.Text = "Packages";
                btnConfigure.Visible = false;
                btnSequenceNumber.Visible = true;
                cbNotUsedInAnyProject.Visible = true;
                btnEnvironemntParams.Visible = false;

                lbProjectData.DataSource = packageController.GetPackagesInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "package_name";
                lbProjectData.SelectedIndex = -1;

                // For Packages the right-hand list shows packages not used in any project, which
                // matches the checkbox that was just set to checked.
                lbAvailableData.DataSource = packageController.GetPackagesNotUsedInAnyProject().Tables[0];
                lbAvailableData.DisplayMember = "package_name";
                lbAvailableData.SelectedIndex = -1;
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                lblHeader.Text = "Environment";
                btnConfigure.Visible = true;
                btnSequenceNumber.Visible = false;
                cbNotUsedInAnyProject.Visible = false;
                // Environment is the only category that shows the environment parameters button.
                btnEnvironemntParams.Visible = true;

                lbProjectData.DataSource = environmentController.GetEnvironmentsInProject(this._projectID).Tables[0];
                lbProjectData.DisplayMember = "environment_name";
                lbProjectData.SelectedIndex = -1;

                lbAvailableData.DataSource = environmentController.GetAvailableEnvironments(_projectID).Tables[0];
                lbAvailableData.DisplayMember = "environment_name";
                lbAvailableData.SelectedIndex = -1;
            }
        }

        private void AvailableToProjectData(List<string> selectedList)
        {
            // Every category takes the name from column 0 of the available rows, so the collected
            // names can be passed straight to MoveDataInProject.
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                foreach (DataRowView selectedItem in lbAvailableData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
        }

        private void ProjectToAvailableData(List<string> selectedList)
        {
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    // Project package rows carry the name after the first comma of column 2. It is
                    // not trimmed here, so the leading space remains until MoveDataFromProject
                    // trims it.
                    selectedList.Add(selectedItem.Row.ItemArray[2].ToString().Split(',')[1].ToString());
                }
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    selectedList.Add(selectedItem.Row.ItemArray[0].ToString());
                }
            }
        }

        private void MoveDataInProject(string item)
        {
            ProjectController projectController = new ProjectController();
            // Maps the category text to an ArgumentTypeEnum value and moves the named item into
            // the current project. An unknown category moves nothing.
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.OleDb, ArgumentDirectionEnum.In_Project, item);
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.SMTP, ArgumentDirectionEnum.In_Project, item);
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Parameter, ArgumentDirectionEnum.In_Project, item);
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Package, ArgumentDirectionEnum.In_Project, item);
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Environemnt, ArgumentDirectionEnum.In_Project, item);
            }
        }

        private void MoveDataFromProject(string item)
        {
            // Reverse of MoveDataInProject: the item is returned to the available side. Only
            // package names are trimmed, matching how ProjectToAvailableData collects them.
            ProjectController projectController = new ProjectController();
            if (this._subMenuClickedItem == "OleDb Connection")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.OleDb, ArgumentDirectionEnum.Available, item);
            }
            else if (this._subMenuClickedItem == "SMTP Connection")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.SMTP, ArgumentDirectionEnum.Available, item);
            }
            else if (this._subMenuClickedItem == "Parameters")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Parameter, ArgumentDirectionEnum.Available, item);
            }
            else if (this._subMenuClickedItem == "Packages")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Package, ArgumentDirectionEnum.Available, item.Trim());
            }
            else if (this._subMenuClickedItem == "Environment")
            {
                projectController.Move(this._projectID, ArgumentTypeEnum.Environemnt, ArgumentDirectionEnum.Available, item);
            }
        }

        private void ShowSelectedPackage(string selectedPackage, string type="", int projectId = -1)
        {
            // -1 means no project id was given, so the current project is used; callers pass 0
            // explicitly to open a package outside any project.
            if (projectId == -1)
            {
                projectId = _projectID;
            }
            // The editor is chosen by the name's prefix or by the type argument. "Data Flow -
            // Orders" opens the data flow editor, and "Foreach Execute SQL - Load" matches only
            // its own branch, because it does not start with "Execute SQL". A name matching no
            // branch opens nothing.
            if (selectedPackage.StartsWith("Data Flow") || type == "Data Flow")
            {
                using (var frm = new frmPackageDataFlow(new PackageModel()
                {
                    ProjectID = projectId,
                    PackageName = selectedPackage,
                    ProjectName = cbProjects.Text,
                    EnvironmentName = cbEnvironments.Text,
                    ServerName = _serverName,
                    DatabaseName = _databaseName
                }))
                {
                    frm.ShowDialog();
                    // Each editor receives the same project, environment, server and database
                    // context, and GetProjectData rebinds the lists when it closes.
                    GetProjectData();
                }
            }
            else if (selectedPackage.StartsWith("Execute SQL") || type == "Execute SQL")
            {
                using (var frm = new frmPackageExecuteSQL(new ExecuteSQLPackageModel()
                {
                    ProjectId = projectId,
                    PackageName = selectedPackage,
                    ProjectName = cbProjects.Text,
                    EnvironmentName = cbEnvironments.Text,
                    ServerName = _serverName,
                    DatabaseName = _databaseName
                }))
                {
                    frm.ShowDialog();
                    GetProjectData();
                }
            }
            else if (selectedPackage.StartsWith("Execute Process") || type.Contains("Execute Process"))
            {
                using (var frm = new frmPackageExecuteProcess(new PackageModel()
                {
                    ProjectID = projectId,
                    PackageName = selectedPackage,
                    ProjectName = cbProjects.Text,
                    EnvironmentName = cbEnvironments.Text,
                    ServerName = _serverName,
                    DatabaseName = _databaseName
                }))
                {
                    frm.ShowDialog();
                    GetProjectData();
                }
            }
            else if (selectedPackage.StartsWith("Foreach Data Flow") || type.Contains("Foreach Data Flow"))
            {
                using (var frm = new frmPackageForeachDataFlow(new PackageModel()
                {
                    ProjectID = projectId,
                    PackageName = selectedPackage,
                    ProjectName = cbProjects.Text,
                    EnvironmentName = cbEnvironments.Text,
                    ServerName = _serverName,
                    DatabaseName = _databaseName
                }))
                {
                    frm.ShowDialog();
                    GetProjectData();
                }
            }
            else if (selectedPackage.StartsWith("Foreach Execute SQL") || type.Contains("Foreach Execute SQL"))
            {
                using (var frm = new frmPackageForeachExecuteSQL(new PackageModel()
                {
                    ProjectID = projectId,
                    PackageName = selectedPackage,
                    ProjectName = cbProjects.Text,
                    EnvironmentName = cbEnvironments.Text,
                    ServerName = _serverName,
                    DatabaseName = _databaseName
                }))
                {
                    frm.ShowDialog();
                    GetProjectData();
                }
            }

        }

        private void btnRunSnap_Click(object sender, EventArgs e)
        {
            var packages = string.Empty;
            // The package list is built as in btnRuntimeCommand_Click and is empty unless Packages
            // is the category and something is selected.
            if (this._subMenuClickedItem == "Packages" && lbProjectData.SelectedItems.Count > 0)
            {
                foreach (DataRowView selectedItem in lbProjectData.SelectedItems)
                {
                    packages += selectedItem.Row.ItemArray[2].ToString().Split(',')[1].ToString().Trim() + ";";
                }
                if (!String.IsNullOrWhiteSpace(packages))
                {
                    packages = packages.Remove(packages.Length - 1, 1);
                }
            }
            // The schedule form gets the full argument text, including the template group, plus
            // the project, server and database names and this form. For S, D, P, environment E,
            // packages "A;B" and template T the text reads: -server "S" -database "D" -project "P"
            // -environment "E" -packages "A;B" -template "T".
            using (var frm = new frmScheduleMain(String.Format("-server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"{3}\" -packages \"{4}\" -template \"{5}\"",
                _serverName, _databaseName, cbProjects.Text, cbEnvironments.Text, packages, cbTemplateGroup.Text),cbProjects.Text, _serverName, _databaseName, this))
            {
                frm.ShowDialog();
            }
        }

        private void RightClickShowDependencies()
        {
            // Opens a dependency form titled "Show Dependencies for 'name'" for the selected item,
            // passing the name, the matching ArgumentTypeEnum and the category text. An unknown
            // category shows nothing.
            switch (_subMenuClickedItem)
            {
                case "OleDb Connection":
                    // The item shown is the selected one of the list that was right-clicked last.
                    if (_isProjectDataRightClicked)
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbProjectData.GetItemText(lbProjectData.SelectedItem)),
                            this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem), ArgumentTypeEnum.OleDb,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbAvailableData.GetItemText(lbAvailableData.SelectedItem)),
                            this.lbAvailableData.GetItemText(this.lbAvailableData.SelectedItem), ArgumentTypeEnum.OleDb,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }

                    break;
                case "SMTP Connection":
                    if (_isProjectDataRightClicked)
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbProjectData.GetItemText(lbProjectData.SelectedItem)),
                            this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem), ArgumentTypeEnum.SMTP,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbAvailableData.GetItemText(lbAvailableData.SelectedItem)), this.lbAvailableData.GetItemText(this.lbAvailableData.SelectedItem), ArgumentTypeEnum.SMTP,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }

                    break;
                case "Parameters":
                    if (_isProjectDataRightClicked)
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbProjectData.GetItemText(lbProjectData.SelectedItem)),
                            this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem), ArgumentTypeEnum.Parameter, this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbAvailableData.GetItemText(lbAvailableData.SelectedItem)),
                            this.lbAvailableData.GetItemText(this.lbAvailableData.SelectedItem), ArgumentTypeEnum.Parameter,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    break;
                case "Packages":
                    if (_isProjectDataRightClicked)
                    {
                        // A project package's display text contains a comma, and the trimmed part
                        // after it is the package name used in both the title and the lookup.
                        // Available packages show the plain name and are passed unchanged.
                        using (var frm = new frmWarningConnection(string.Format("Show Dependencies for '{0}'",
                            this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem).Trim().Split(',')[1].Trim()),
                            this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem).Trim().Split(',')[1].Trim(),
                            ArgumentTypeEnum.Package,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbAvailableData.GetItemText(lbAvailableData.SelectedItem)),
                            this.lbAvailableData.GetItemText(this.lbAvailableData.SelectedItem), ArgumentTypeEnum.Package,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    break;
                case "Environment":
                    if (_isProjectDataRightClicked)
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbProjectData.GetItemText(lbProjectData.SelectedItem)), this.lbProjectData.GetItemText(this.lbProjectData.SelectedItem), ArgumentTypeEnum.Environemnt,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }
                    else
                    {
                        using (var frm = new frmWarningConnection(String.Format("Show Dependencies for '{0}'", lbAvailableData.GetItemText(lbAvailableData.SelectedItem)), this.lbAvailableData.GetItemText(this.lbAvailableData.SelectedItem), ArgumentTypeEnum.Environemnt,
                            this._subMenuClickedItem))
                        {
                            frm.ShowDialog();
                        }
                    }

                    break;
            }
        }
        #endregion
    }
}
