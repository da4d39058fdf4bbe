/*
 * Edits one Execute SQL package: the user sets a qualifier, a source connection and a query, and
 * the form stores, runs, clones or deletes the package through the package controllers. Validation
 * runs through a shared ValidationController whose slots 0, 1 and 2 stand for the qualifier, the
 * connection and the query; ValidateInput turns those slots into the enabled state of the action
 * buttons. Most actions save the package before opening a child dialog, so the dialog reads the
 * stored version, and then reload the form from what it returns. DialogResult doubles as a close
 * switch: handlers set it to Ignore to keep the form open, and FormClosing cancels any close while
 * it holds Ignore.
 */
using ELTSnapDeveloper.Controller;
using System;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public partial class frmPackageExecuteSQL : Form
    {
        /// <summary>
        /// True while the package has not yet been stored; set from a null package name in the
        /// constructor and cleared after the first save through Evaluate Expression.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Name under which the package is currently stored; empty for a new package until the
        /// first SaveData, and used as the lookup key for dependency checks, delete and rename.
        /// </summary>
        private string _oldPackageName = string.Empty;
        private int _projectID;
        private string _projectName = string.Empty;
        private string _environmentName = string.Empty;
        private string _serverName = string.Empty;
        private string _databaseName = string.Empty;
        /// <summary>
        /// Height of the status strip, subtracted along with a 40 px margin whenever
        /// ChageFormLayout sizes the panels.
        /// </summary>
        private const int statusStripSize = 24;
        /// <summary>
        /// Takes the last backslash-separated segment of the configured working directory and keeps
        /// the text before its first dot; for example, a setting ending in \Runner.exe gives
        /// Runner, which starts the evaluate and runtime command lines.
        /// </summary>
        private string _runtimeName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"]
                                                          .Split('\\')[ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length - 1]
                                                          .Split('.')[0];
        private ValidationController _validation;

        public frmPackageExecuteSQL(ExecuteSQLPackageModel model)
        {
            InitializeComponent();
            // Three slots are tracked, matching indices 0 to 2 that ValidateInput and the button
            // handlers read from ValidControl and FirstKey; messages go to the status label.
            _validation = new ValidationController(3, toolStripStatusLabel);
            _projectID = model.ProjectId;
            _projectName = model.ProjectName;
            _environmentName = model.EnvironmentName;
            _serverName = model.ServerName;
            _databaseName = model.DatabaseName;
            // A null name means the caller is creating a package; any non-null name, even an empty
            // one, is treated as an existing package here.
            _isNew = model.PackageName == null;
            if (_isNew)
            {
                btnCancel.Text = "Cancel";
                // Run and Save stay disabled for a new package until ValidateInput finds every
                // slot valid.
                btnRun.Enabled = false;
                btnSave.Enabled = false;
            }

            // For a new package only the connection, parameter and variable lists are loaded,
            // because LoadData skips the field fill-in on a blank name.
            LoadData(model.PackageName);
        }

        private void btnEvaluateExp_Click(object sender, EventArgs e)
        {
            // The three required fields are checked here directly rather than through
            // ValidControl, because evaluation saves the package first and an empty field would be
            // stored.
            if (!string.IsNullOrWhiteSpace(txtPackageQualifier.Text) && !string.IsNullOrWhiteSpace(cbSourceConnection.Text) && !string.IsNullOrWhiteSpace(txtSourceQuery.Text))
            {
                try
                {
                    SaveData();
                    // After this save the record exists, so a later Save click goes through the
                    // dependency check in btnSave_Click.
                    if (_isNew) _isNew = false;
                    MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The preview gets an argument string that starts with /c, then the runtime
                    // name and the server, database, project and package; the environment is
                    // passed as an empty quoted value and -evaluate is set to Y.
                    using (var frm = new frmEvaluateExpressionPreview($"/c {_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -environment \"\" -packages \"{txtPackageName.Text}\" -evaluate \"Y\""))
                    {
                        frm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is written to the error log before the message box appears, so
                    // a failed save or preview is recorded even if the user dismisses the message.
                    ErrorLogController controller = new ErrorLogController("");
                    controller.InsertErrorLog(ex);
                    System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);

                }
            }
            else
            {
                // Nothing is saved or opened; the reason appears only in the status strip.
                toolStripStatusLabel.Text = "Please insert all required values before evaluating because the package will be automatically saved!";
            }
        }

        /// <summary>
        /// Builds the model to save from the current controls; only these fields and the project id
        /// are filled, so query configuration and source control values are not sent from here.
        /// </summary>
        private ExecuteSQLPackageModel GetPackageValues()
        {
            ExecuteSQLPackageModel model = new ExecuteSQLPackageModel
            {
                PackageName = txtPackageName.Text,
                PackageQualifier = txtPackageQualifier.Text,
                Connection = cbSourceConnection.Text,
                Query = string.IsNullOrWhiteSpace(txtSourceQuery.Text.TrimStart().TrimEnd()) ? "" : txtSourceQuery.Text.TrimStart().TrimEnd(),
                ReturnRowCount = chbReturnRowCount.Checked,
                OldPackageName = _oldPackageName == string.Empty ? txtPackageName.Text : _oldPackageName,
                ProjectId = _projectID,

            };

            return model;
        }

        /// <summary>
        /// Refills the lists and, for a non-blank name, reloads every field from the stored
        /// package; the query configuration handlers also call it after a child dialog returns, so
        /// its results overwrite any edits in the controls.
        /// </summary>
        private void LoadData(string packageName)
        {
            // The connection items are loaded before the stored connection text is assigned below,
            // so the drop-down list has an item to match.
            LoadConnection();
            ParameterController parameterController = new ParameterController();
            lbParameters.DataSource = parameterController.GetParametersInProject(_projectID).Tables[0];
            lbParameters.DisplayMember = "parameter_name";
            // A parameter drag carries the parameter_reference_ads value, not the displayed name.
            lbParameters.ValueMember = "parameter_reference_ads";
            DataSet systemVariableSet = parameterController.GetSystemVariables();
            // System variables are bound only when the lookup returns at least one table;
            // otherwise the list keeps whatever it held before.
            if (systemVariableSet != null && systemVariableSet.Tables.Count > 0)
            {
                lbVariables.DataSource = systemVariableSet.Tables[0];
                lbVariables.DisplayMember = "system_variable_name";
                lbVariables.ValueMember = "system_variable_name";
            }


            if (!string.IsNullOrWhiteSpace(packageName))
            {
                // Put into edit mode before the fields are filled from the stored package.
                _validation.Edit();
                PackageController package = new PackageController();
                ExecuteSQLPackageModel model = package.GetSelectedExecuteSQLPackage(packageName);
                txtPackageName.Text = model.PackageName;
                txtPackageQualifier.Text = model.PackageQualifier;
                txtSourceQuery.Text = model.Query;
                cbSourceConnection.Text = model.Connection;
                chbReturnRowCount.Checked = model.ReturnRowCount;
                txtQueryConfiguration.Text = model.QueryConfigurationTable;
                txtPackageSourceControl.Text = model.PackageSourceControl;
                // A package with source control text gets every code generator button disabled and
                // all inputs locked through SetReadOnly, whatever IsCodeGeneratorUsed holds.
                if (!string.IsNullOrWhiteSpace(model.PackageSourceControl))
                {
                    btnOpenQueryConfigTableDimTableMerge.Enabled = false;
                    btnOpenQueryConfigTableFactTableMerge.Enabled = false;
                    btnOpenQueryConfigTableFactTablePartition.Enabled = false;
                    btnOpenQueryConfigTableFactTableSwitch.Enabled = false;
                    btnQueryConfiguration.Enabled = false;
                    txtSourceQuery.ReadOnly = false;
                    SetReadOnly();
                }
                else
                {
                    // When the code generator has been used, the four template buttons are
                    // disabled, and only the configuration table button and a read-only query
                    // remain, because the query comes from that configuration.
                    btnOpenQueryConfigTableDimTableMerge.Enabled = !model.IsCodeGeneratorUsed;
                    btnOpenQueryConfigTableFactTableMerge.Enabled = !model.IsCodeGeneratorUsed;
                    btnOpenQueryConfigTableFactTablePartition.Enabled = !model.IsCodeGeneratorUsed;
                    btnOpenQueryConfigTableFactTableSwitch.Enabled = !model.IsCodeGeneratorUsed;
                    btnQueryConfiguration.Enabled = model.IsCodeGeneratorUsed;
                    txtSourceQuery.ReadOnly = model.IsCodeGeneratorUsed;
                }

                // From here on saves, deletes and dependency checks use this stored name.
                _oldPackageName = model.PackageName;
                // Delete, Clone and Runtime Command appear only for a package that has been loaded
                // from storage.
                btnDelete.Visible = true;
                btnClone.Visible = true;
                btnRuntimeCommand.Visible = true;
            }
        }

        /// <summary>
        /// Disables the editable inputs for a package under source control; the buttons stay as the
        /// caller left them.
        /// </summary>
        private void SetReadOnly()
        {
            txtPackageName.Enabled = false;
            txtPackageQualifier.Enabled = false;
            txtSourceQuery.Enabled = false;
            cbSourceConnection.Enabled = false;
            chbReturnRowCount.Enabled = false;
            txtQueryConfiguration.Enabled = false;
            txtSourceQuery.Enabled = false;
        }

        #region LoadData

        /// <summary>
        /// Rebuilds the connection list from scratch so a connection added through the dialog shows
        /// up; the first item is always the Add Data Connection entry that
        /// cbSourceConnection_SelectionChangeCommitted reacts to.
        /// </summary>
        private void LoadConnection()
        {
            ConnectionController connection = new ConnectionController();
            cbSourceConnection.Items.Clear();
            cbSourceConnection.Items.Add("Add Data Connection");
            foreach (object item in connection.GetConnections(_projectID))
                cbSourceConnection.Items.Add(item);
        }

        #endregion

        /// <summary>
        /// Stores the package from the current controls; every action that opens a child dialog
        /// calls it first so the child reads the current values.
        /// </summary>
        private void SaveData()
        {
            PackageController package = new PackageController();
            package.SaveExecuteSQLPackage(GetPackageValues());
            // Later saves find the package under the name it is now stored by, so a second save
            // updates the same record instead of treating it as a rename.
            _oldPackageName = txtPackageName.Text;
        }

        private void txtPackageQualifier_Leave(object sender, EventArgs e)
        {

            // The package name always follows the qualifier; for example, qualifier Orders gives
            // Execute SQL - Orders, and ValidateInput(0) derives it the same way.
            txtPackageName.Text = $"Execute SQL - {txtPackageQualifier.Text}";
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Close succeeds because the button's own Cancel result is not Ignore, so FormClosing
            // lets it through.
            this.Close();
        }

        private void btnOpenQueryConfigTableDimTableMerge_Click(object sender, EventArgs e)
        {
            // Only the qualifier and connection slots must be valid here, since the query may be
            // produced by the dialog; the package is saved before the dialog opens, so both fields
            // are needed.
            if (_validation.ValidControl[0] && _validation.ValidControl[1])
            {
                // Keeps the form open: FormClosing cancels any close while DialogResult is Ignore.
                DialogResult = DialogResult.Ignore;
                SaveData();
                var package = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                using (frmQueryConfigDimTableMerge frm = new frmQueryConfigDimTableMerge(package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog may report another project and package name, so the form is
                        // reloaded from those before the generated query is placed in the query
                        // box.
                        _projectID = frm.ProjID;
                        LoadData(frm.PackageName);
                        txtSourceQuery.Text = frm.MergeQuery;
                        // The query slot is marked as touched so ValidateInput checks the
                        // generated text and updates the buttons, and the second save stores the
                        // query together with the reload.
                        _validation.FirstKey[2] = true;
                        ValidateInput(2);
                        SaveData();
                    }
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        private void btnOpenQueryConfigTableFactTablePartition_Click(object sender, EventArgs e)
        {
            // Same sequence as the Dim Table Merge button, but with the partition configuration
            // dialog.
            if (_validation.ValidControl[0] && _validation.ValidControl[1])
            {
                DialogResult = DialogResult.Ignore;
                SaveData();
                var package = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                using (frmQueryConfigFactTablePartition frm = new frmQueryConfigFactTablePartition(package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _projectID = frm.ProjID;
                        LoadData(frm.PackageName);
                        txtSourceQuery.Text = frm.MergeQuery;
                        _validation.FirstKey[2] = true;
                        ValidateInput(2);
                        SaveData();
                    }
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        private void btnOpenQueryConfigTableFactTableMerge_Click(object sender, EventArgs e)
        {
            // Same sequence as the Dim Table Merge button, but with the fact table merge
            // configuration dialog.
            if (_validation.ValidControl[0] && _validation.ValidControl[1])
            {
                DialogResult = DialogResult.Ignore;
                SaveData();
                var package = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                using (frmQueryConfigFactTableMerge frm = new frmQueryConfigFactTableMerge(package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _projectID = frm.ProjID;
                        LoadData(frm.PackageName);
                        txtSourceQuery.Text = frm.MergeQuery;
                        _validation.FirstKey[2] = true;
                        ValidateInput(2);
                        SaveData();
                    }
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        private void btnOpenQueryConfigTableFactTableSwitch_Click(object sender, EventArgs e)
        {
            // Same sequence as the Dim Table Merge button, but with the fact table switch
            // configuration dialog.
            if (_validation.ValidControl[0] && _validation.ValidControl[1])
            {
                DialogResult = DialogResult.Ignore;
                SaveData();
                var package = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                using (frmQueryConfigFactTableSwitch frm = new frmQueryConfigFactTableSwitch(package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _projectID = frm.ProjID;
                        LoadData(frm.PackageName);
                        txtSourceQuery.Text = frm.MergeQuery;
                        _validation.FirstKey[2] = true;
                        ValidateInput(2);
                        SaveData();
                    }
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            PackageController packageController = new PackageController();
            // History is looked up by the current package name under the Execute SQL pattern
            // within this project; the form itself is not saved first.
            using (var frm = new frmQueryHistory(packageController.GetQueryHistory(txtPackageName.Text, QueryHistoryPattern.Execute_SQL, _projectID)))
            {
                frm.ShowDialog();
            }
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The clone dialog gets the unsaved values from the controls; only an OK from it sets
            // OK here and lets this form close.
            using (frmClonePackage frm = new frmClonePackage(GetPackageValues(), PackagePatternType.Execute_Sql))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnQueryConfiguration_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // All three slots must be valid, because each branch below saves before opening its
            // dialog.
            if (_validation.ValidControl.Contains(false))
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
                return;
            }

            // The dialog is chosen by the stored configuration name shown in the read-only box;
            // any other text, including an empty box, does nothing.
            switch (txtQueryConfiguration.Text)
            {
                case "Dim Table Merge":
                    SaveData();

                    var executeSQLPackageModel = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                    using (var frm = new frmQueryConfigDimTableMerge(executeSQLPackageModel))
                    {
                        var result = frm.ShowDialog();
                        // Cancel leaves the form untouched; No reloads from storage but keeps the
                        // stored query, and any other result also replaces the query box with the
                        // generated query.
                        if (result != DialogResult.Cancel)
                        {
                            _projectID = frm.ProjID;
                            LoadData(frm.PackageName);
                            if (result != DialogResult.No)
                            {
                                txtSourceQuery.Text = frm.MergeQuery;
                            }
                        }

                    }
                    break;
                case "Fact Table Merge":
                    SaveData();

                    var factTableMergeModel = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                    using (var frm = new frmQueryConfigFactTableMerge(factTableMergeModel))
                    {
                        var result = frm.ShowDialog();
                        if (result != DialogResult.Cancel)
                        {
                            _projectID = frm.ProjID;
                            LoadData(frm.PackageName);
                            if (result != DialogResult.No)
                            {
                                txtSourceQuery.Text = frm.MergeQuery;
                            }
                        }
                    }
                    break;
                case "Fact Table Partition":
                    SaveData();

                    var factTablePartitionModel = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                    using (var frm = new frmQueryConfigFactTablePartition(factTablePartitionModel))
                    {
                        var result = frm.ShowDialog();
                        if (result != DialogResult.Cancel)
                        {
                            _projectID = frm.ProjID;
                            LoadData(frm.PackageName);
                            if (result != DialogResult.No)
                            {
                                txtSourceQuery.Text = frm.MergeQuery;
                            }
                        }
                    }
                    break;
                case "Fact Table Switch":
                    SaveData();
                    var factTableSwitchModel = new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text };
                    using (var frm = new frmQueryConfigFactTableSwitch(factTableSwitchModel))
                    {
                        var result = frm.ShowDialog();
                        if (result != DialogResult.Cancel)
                        {
                            _projectID = frm.ProjID;
                            LoadData(frm.PackageName);
                            if (result != DialogResult.No)
                            {
                                txtSourceQuery.Text = frm.MergeQuery;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            PackageController package = new PackageController();
            // For an existing package, more than one row from the dependency lookup triggers the
            // warning dialog before saving; for example, one row saves directly, and a new package
            // skips the lookup.
            if (!_isNew && package.ShowPackageDependencies(_oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (var frm = new frmWarningConnection("Are you sure you want to save changes for selected package?", _oldPackageName, ArgumentTypeEnum.Package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        SaveData();
                        // OK lets FormClosing pass, so the form closes after a successful save;
                        // declining the warning leaves the DialogResult as Ignore and the form
                        // open.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                SaveData();
                DialogResult = DialogResult.OK;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            PackageController executeSQLPackage = new PackageController();
            DialogResult = DialogResult.Ignore;
            // Same dependency rule as Save: more than one row brings up the warning dialog,
            // otherwise a plain yes/no question decides.
            if (executeSQLPackage.ShowPackageDependencies(_oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (var frm = new frmWarningConnection("Are you sure you want to delete selected package?", _oldPackageName, ArgumentTypeEnum.Package))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        executeSQLPackage.DeleteExecuteSQLPackage(_oldPackageName);
                        DialogResult = DialogResult.OK;
                    }
                }

            }
            else
            {
                if (MessageBox.Show("Are you sure you want to delete selected package?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    executeSQLPackage.DeleteExecuteSQLPackage(_oldPackageName);
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void frmPackageExecuteSQL_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close attempt while DialogResult is Ignore is cancelled; handlers set Ignore at
            // their start and set OK only when the form should close.
            e.Cancel = (this.DialogResult == DialogResult.Ignore);
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The package is saved before confirmation, so the run uses the current edits even if
            // the user declines to run.
            SaveData();
            using (var frm = new frmRunConfirmationForm("Are you sure you want to run the selected package?", this._projectID, this._environmentName))
            {
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    using (frmRunPackage runPackage = new frmRunPackage(_serverName, _databaseName, _projectName, _environmentName, txtPackageName.Text))
                    {
                        runPackage.ShowDialog();
                    }
                }
            }
        }

        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            // Built like the evaluate arguments but without the /c prefix, the environment or the
            // evaluate flag; for example, runtime Runner and package Execute SQL - Orders give
            // Runner -server "S" -database "D" -project "P" -packages "Execute SQL - Orders" for
            // server S, database D and project P.
            string runtimeCommand = $"{_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -packages \"{txtPackageName.Text}\"";
            DialogResult = DialogResult.Ignore;
            using (frmCommand frm = new frmCommand(runtimeCommand, this._projectID, this._environmentName))
            {
                frm.ShowDialog();
            }
        }

        private void cbSourceConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Picking the first list entry opens the add-connection dialog instead of selecting it
            // as a connection.
            if (cbSourceConnection.SelectedItem as string == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frm = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frm.ShowDialog();
                    // The list is reloaded whatever the dialog returned, and the selection is
                    // cleared so the Add Data Connection entry is not left chosen; the user then
                    // picks the new connection.
                    LoadConnection();
                    cbSourceConnection.SelectedIndex = -1;
                }
            }
        }
       
        private void lbParameters_Enter(object sender, EventArgs e)
        {
            // Entering any of the query box or the two lists opens the side panel; leaving one
            // closes it.
            ChageFormLayout(true);
        }

        private void lbParameters_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void lbParameters_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void lbParameters_MouseDown(object sender, MouseEventArgs e)
        {
            // The item under the mouse is selected first, so the drag carries the clicked
            // parameter; a click on empty space starts nothing.
            lbParameters.SelectedIndex = lbParameters.IndexFromPoint(e.X, e.Y);
            // IndexFromPoint gives -1 for space below the last item, so no drag starts there.
            if (lbParameters.SelectedIndex != -1)
            {
                // The drag carries the bound value column, parameter_reference_ads, which the
                // query box then receives as text.
                lbParameters.DoDragDrop(lbParameters.SelectedValue, DragDropEffects.Copy);
            }
        }

        private void txtSourceQuery_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped data is read as text and inserted at the character under the mouse, with
            // no current selection replaced.
            String text = e.Data.GetData(DataFormats.Text).ToString();
            // Cursor.Position is in screen coordinates, so it is converted to the text box's
            // client coordinates before the character lookup.
            int index = txtSourceQuery.GetCharIndexFromPosition(txtSourceQuery.PointToClient(Cursor.Position));
            txtSourceQuery.SelectionStart = index;
            txtSourceQuery.SelectionLength = 0;
            txtSourceQuery.SelectedText = text;
        }

        private void txtSourceQery_DragOver(object sender, DragEventArgs e)
        {
            // Moves the caret along with the mouse during the drag so the insertion point can be
            // seen before the drop.
            int index = txtSourceQuery.GetCharIndexFromPosition(txtSourceQuery.PointToClient(Cursor.Position));
            txtSourceQuery.SelectionStart = index;
            txtSourceQuery.SelectionLength = 0;
        }

        private void txtSourceQuery_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void txtSourceQuery_Enter(object sender, EventArgs e)
        {
            ChageFormLayout(true);
        }

        private void txtSourceQuery_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void lbVariables_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void lbVariables_Enter(object sender, EventArgs e)
        {
            ChageFormLayout(true);
        }

        private void lbVariables_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void lbVariables_MouseDown(object sender, MouseEventArgs e)
        {
            // Same selection-then-drag step as the parameter list; here the value column is
            // system_variable_name, so the variable name itself is inserted.
            lbVariables.SelectedIndex = lbVariables.IndexFromPoint(e.X, e.Y);
            if (lbVariables.SelectedIndex != -1)
            {
                lbVariables.DoDragDrop(lbVariables.SelectedValue, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Shows or hides the 335 px side panel that holds the parameter and variable lists, sizing
        /// both panels to the form height minus the 40 px margin and the status strip.
        /// </summary>
        private void ChageFormLayout(bool isVisible)
        {
            // A maximized window cannot grow, so the side panel takes the right 335 px of the
            // current width and the main panel shrinks to width minus 345.
            if (this.WindowState == FormWindowState.Maximized)
            {
                if (isVisible)
                {
                    if (!panelDropDown.Visible)
                    {
                        int width = Size.Width;
                        int height = Size.Height;

                        panelDropDown.Visible = true;
                        panelDropDown.Size = new Size(335, height - 40 - statusStripSize);
                        panelDropDown.Location = new Point(width - 335, 0);

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size((width - 345), (height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);

                    }
                }
                else
                {
                    if (panelDropDown.Visible)
                    {
                        Size = new Size(Size.Width, Size.Height);

                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        // With the panel hidden, the main panel spans the form width minus 20.
                        panelMainForm.Size = new Size((Size.Width - 20), (Size.Height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);
                    }
                    else
                    {
                        Size = new Size(Size.Width, Size.Height);

                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size((Size.Width - 20), (Size.Height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
            }
            else
            {
                if (isVisible)
                {
                    if (!panelDropDown.Visible)
                    {
                        int width = Size.Width;
                        int height = Size.Height;
                        // In a normal window the form widens by 335 px and the panel sits at the
                        // old width; for example, a 672 x 580 form becomes 1007 wide, the panel is
                        // 335 x 516 at x 672, and the main panel is 662 x 516.
                        Size = new Size((width + 335), height);

                        panelDropDown.Visible = true;
                        panelDropDown.Size = new Size(335, height - 40 - statusStripSize);
                        panelDropDown.Location = new Point(width, 0);

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size((width - 10), (height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
                else
                {
                    if (panelDropDown.Visible)
                    {
                        // Undoes the widening from the show branch, so the form returns to its
                        // width from before the panel opened.
                        Size = new Size((Size.Width - 335), Size.Height);

                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size((Size.Width - 20), (Size.Height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);
                    }
                    else
                    {
                        Size = new Size(Size.Width, Size.Height);

                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size((Size.Width - 20), (Size.Height - 40 - statusStripSize));
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
            }
        }

        /// <summary>
        /// Checks the controls in the order 0, 1, 2 starting at controlNumber and stops at the
        /// first touched control that fails; after slot 2 the index wraps to 0, so a start at 1 or
        /// 2 still reaches the qualifier, and the loop runs at most three passes.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            for (int counter = 0; counter < 3; counter++)
            {
                if (controlNumber == 0)
                {
                    // The name is derived again on every check so it matches the qualifier even
                    // before the qualifier box loses focus.
                    txtPackageName.Text = $"Execute SQL - {txtPackageQualifier.Text}";
                    var isPlus = true; 
                    if (!string.IsNullOrWhiteSpace(_oldPackageName))
                    {
                        if (txtPackageName.Text == _oldPackageName)
                        {
                            isPlus = false;
                        }
                    }

                    // KeyUp runs first; if the derived name equals the stored name, the uniqueness
                    // lookup is skipped and the loop stops, so an unchanged name is not reported
                    // as a duplicate of itself. Untouched slots fall through to the next control.
                    if (_validation.FirstKey[0] && (!_validation.KeyUp(txtPackageQualifier, 0) || !isPlus || !_validation.UniquePackageName(txtPackageName, 0, PackagePatternType.Execute_Sql))) break;
                    else controlNumber++;
                }
                if (controlNumber == 1)
                {
                    if (_validation.FirstKey[1] && !_validation.TextChanged(cbSourceConnection, 1, "Please select or insert a source connection.")) break;
                    else controlNumber++;
                }
                if (controlNumber == 2)
                {
                    // The query slot is judged only once touched; an empty query marks it invalid
                    // and disables evaluation, and any text marks it valid.
                    if (_validation.FirstKey[2] && txtSourceQuery.Text.Length < 1)
                    {
                        toolStripStatusLabel.Text = "Please fill all empty values.";
                        _validation.ValidControl[2] = false;
                        btnEvaluateExp.Enabled = false;
                        break;
                    }
                    else if (_validation.FirstKey[2])
                    {
                        toolStripStatusLabel.Text = "";
                        _validation.ValidControl[2] = true;
                        btnEvaluateExp.Enabled = true;
                    }
                    controlNumber = 0;
                }
            }

            // All five action buttons follow one rule: enabled only when no slot in ValidControl
            // is false.
            if (!_validation.ValidControl.Contains(false))
            {
                btnSave.Enabled = true;
                btnRun.Enabled = true;
                btnDelete.Enabled = true;
                btnClone.Enabled = true;
                btnRuntimeCommand.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
                btnRun.Enabled = false;
                btnDelete.Enabled = false;
                btnClone.Enabled = false;
                btnRuntimeCommand.Enabled = false;
            }
        }

        private void TxtPackageQualifier_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks the qualifier as touched, so ValidateInput reports its errors only after the
            // user has typed in it.
            _validation.FirstKey[0] = true;
            ValidateInput(0);
        }

        private void CbSourceConnection_TextChanged(object sender, EventArgs e)
        {
            // The connection is checked directly on every text change, then ValidateInput
            // re-derives the button states starting from slot 1.
            _validation.TextChanged(cbSourceConnection, 1, "Please select or insert a source connection.");
            ValidateInput(1);
        }

        private void CbSourceConnection_DropDown(object sender, EventArgs e)
        {
            // Resets the background to white when the list opens, clearing any colour set on it
            // earlier.
            cbSourceConnection.BackColor = Color.White;
        }

        private void CbSourceConnection_DropDownClosed(object sender, EventArgs e)
        {
            // Revalidates on close only after the connection slot has been touched.
            if (_validation.FirstKey[1]) ValidateInput(1);
        }

        private void TxtSourceQery_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key in the query box marks the query slot as touched and revalidates from slot
            // 2, wrapping around to the qualifier and the connection.
            _validation.FirstKey[2] = true;
            ValidateInput(2);
        }
    }
}
