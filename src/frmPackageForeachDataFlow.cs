/*
 * Edits, saves, runs and deletes a foreach data flow package, in which a for-each query on one
 * connection drives a source query on another and the resulting rows go into a destination schema
 * and table. The constructor loads the connection lists, project parameters and system variables,
 * and for an existing package it fills every field from the stored model. Key-up, text-change and
 * drop-down handlers call ValidateInput, which walks the eight required controls through a shared
 * ValidationController and enables the action buttons only when every slot is valid.
 * GetPackageName rebuilds the displayed name from the qualifier and the table, and
 * GetPackageValues packs the fields into a PackageModel for the PackageController calls. Handlers
 * set DialogResult to Ignore so that FormClosing keeps the form open until OK or Cancel is set.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public partial class frmPackageForeachDataFlow : Form
    {
        /// <summary>
        /// Height in pixels reserved for the status strip when ChageFormLayout sizes the two
        /// panels; it is subtracted together with a fixed 40.
        /// </summary>
        private const int statusStripSize = 24;
        /// <summary>
        /// True until the package is first stored. It disables the action buttons at start, lets
        /// Save skip the dependency warning, and is cleared by the evaluate buttons after their
        /// save.
        /// </summary>
        private bool _isNew;
        private int _projectID;
        /// <summary>
        /// Shared validation state: ValidControl holds one flag per required control and FirstKey
        /// marks which controls count as touched; both are indexed 0 to 7 in the order
        /// ValidateInput checks them.
        /// </summary>
        private Controller.ValidationController _validation;
        /// <summary>
        /// Name the package had when it was loaded or last saved here. Delete, the dependency
        /// lookup and OldPackageName use it, while txtPackageName may already show a newly
        /// generated name.
        /// </summary>
        private string _oldPackageName = string.Empty;
        private string _projectName = string.Empty;
        private string _environmentName = string.Empty;
        private string _serverName = string.Empty;
        private string _databaseName = string.Empty;
        /// <summary>
        /// Takes the last backslash-separated part of the RuntimeWorkingDirectory app setting and
        /// cuts it before its first dot; for "C:\Tools\Runner.exe" it gives "Runner", the program
        /// name used in the evaluate and runtime commands. The initializer runs before the
        /// constructor body, so the setting must exist or Split is called on null.
        /// </summary>
        private string _runtimeName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\')[ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length - 1].Split('.')[0];

        /// <summary>
        /// Initialize Form Control.
        /// </summary>
        /// <param name="model"></param>
        public frmPackageForeachDataFlow(PackageModel model)
        {
            InitializeComponent();
            // Eight slots, one per control index 0-7 in ValidateInput; the status label is where
            // validation messages appear.
            _validation = new Controller.ValidationController(8, toolStripStatusLabel);
            _projectID = model.ProjectID;
            _projectName = model.ProjectName;
            _environmentName = model.EnvironmentName;
            _serverName = model.ServerName;
            _databaseName = model.DatabaseName;

            // Only a null PackageName marks a new package. An empty string counts as existing
            // here, although LoadData then finds nothing to load for it.
            _isNew = model.PackageName == null ? true : false;

            // A new package starts with Run, Save and both Evaluate buttons disabled.
            // ValidateInput turns Save and Run back on once every slot passes, and its two query
            // checks turn the Evaluate buttons on.
            if (_isNew)
            {
                btnCancel.Text = "Cancel";
                btnRun.Enabled = false;
                btnEvaluateForeach.Enabled = false;
                btnEvaluateExp.Enabled = false;
                btnSave.Enabled = false;
            }

            // Must come after InitializeComponent and after _validation is created, because
            // filling the fields raises the TextChanged handlers, which use both.
            LoadData(model.PackageName);
        }

        /// <summary>
        /// Validate BulkCopy checkbox. must contains Data connection.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbBulkCopy_CheckedChanged(object sender, EventArgs e)
        {
            // FormClosing cancels any close while DialogResult is Ignore, so toggling this
            // checkbox never closes the dialog.
            DialogResult = DialogResult.Ignore;
            if (cbUseBulkCopy.Checked)
            {
                // If either connection box is blank, the box stays checked but the batch size
                // keeps its disabled state and text.
                if (!string.IsNullOrWhiteSpace(cbSourceConnection.Text) && !string.IsNullOrWhiteSpace(cbDestinationConnection.Text))
                {
                    ConnectionController ccont = new ConnectionController();
                    bool isValidData = false;
                    bool isValidDataDest = false;
                    // A connection counts as a data connection when GetSelectedOledbConnection
                    // returns a set whose first table has at least one row; source and destination
                    // are checked separately.
                    var dstrCon = ccont.GetSelectedOledbConnection(cbSourceConnection.Text);
                    if (dstrCon != null && dstrCon.Tables.Count > 0 && dstrCon.Tables[0].Rows.Count > 0)
                    {
                        isValidData = true;
                    }
                    dstrCon = ccont.GetSelectedOledbConnection(cbDestinationConnection.Text);
                    if (dstrCon != null && dstrCon.Tables.Count > 0 && dstrCon.Tables[0].Rows.Count > 0)
                    {
                        isValidDataDest = true;
                    }

                    // When both are valid, the batch size box opens with "0", which
                    // GetPackageValues parses to BatchSize 0.
                    if (isValidData && isValidDataDest)
                    {
                        txtBatchSize.Enabled = true;
                        txtBatchSize.Text = "0";
                    }
                    else
                    {
                        // "@[User::Item]" is not a stored connection, so a source with that text
                        // is accepted in place of a valid one as long as the destination passes.
                        if (isValidDataDest && cbSourceConnection.Text.Contains("@[User::Item]"))
                        {
                            txtBatchSize.Enabled = true;
                            txtBatchSize.Text = "0";
                        }
                        else
                        {
                            // Unchecking raises this handler again. Its else branch disables and
                            // clears the batch size before the warning is shown.
                            cbUseBulkCopy.Checked = false;
                            MessageBox.Show("Source and Destination connection must be an Data connection type.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        
                    }
                }
            }
            else
            {
                // With the text cleared, GetPackageValues sends BatchSize 0 whenever bulk copy is
                // off.
                txtBatchSize.Enabled = false;
                txtBatchSize.Text = string.Empty;
            }
        }

        #region 1 | source controler:
        private void btnEvaluateExp_Click(object sender, EventArgs e)
        {
            // Evaluation saves the package first, so it goes ahead only when no validation slot is
            // false; otherwise the status strip explains why.
            if (!_validation.ValidControl.Contains(false))
            {
                // Refreshes txtPackageName from the current qualifier and table, so the saved name
                // and the evaluated name match what is on screen.
                GetPackageName();

                try
                {
                    PackageController pack = new PackageController();
                    // If the save throws, control goes to the catch below: no preview opens and
                    // _oldPackageName keeps its earlier value.
                    pack.SaveForeachDataFlowPackage(GetPackageValues());
                    // From here the generated name is the stored name, so later saves pass it as
                    // OldPackageName and Delete targets it.
                    _oldPackageName = txtPackageName.Text;
                    if (_isNew)
                    {
                        _isNew = false;
                    }

                    MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    // With server "S1", database "D1", project "P", package "Foreach Data Flow - Q
                    // - T" and runtime "Runner" this gives: /c Runner -server "S1" -database "D1"
                    // -project "P" -environment "" -packages "Foreach Data Flow - Q - T" -evaluate
                    // "Y". The environment is always passed empty here.
                    using (frmEvaluateExpressionPreview frm = new frmEvaluateExpressionPreview(string.Format(@"/c {4} -server ""{0}"" -database ""{1}"" -project ""{2}"" -environment """" -packages ""{3}"" -evaluate ""Y""",
                        _serverName, _databaseName, _projectName, txtPackageName.Text, _runtimeName)))
                    {
                        frm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // The exception is written to the error log before its message is shown, and
                    // the form stays open.
                    var err = new ErrorLogController(string.Empty);
                    err.InsertErrorLog(ex);
                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // The message says evaluation saves the package, which is why incomplete input
                // blocks it.
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        #endregion

        #region 2 | foreach controler:
        private void btnEvaluateForeach_Click(object sender, EventArgs e)
        {
            // Same save-then-preview sequence and the same command as btnEvaluateExp_Click; this
            // button is enabled by the for-each query check instead of the source query check.
            if (!_validation.ValidControl.Contains(false))
            {
                GetPackageName();

                try
                {
                    PackageController pack = new PackageController();
                    pack.SaveForeachDataFlowPackage(GetPackageValues());
                    _oldPackageName = txtPackageName.Text;
                    if (_isNew)
                    {
                        _isNew = false;
                    }

                    MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    using (frmEvaluateExpressionPreview frm = new frmEvaluateExpressionPreview(string.Format(@"/c {4} -server ""{0}"" -database ""{1}"" -project ""{2}"" -environment """" -packages ""{3}"" -evaluate ""Y""",
                        _serverName, _databaseName, _projectName, txtPackageName.Text, _runtimeName)))
                    {
                        frm.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    var err = new ErrorLogController(string.Empty);
                    err.InsertErrorLog(ex);
                    MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
            }
        }

        #endregion

        #region for packageview
        /// <summary>
        /// History pattern.
        /// Type.Foreach
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnForeachHistory_Click(object sender, EventArgs e)
        {
            PackageController pCtrl = new PackageController();
            // History is looked up by the displayed package name, the project ID and the for-each
            // pattern.
            using (frmQueryHistory frm = new frmQueryHistory(pCtrl.GetQueryHistory(txtPackageName.Text, QueryHistoryPattern.Foreach_Data_Flow_Foreach, _projectID)))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// History pattern.
        /// Type.Source
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnHistory_Click(object sender, EventArgs e)
        {
            PackageController pCtrl = new PackageController();
            // Same lookup with the source-query pattern.
            using (frmQueryHistory frm = new frmQueryHistory(pCtrl.GetQueryHistory(txtPackageName.Text, QueryHistoryPattern.Foreach_Data_Flow_Source, _projectID)))
            {
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Cancel/Close form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Run selected package.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRun_Click(object sender, EventArgs e)
        {
            // The form receives the button's designer DialogResult of OK before Click runs;
            // resetting it to Ignore keeps the form open after the run.
            DialogResult = DialogResult.Ignore;
            PackageController pack = new PackageController();
            // Saves without checking _validation here and before the confirmation, so declining
            // the run still keeps the saved changes.
            pack.SaveForeachDataFlowPackage(GetPackageValues());
            _oldPackageName = txtPackageName.Text;

            // The run uses the form's environment name, unlike the evaluate command, which passes
            // an empty one.
            using (frmRunConfirmationForm frm = new frmRunConfirmationForm("Are you sure you want to run the selected package?", _projectID, _environmentName, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The package runs under the displayed name, which the save above has just
                    // stored.
                    using (frmRunPackage frmRun = new frmRunPackage(_serverName, _databaseName, _projectName, _environmentName, txtPackageName.Text))
                    {
                        frmRun.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Clone selected package.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;

            // The clone form receives a model built from the current fields, unsaved edits
            // included.
            using (frmClonePackage frm = new frmClonePackage(GetPackageValues(), PackagePatternType.Foreach_Data_Flow))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // The form closes with OK only when the clone was confirmed; otherwise the
                    // Ignore set above keeps it open.
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Delete selected package.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            PackageController pack = new PackageController();
            DialogResult = DialogResult.Ignore;
            // The dependency lookup and the delete both use _oldPackageName, the stored name, not
            // a name regenerated from unsaved edits.
            var dpcy = pack.ShowPackageDependencies(_oldPackageName);
            // More than one row in the first dependency table sends the user through the warning
            // form; one row or none gets a plain yes/no question.
            if (dpcy.Tables[0].Rows.Count > 1)
            {
                using (frmWarningConnection frm = new frmWarningConnection("Are you sure you want to delete selected package?", _oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        pack.DeleteForeachDataFlowPackage(_oldPackageName);
                        // OK lets the form close and is the result ShowDialog returns to the
                        // caller.
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                if (MessageBox.Show("Are you sure you want to delete selected package?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    pack.DeleteForeachDataFlowPackage(_oldPackageName);
                    DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Save selected package changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            PackageController pack = new PackageController();

            DialogResult = DialogResult.Ignore;
            // The dependency lookup runs even for a new package, though only existing packages use
            // its result.
            var dpcy = pack.ShowPackageDependencies(_oldPackageName);

            // An existing package with more than one dependency row needs confirmation in the
            // warning form. Declining leaves Ignore set, so nothing is saved and the form stays
            // open.
            if (!_isNew && dpcy.Tables[0].Rows.Count > 1)
            {
                using (frmWarningConnection frm = new frmWarningConnection("Are you sure you want to save changes for selected package?", _oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        pack.SaveForeachDataFlowPackage(GetPackageValues());
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                // New packages, and existing ones with at most one dependency row, are saved
                // directly and the form closes with OK.
                pack.SaveForeachDataFlowPackage(GetPackageValues());
                DialogResult = DialogResult.OK;
            }
        }

        private void txtPackageQualifier_Leave(object sender, EventArgs e)
        {
            // Leaving the qualifier box rebuilds the displayed name; ValidateInput also does this
            // on every key in that box.
            GetPackageName();
        }

        private void cbDestinationTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void cbDestinationTable_Leave(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            // Same command as the evaluate buttons but without "/c", the environment and the
            // evaluate flag, e.g. Runner -server "S1" -database "D1" -project "P" -packages
            // "Foreach Data Flow - Q - T".
            string cmd = string.Format(@"{4} -server ""{0}"" -database ""{1}"" -project ""{2}"" -packages ""{3}""",
                    _serverName, _databaseName, _projectName, txtPackageName.Text, _runtimeName);

            // Overrides the OK that the button's designer DialogResult puts on the form, so
            // showing the command leaves this form open.
            DialogResult = DialogResult.Ignore;
            using (frmCommand frm = new frmCommand(cmd, _projectID, _environmentName))
            {
                frm.ShowDialog();
            }
        }

        private void cbDestinationConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs on every index change, including a user pick, a Text assignment in LoadData and
            // a reset to -1; a blank text skips the schema lookup.
            if (!string.IsNullOrWhiteSpace(cbDestinationConnection.Text))
            {
                ConnectionController conn = new ConnectionController();
                // Binds the schemas for the chosen connection from the first table of the returned
                // set and shows them by their table_schema column.
                cbDestinationSchema.DataSource = conn.GetSchemasByConnectionName(cbDestinationConnection.Text).Tables[0];
                cbDestinationSchema.DisplayMember = "table_schema";
                // No schema is preselected, so a schema belonging to the previous connection is
                // not left selected.
                cbDestinationSchema.SelectedIndex = -1;
            }
        }

        private void cbDestinationSchema_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ConnectionController conn = new ConnectionController();
            // SelectionChangeCommitted follows only a user choice, so loading a package does not
            // reload the table list. The schema name is the first column of the selected row,
            // paired with the destination connection text.
            cbDestinationTable.DataSource = conn.GetTablesByConnectionName(cbDestinationConnection.Text, ((DataRowView)(cbDestinationSchema.SelectedItem)).Row.ItemArray[0] as string).Tables[0];
            cbDestinationTable.DisplayMember = "table_name";
            // No table is preselected, so the user picks again and the table handlers update the
            // package name.
            cbDestinationTable.SelectedIndex = -1;
        }

        /// <summary>
        /// dialogresult.ignore didn't close the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmPackageForeachDataFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Every handler that should keep the form open sets Ignore. The OK set by Save, Delete
            // or Clone and the Cancel from Close let the form close.
            e.Cancel = DialogResult == DialogResult.Ignore ? true : false;
        }

        private void CbDestinationTable_KeyUp(object sender, KeyEventArgs e)
        {
            GetPackageName();
        }

        private void cbForEachConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // "Add Data Connection" is the first list item, not a real connection; choosing it
            // opens the connection editor for this project.
            if ((cbForEachConnection.SelectedItem as string) == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frm = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frm.ShowDialog();
                    // Rebuilds all three connection lists so that a connection added in the editor
                    // appears, whatever result the editor returns.
                    this.LoadConnections();
                    // Leaves the box empty instead of on the sentinel item, so a real connection
                    // still has to be chosen.
                    cbForEachConnection.SelectedIndex = -1;
                }
            }
        }

        private void cbSourceConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same sentinel handling as the for-each box, for the source list.
            if ((cbSourceConnection.SelectedItem as string) == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frm = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frm.ShowDialog();
                    this.LoadConnections();
                    cbSourceConnection.SelectedIndex = -1;
                }
            }
        }

        private void cbDestinationConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Same sentinel handling, for the destination list.
            if ((cbDestinationConnection.SelectedItem as string) == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frm = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frm.ShowDialog();
                    this.LoadConnections();
                    cbDestinationConnection.SelectedIndex = -1;
                }
            }
        }
        #endregion

        #region get user input
        /// <summary>
        /// Get user input value.
        /// </summary>
        /// <returns></returns>
        private PackageModel GetPackageValues()
        {
            // Both queries are trimmed at both ends. Connection, schema and table are taken as
            // displayed text, so a typed value that is not in a list is sent exactly as typed.
            var model = new PackageModel
            {
                PackageName = txtPackageName.Text,
                PackageQualifier = txtPackageQualifier.Text,

                //foreach
                ForeachConnection = cbForEachConnection.Text,
                ForeachQuery = txtForeachQueryExpression.Text.TrimStart().TrimEnd(),

                //source
                SourceConnection = cbSourceConnection.Text,
                Query = txtSourceQueryExpression.Text.TrimStart().TrimEnd(),

                //destination
                DestinationConnection = cbDestinationConnection.Text,
                DestinationSchema = cbDestinationSchema.Text,
                DestinationTable = cbDestinationTable.Text,
                TruncateDestination = chbTruncateDestination.Checked,
                KeepIdentity = chbIdentityInsert.Checked,

            };

            // An empty _oldPackageName means the package has not been stored yet, so the current
            // name also serves as the old one.
            model.OldPackageName = _oldPackageName == string.Empty ? txtPackageName.Text : _oldPackageName;
            model.ProjectID = _projectID;
            model.UseBulkCopy = cbUseBulkCopy.Checked;
            int nullValue = 0;
            // The batch size counts only when bulk copy is on. Text that does not parse, such as
            // "abc", leaves 0, while "500" gives 500.
            if (cbUseBulkCopy.Checked)
            {
                int.TryParse(txtBatchSize.Text, out nullValue);
            }
            model.BatchSize = nullValue;
            return model;
        }
        #endregion

        #region package settings
        /// <summary>
        /// Load package data.
        /// </summary>
        /// <param name="packageName"></param>
        private void LoadData(string packageName)
        {
            //Combox: load all connections
            LoadConnections();

            //listbox: load parameter
            ParameterController con = new ParameterController();
            // Parameter items show parameter_name but carry parameter_reference_ads as their
            // value, and that value is the text a drag inserts into a query.
            lbParameters.DataSource = con.GetParametersInProject(_projectID).Tables[0];
            lbParameters.DisplayMember = "parameter_name";
            lbParameters.ValueMember = "parameter_reference_ads";

            //listbox: load system variables
            DataSet ds = con.GetSystemVariables();
            // The system variable list stays unbound when no set or no table comes back.
            if (ds != null && ds.Tables.Count > 0)
            {
                lbVariables.DataSource = ds.Tables[0];
                lbVariables.DisplayMember = "system_variable_name";
                // Display and value use the same column, so dragging a variable inserts its name.
                lbVariables.ValueMember = "system_variable_name";
            }

            //package setting
            if (!string.IsNullOrWhiteSpace(packageName))
            {
                // Edit is called before the fields below are filled, so it comes ahead of the
                // validation that their TextChanged events raise.
                _validation.Edit();
                PackageController pCtrl = new PackageController();
                PackageModel model = pCtrl.GetSelectedForeachDataFlowPackage(packageName);

                //general settings
                txtPackageName.Text = model.PackageName;
                txtPackageQualifier.Text = model.PackageQualifier;
                // The connection lists were loaded at the top of this method, so these Text
                // assignments can match existing items.
                cbForEachConnection.Text = model.ForeachConnection;
                cbSourceConnection.Text = model.SourceConnection == "@[User::Item]" ? model.SourceConnection : model.SourceConnection;
                // The destination connection is set before schema and table because selecting it
                // reloads the schema list and clears its selection. In the other order, that would
                // wipe the loaded schema.
                cbDestinationConnection.Text = model.DestinationConnection;
                cbDestinationSchema.Text = model.DestinationSchema;
                cbDestinationTable.Text = model.DestinationTable;
                chbTruncateDestination.Checked = model.TruncateDestination;
                chbIdentityInsert.Checked = model.KeepIdentity;
                txtForeachQueryExpression.Text = model.ForeachQuery;
                txtSourceQueryExpression.Text = model.Query;
                cbUseBulkCopy.Checked = model.UseBulkCopy;
                // Assigning Checked above runs cbBulkCopy_CheckedChanged, which writes "0" or
                // unchecks the box. These two lines then restore the stored batch size and make
                // the enabled state follow the stored flag.
                txtBatchSize.Text = model.UseBulkCopy ? model.BatchSize.ToString() : string.Empty;
                txtBatchSize.Enabled = model.UseBulkCopy;

                //old package name
                _oldPackageName = model.PackageName;

                // Delete, Clone and the runtime command apply only to a stored package, so they
                // are shown only when one was loaded.
                btnDelete.Visible = true;
                btnClone.Visible = true;
                btnRuntimeCommand.Visible = true;
            }
        }

        /// <summary>
        /// Combox: load all connections
        /// </summary>
        private void LoadConnections()
        {
            ConnectionController conn = new ConnectionController();
            // The three lists are rebuilt from empty, so calling this again after adding a
            // connection does not duplicate items.
            cbSourceConnection.Items.Clear();
            cbDestinationConnection.Items.Clear();
            cbForEachConnection.Items.Clear();

            // The sentinel sits at index 0 of each list; the SelectionChangeCommitted handlers
            // compare against this exact text.
            cbSourceConnection.Items.Add("Add Data Connection");
            cbDestinationConnection.Items.Add("Add Data Connection");
            cbForEachConnection.Items.Add("Add Data Connection");

            foreach (var item in conn.GetConnections(_projectID))
            {
                cbDestinationConnection.Items.Add(item);
                cbSourceConnection.Items.Add(item);
                cbForEachConnection.Items.Add(item);
            }

            // Only the source list gets the "@[User::Item]" entry, after the stored connections;
            // cbBulkCopy_CheckedChanged looks for this same text.
            cbSourceConnection.Items.Add("@[User::Item]");
        }

        private void GetPackageName()
        {
            if (!string.IsNullOrWhiteSpace(cbDestinationTable.Text))
            {
                // Qualifier "Sales" with table "Orders" gives "Foreach Data Flow - Sales -
                // Orders"; with no table the name is "Foreach Data Flow - Sales".
                txtPackageName.Text = string.Format("Foreach Data Flow - {0} - {1}", txtPackageQualifier.Text, cbDestinationTable.Text);
            }
            else
            {
                txtPackageName.Text = string.Format("Foreach Data Flow - {0}", txtPackageQualifier.Text);
            }
        }
        #endregion
        #region Change grid layout
        /// <summary>
        /// Shows or hides panelDropDown, the 335-pixel parameter and variable panel, beside
        /// panelMainForm. In the normal window state the form grows or shrinks by 335 pixels; when
        /// maximized, the panel takes its space from the main panel instead.
        /// </summary>
        private void ChageFormLayout(bool isVisible)
        {
            // Maximized example, 1280 wide: the panel goes to x=945 and the main panel is 935
            // wide, both as high as the form minus 64.
            if (WindowState == FormWindowState.Maximized)
            {
                if (isVisible) //show parameter
                {
                    if (panelDropDown.Visible == false)
                    {
                        var width = this.Size.Width;
                        var height = this.Size.Height;

                        panelDropDown.Visible = true;
                        // 40 plus statusStripSize (24) is kept free at the bottom, so a form
                        // height of 545 gives panels 481 high.
                        panelDropDown.Size = new System.Drawing.Size(335, height - 40 - statusStripSize);
                        panelDropDown.Location = new System.Drawing.Point(width - 335, 0);

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new System.Drawing.Size(width - 345, height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                }
                else //hide parameter
                {
                    if (panelDropDown.Visible == true)
                    {
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        // Hiding while maximized keeps the form size and lets the main panel take
                        // the full width minus 20.
                        panelMainForm.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                }
            }
            else
            {
                if (isVisible) //show parameter
                {
                    if (panelDropDown.Visible == false)
                    {
                        var width = this.Size.Width;
                        var height = this.Size.Height;

                        // Normal-state example: a 650x545 form grows to 985x545, the panel goes to
                        // x=650 at 335x481, and the main panel becomes 640x481.
                        this.Size = new System.Drawing.Size(width + 335, height);
                        panelDropDown.Visible = true;
                        panelDropDown.Size = new System.Drawing.Size(335, height - 40 - statusStripSize);
                        panelDropDown.Location = new System.Drawing.Point(width, 0);

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new System.Drawing.Size(width - 10, height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                }
                else //hide parameter
                {
                    if (panelDropDown.Visible == true)
                    {
                        // Hiding reverses this: 985 wide shrinks back to 650, and the main panel
                        // is sized from the new width minus 20, giving 630x481.
                        this.Size = new System.Drawing.Size(this.Size.Width - 335, this.Size.Height);
                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                    else
                    {
                        // Hiding when the panel is already hidden only resizes the main panel to
                        // the current form size.
                        this.Size = new System.Drawing.Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;

                        panelMainForm.Visible = true;
                        panelMainForm.Size = new System.Drawing.Size(this.Size.Width - 20, this.Size.Height - 40 - statusStripSize);
                        panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                }
            }
        }
        #endregion

        #region validate input
        /// <summary>
        /// Re-checks the required controls, starting at controlNumber and moving forward through
        /// the indexes, wrapping from 7 back to 0, and stops at the first touched control that
        /// fails. The buttons at the end are then set from all eight ValidControl flags, including
        /// flags left from earlier calls.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            GetPackageName();

            // Runs up to eight passes. A pass that gets through index 7 resets controlNumber to 0,
            // so the next pass re-checks from the qualifier; starting at 5 with everything valid
            // checks 5, 6 and 7, then 0 to 7 on each remaining pass.
            for (int i = 0; i < 8; i++)
            {
                // txtPackageQualifier
                if (controlNumber == 0)
                {
                    // When the generated name still equals the stored name, checkUnique becomes
                    // false. The uniqueness lookup is then not made, and the walk stops here once
                    // KeyUp passes.
                    bool checkUnique = true;
                    if (!string.IsNullOrWhiteSpace(_oldPackageName) && txtPackageName.Text == _oldPackageName)
                    {
                        checkUnique = false;
                    }

                    // A control whose FirstKey flag is false is passed over without a check, and
                    // its ValidControl flag keeps whatever value it had.
                    if (_validation.FirstKey[0] == true && (!_validation.KeyUp(txtPackageQualifier, 0) || !checkUnique ||
                        !_validation.UniquePackageName(txtPackageName, 0, PackagePatternType.Foreach_Data_Flow))) break;
                    else controlNumber++;
                }

                // cbForEachConnection
                if (controlNumber == 1)
                {
                    // A false result from the validation controller's TextChanged stops the walk
                    // at this control.
                    if (_validation.FirstKey[1] == true && !_validation.TextChanged(cbForEachConnection, 1, "Please select or insert a for each connection.")) break;
                    else controlNumber++;
                }

                // txtForeachQueryExpression
                if (controlNumber == 2)
                {
                    // The query boxes never stop the walk; each sets its own flag and the matching
                    // Evaluate button, then moves on.
                    if (_validation.FirstKey[2] == true && txtForeachQueryExpression.Text.Length < 1)
                    {
                        toolStripStatusLabel.Text = "Please fill all empty values.";
                        _validation.ValidControl[2] = false;
                        btnEvaluateForeach.Enabled = false;
                    }
                    else if (_validation.FirstKey[2] == true)
                    {
                        toolStripStatusLabel.Text = "";
                        _validation.ValidControl[2] = true;
                        btnEvaluateForeach.Enabled = true;
                    }
                    // The index advances whether or not the query was checked, so an untouched
                    // query box is passed over.
                    controlNumber++;
                }

                // cbSourceConnection
                if (controlNumber == 3)
                {
                    if (_validation.FirstKey[3] == true && !_validation.TextChanged(cbSourceConnection, 3, "Please select or insert a source connection.")) break;
                    else controlNumber++;
                }

                // txtSourceQueryExpression 
                if (controlNumber == 4)
                {

                    // Same rule for the source query, tied to btnEvaluateExp.
                    if (_validation.FirstKey[4] == true && txtSourceQueryExpression.Text.Length < 1)
                    {
                        toolStripStatusLabel.Text = "Please fill all empty values.";
                        _validation.ValidControl[4] = false;
                        btnEvaluateExp.Enabled = false;
                    }
                    else if (_validation.FirstKey[4] == true)
                    {
                        toolStripStatusLabel.Text = "";
                        _validation.ValidControl[4] = true;
                        btnEvaluateExp.Enabled = true;
                    }
                    controlNumber++;
                }

                // cbDestinationConnection
                if (controlNumber == 5)
                {
                    if (_validation.FirstKey[5] == true && !_validation.TextChanged(cbDestinationConnection, 5, "Please select or insert a destination connection.")) break;
                    else controlNumber++;
                }

                // cbDestinationSchema
                if (controlNumber == 6)
                {
                    if (_validation.FirstKey[6] == true && !_validation.TextChanged(cbDestinationSchema, 6, "Please select or insert a destination schema.")) break;
                    else controlNumber++;
                }

                // cbDestinationTable
                if (controlNumber == 7)
                {
                    // After the destination table the walk wraps to the qualifier for the next
                    // pass.
                    if (_validation.FirstKey[7] == true && !_validation.TextChanged(cbDestinationTable, 7, "Please select or insert a destination table.")) break;
                    else controlNumber = 0;
                }
            }

            // Save, Run, Delete, Clone and the runtime command are enabled together, and only when
            // no slot is false.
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
            // Typing in the qualifier marks slot 0 as touched, so ValidateInput checks it from
            // then on.
            _validation.FirstKey[0] = true;
            ValidateInput(0);
        }

        private void CbForEachConnection_TextChanged(object sender, EventArgs e)
        {
            // The box is checked directly even before it counts as touched, and ValidateInput then
            // continues from index 1; the other connection, schema and table boxes follow the same
            // pattern.
            _validation.TextChanged(cbForEachConnection, 1, "Please select or insert a for each connection.");
            ValidateInput(1);
        }

        private void CbForEachConnection_DropDown(object sender, EventArgs e)
        {
            // Opening the list resets the back colour to white.
            cbForEachConnection.BackColor = System.Drawing.Color.White;
        }

        private void CbForEachConnection_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list re-runs validation only after this box counts as touched.
            if (_validation.FirstKey[1] == true)
            {
                ValidateInput(1);
            }
        }

        private void TxtForeachQueryExpression_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks slot 2 as touched so the for-each query is checked from here on.
            _validation.FirstKey[2] = true;
            ValidateInput(2);
        }

        private void CbSourceConnection_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbSourceConnection, 3, "Please select or insert a source connection.");
            ValidateInput(3);
        }

        private void CbSourceConnection_DropDown(object sender, EventArgs e)
        {
            cbSourceConnection.BackColor = System.Drawing.Color.White;
        }

        private void CbSourceConnection_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[3] == true)
            {
                ValidateInput(3);
            }
        }

        private void TxtSourceQueryExpression_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks slot 4 as touched so the source query is checked from here on.
            _validation.FirstKey[4] = true;
            ValidateInput(4);
        }

        private void CbDestinationConnection_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbDestinationConnection, 5, "Please select or insert a destination connection.");
            ValidateInput(5);
        }

        private void CbDestinationConnection_DropDown(object sender, EventArgs e)
        {
            cbDestinationConnection.BackColor = System.Drawing.Color.White;
        }

        private void CbDestinationConnection_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[5] == true)
            {
                ValidateInput(5);
            }
        }

        private void CbDestinationSchema_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbDestinationSchema, 6, "Please select or insert a destination schema.");
            ValidateInput(6);
        }

        private void CbDestinationSchema_DropDown(object sender, EventArgs e)
        {
            cbDestinationSchema.BackColor = System.Drawing.Color.White;
        }

        private void CbDestinationSchema_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[6] == true)
            {
                ValidateInput(6);
            }
        }

        private void CbDestinationTable_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbDestinationTable, 7, "Please select or insert a destination table.");
            ValidateInput(7);
        }

        private void CbDestinationTable_DropDown(object sender, EventArgs e)
        {
            cbDestinationTable.BackColor = System.Drawing.Color.White;
        }

        private void CbDestinationTable_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[7] == true)
            {
                ValidateInput(7);
            }
        }
        #endregion

        #region drag drop
        private void lbParameters_Enter(object sender, EventArgs e)
        {
            // Entering either list, or either query box, shows the parameter panel; leaving any of
            // them hides it again.
            ChageFormLayout(true);
        }

        private void lbParameters_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void lbParameters_DragEnter(object sender, DragEventArgs e)
        {
            // Copy is the only effect accepted, matching the effect the list boxes offer in
            // DoDragDrop.
            e.Effect = DragDropEffects.Copy;
        }

        private void lbParameters_MouseDown(object sender, MouseEventArgs e)
        {
            // The item under the mouse is selected first, so the drag carries the clicked
            // parameter; a click on empty space starts nothing.
            lbParameters.SelectedIndex = lbParameters.IndexFromPoint(e.X, e.Y);
            if (lbParameters.SelectedIndex != -1)
            {
                lbParameters.DoDragDrop(lbParameters.SelectedValue, DragDropEffects.Copy);
            }
        }

        private void txtQuery_DragDrop(object sender, DragEventArgs e)
        {
            // The dropped data is read as text; both list boxes start their drags with their
            // SelectedValue.
            string value = e.Data.GetData(DataFormats.Text).ToString();

            // Cursor.Position is in screen coordinates, so it is converted to the text box's
            // client coordinates before looking up the character index under the pointer.
            int indexOfPosition = txtSourceQueryExpression.GetCharIndexFromPosition(txtSourceQueryExpression.PointToClient(Cursor.Position));

            txtSourceQueryExpression.SelectionStart = indexOfPosition;
            txtSourceQueryExpression.SelectionLength = 0;
            // Replacing an empty selection inserts the value at that index without removing any
            // text.
            txtSourceQueryExpression.SelectedText = value;
        }

        private void txtSourceQueryExpression_DragOver(object sender, DragEventArgs e)
        {
            // Moves the caret under the pointer during the drag, so it marks where the drop will
            // insert.
            int indexOfPosition = txtSourceQueryExpression.GetCharIndexFromPosition(txtSourceQueryExpression.PointToClient(Cursor.Position));

            txtSourceQueryExpression.SelectionStart = indexOfPosition;
            txtSourceQueryExpression.SelectionLength = 0;
        }

        private void txtQuery_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void txtQuery_Enter(object sender, EventArgs e)
        {
            ChageFormLayout(true);
        }

        private void txtQuery_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void txtForeachQuery_DragDrop(object sender, DragEventArgs e)
        {
            // Same insertion as txtQuery_DragDrop, into the for-each query.
            string value = e.Data.GetData(DataFormats.Text).ToString();

            int indexOfPosition = txtForeachQueryExpression.GetCharIndexFromPosition(txtForeachQueryExpression.PointToClient(Cursor.Position));

            txtForeachQueryExpression.SelectionStart = indexOfPosition;
            txtForeachQueryExpression.SelectionLength = 0;
            txtForeachQueryExpression.SelectedText = value;
        }

        private void txtForeachQueryExpression_DragOver(object sender, DragEventArgs e)
        {
            // Same caret tracking as for the source query.
            int indexOfPosition = txtForeachQueryExpression.GetCharIndexFromPosition(txtForeachQueryExpression.PointToClient(Cursor.Position));

            txtForeachQueryExpression.SelectionStart = indexOfPosition;
            txtForeachQueryExpression.SelectionLength = 0;
        }

        private void txtForeachQuery_Leave(object sender, EventArgs e)
        {
            ChageFormLayout(false);
        }

        private void txtForeachQuery_Enter(object sender, EventArgs e)
        {
            ChageFormLayout(true);
        }

        private void txtForeachQuery_DragEnter(object sender, DragEventArgs e)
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
            // Same as lbParameters_MouseDown; here the drag carries the variable name, because
            // display and value use the same column.
            lbVariables.SelectedIndex = lbVariables.IndexFromPoint(e.X, e.Y);
            if (lbVariables.SelectedIndex != -1)
            {
                lbVariables.DoDragDrop(lbVariables.SelectedValue, DragDropEffects.Copy);
            }
        }
        #endregion
    }
}
