/*
 * Edits one data-flow package: a qualifier, a source connection and query, a destination
 * connection, schema and table, and the bulk-copy, truncate and identity options. The constructor
 * builds a ValidationController, then LoadData fills the connection, parameter and variable lists
 * and, when a package name is given, loads the stored package into the controls. Per-control event
 * handlers feed ValidateInput, which enables the action buttons only when no control is marked
 * invalid. GetPackageName rebuilds the read-only name from the fields, and GetPackageValue gathers
 * them into a PackageModel for the controllers to save, clone, run or evaluate. Closing follows
 * DialogResult: handlers set Ignore, which FormClosing turns into a cancelled close, and they set
 * OK only after a save, delete or clone goes through.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using ELTSnapDeveloper.Controller;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// A modal form whose Save, Run, Delete, Clone and Runtime Command buttons carry DialogResult
    /// OK from the designer. A click hands that value to the form before the handler runs, and
    /// those handlers overwrite it with Ignore, so FormClosing keeps the form open unless the
    /// handler sets OK again.
    /// </summary>
    public class frmPackageDataFlow : Form
    {
        #region Initialize Modules
        public frmPackageDataFlow(PackageModel model)
        {
            // Controls must exist before anything below touches them. _validation must be built
            // before LoadData, because LoadData calls _validation.Edit and its Text assignments
            // raise handlers that use _validation.
            InitializeComponent();
            // Built for six controls. FirstKey and ValidControl are indexed 0 to 5 in
            // ValidateInput, in this order: qualifier and name, source connection, source query,
            // destination connection, schema, table.
            _validation = new ValidationController(6, toolStripStatusLabel);
            _projectID = model.ProjectID;
            _projectName = model.ProjectName;
            _environmentName = model.EnvironmentName;
            _serverName = model.ServerName;
            _databaseName = model.DatabaseName;
            // Only a null PackageName marks the form as new.
            _isNew = (model.PackageName == null) ? true : false;
            if (_isNew)
            {
                // A new package has nothing stored yet, so Save and Run stay off until
                // ValidateInput finds every control valid, and the close button reads Cancel.
                btnCancel.Text = "Cancel";
                btnRun.Enabled = false;
                btnSave.Enabled = false;
            }
            LoadData(model.PackageName);
        }
        #endregion

        #region Change Form Layout For Drag And Drop
        /// <summary>
        /// Shows or hides the 340-pixel panel of draggable parameters and variables beside the main
        /// panel. In a normal window the form itself grows or shrinks by 340, so the main panel
        /// keeps its width. When maximized, the form size is fixed, so the panel is carved out of
        /// the right edge and the main panel narrows to the width minus 350. Example: a normal 674
        /// by 528 form becomes 1014 wide, with the panel at x 674 and 528 - 40 - 24 = 464 tall.
        /// </summary>
        private void ChageFormLayout(bool isVisible)
        {
            if (this.WindowState == FormWindowState.Maximized)
            {
                if (isVisible)
                {
                    if (panelDropDown.Visible)
                    {
                    }
                    else
                    {
                        // Sizes are read before any change, so the panel height and main panel
                        // width come from the same snapshot.
                        int currentWidth = this.Size.Width;
                        int currentHeight = this.Size.Height;
                        panelDropDown.Visible = true;
                        panelDropDown.Size = new Size(340, (currentHeight - 40 - statusStripSize));
                        panelDropDown.Location = new Point(currentWidth - 340, 0);
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(currentWidth - 350, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
                else
                {
                    // Maximized: the form width is unchanged, so hiding just gives the main panel
                    // the full width less 10.
                    if (panelDropDown.Visible)
                    {
                        this.Size = new Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(this.Size.Width - 10, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                    else
                    {
                        this.Size = new Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(this.Size.Width - 10, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
            }
            else
            {
                if (isVisible)
                {
                    // Already visible: skipping here keeps repeated Enter events from widening the
                    // form by another 340 each time.
                    if (panelDropDown.Visible)
                    {
                    }
                    else
                    {
                        int currentWidth = this.Size.Width;
                        int currentHeight = this.Size.Height;
                        // The form grows first, and the old width becomes the panel's x position,
                        // so the panel fills exactly the added 340 pixels.
                        this.Size = new Size(currentWidth + 340, currentHeight);
                        panelDropDown.Visible = true;
                        panelDropDown.Size = new Size(340, (currentHeight - 40 - statusStripSize));
                        panelDropDown.Location = new Point(currentWidth, 0);
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(currentWidth, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
                else
                {
                    // The form only shrinks when the panel was actually shown, which pairs each
                    // shrink with an earlier grow.
                    if (panelDropDown.Visible)
                    {
                        this.Size = new Size(this.Size.Width - 340, this.Size.Height);
                        panelDropDown.Visible = false;
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(this.Size.Width - 10, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                    else
                    {
                        // Panel already hidden: only the main panel is reset to the full width.
                        this.Size = new Size(this.Size.Width, this.Size.Height);
                        panelDropDown.Visible = false;
                        panelMainForm.Visible = true;
                        panelMainForm.Size = new Size(this.Size.Width - 10, panelMainForm.Size.Height);
                        panelMainForm.Location = new Point(0, 0);
                    }
                }
            }
        }
        #endregion

        #region Form Input Validation
        /// <summary>
        /// Re-checks controls starting at controlNumber and falling through to the later ones.
        /// After control 5 it wraps to 0, and the outer loop allows six passes, so every control
        /// can be reached from any start. A check runs only once its FirstKey slot is true. The
        /// first failing check breaks out, leaving the ValidControl flags of later controls as they
        /// were. Example: starting at 3, it checks 3, 4 and 5, then 0, 1 and 2 on the next pass,
        /// stopping at the first failure.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            for (int index = 0; index < 6; index++)
            {
                if (controlNumber == 0)
                {
                    // The name is rebuilt first so the checks below see the current qualifier,
                    // schema and table.
                    GetPackageName();
                    bool packageNameChanged = true;
                    // When an existing package's name is unchanged, packageNameChanged becomes
                    // false, and the check below stops the pass here without running the
                    // uniqueness test.
                    if (!string.IsNullOrWhiteSpace(_oldPackageName) && txtPackageName.Text == _oldPackageName)
                    {
                        packageNameChanged = false;
                    }
                    // Short-circuit order matters: KeyUp runs first, and UniquePackageName is only
                    // called when the qualifier passes and the name has changed.
                    if (_validation.FirstKey[0] && (!_validation.KeyUp(txtPackageQualifier, 0) || !packageNameChanged
                        || !(_validation.UniquePackageName(txtPackageName, 0, PackagePatternType.Data_Flow))))
                    {
                        break;
                    }
                    controlNumber++;
                }
                if (controlNumber == 1)
                {
                    if (_validation.FirstKey[1] && !_validation.TextChanged(cbSourceConnection, 1, "Please select or insert a source connection."))
                    {
                        break;
                    }
                    controlNumber++;
                }
                if (controlNumber == 2)
                {
                    // The query is checked inline rather than through _validation, and the same
                    // result also switches the Evaluate Expression button on or off.
                    if (_validation.FirstKey[2] && (txtSourceQuery.Text.Length < 1))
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
                    controlNumber++;
                }
                if (controlNumber == 3)
                {
                    if (_validation.FirstKey[3] && !_validation.TextChanged(cboDestinationConnection, 3, "Please select or insert a destination connection."))
                    {
                        break;
                    }
                    controlNumber++;
                }
                if (controlNumber == 4)
                {
                    if (_validation.FirstKey[4] && !_validation.TextChanged(cbSchema, 4, "Please select or insert a destination schema."))
                    {
                        break;
                    }
                    controlNumber++;
                }
                if (controlNumber == 5)
                {
                    if (_validation.FirstKey[5] && !_validation.TextChanged(cbTable, 5, "Please select or insert a destination table."))
                    {
                        break;
                    }
                    // Wrap back to the first control, so a pass begun mid-list still checks the
                    // earlier ones.
                    controlNumber = 0;
                }
            }
            // All five action buttons follow the ValidControl flags together. Delete, Clone and
            // Runtime Command stay hidden for new packages, so enabling them only shows when
            // editing.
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
            // The first key press arms the check for control 0; until then ValidateInput skips it.
            _validation.FirstKey[0] = true;
            ValidateInput(0);
        }

        private void CbSourceConnection_TextChanged(object sender, EventArgs e)
        {
            // The return value is not used here. ValidateInput repeats the same check once
            // FirstKey[1] is set.
            _validation.TextChanged(cbSourceConnection, 1, "Please select or insert a source connection.");
            ValidateInput(1);
        }

        private void CbSourceConnection_DropDown(object sender, EventArgs e)
        {
            cbSourceConnection.BackColor = Color.White;
        }

        private void CbSourceConnection_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list revalidates only once this control has been armed.
            if (_validation.FirstKey[1])
            {
                ValidateInput(1);
            }
        }

        private void TxtSourceQuery_KeyUp(object sender, KeyEventArgs e)
        {
            _validation.FirstKey[2] = true;
            ValidateInput(2);
        }

        private void CboDestinationConnection_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cboDestinationConnection, 3, "Please select or insert a destination connection.");
            ValidateInput(3);
        }

        private void CboDestinationConnection_DropDown(object sender, EventArgs e)
        {
            cboDestinationConnection.BackColor = Color.White;
        }

        private void CboDestinationConnection_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[3])
            {
                ValidateInput(3);
            }
        }

        private void CbSchema_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbSchema, 4, "Please select or insert a destination schema.");
            ValidateInput(4);
        }

        private void CbSchema_DropDown(object sender, EventArgs e)
        {
            cbSchema.BackColor = Color.White;
        }

        private void CbSchema_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[4])
            {
                ValidateInput(4);
            }
        }

        private void CbTable_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbTable, 5, "Please select or insert a destination table.");
            ValidateInput(5);
        }

        private void CbTable_DropDown(object sender, EventArgs e)
        {
            cbTable.BackColor = Color.White;
        }

        private void CbTable_DropDownClosed(object sender, EventArgs e)
        {
            if (_validation.FirstKey[5])
            {
                ValidateInput(5);
            }
        }
        #endregion

        #region Controls
        /// <summary>
        /// Status strip height. It is subtracted, together with a 40-pixel margin, from the form
        /// height when sizing the drop panel.
        /// </summary>
        private const int statusStripSize = 24;
        private bool _isNew;
        private int _projectID;
        /// <summary>
        /// The name of the package as stored, empty for a new package until the first save,
        /// evaluation or run. GetPackageValue sends it as OldPackageName, and delete and the
        /// dependency lookups use it.
        /// </summary>
        private string _oldPackageName = string.Empty;
        private string _projectName = string.Empty;
        private string _environmentName = string.Empty;
        private string _serverName = string.Empty;
        private string _databaseName = string.Empty;
        /// <summary>
        /// Executable base name taken from the configured runtime directory setting: the text after
        /// the last backslash, cut at its first dot. Example: C:\Tools\Runner.exe gives Runner. If
        /// the setting is missing, Split on null throws while the form is being constructed. Used
        /// to build the evaluate and runtime command lines.
        /// </summary>
        private string _runtimeName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\')[(ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length) - 1].Split('.')[0];
        private ValidationController _validation;

        /// <summary>
        /// Bulk copy stays checked only when both the source and destination names return at least
        /// one row from GetSelectedOledbConnection; the batch box then opens with 0. If either name
        /// is blank, nothing is checked or changed. Unticking disables and empties the batch box.
        /// </summary>
        private void cbUseBulkCopy_CheckedChanged(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            if (cbUseBulkCopy.Checked)
            {
                if (!string.IsNullOrWhiteSpace(cbSourceConnection.Text) && !string.IsNullOrWhiteSpace(cboDestinationConnection.Text))
                {
                    ConnectionController connectionController = new ConnectionController();
                    bool isSourceOLEDB = false;
                    bool isDestinationOLEDB = false;
                    var result = connectionController.GetSelectedOledbConnection(cbSourceConnection.Text);
                    if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                    {
                        isSourceOLEDB = true;
                    }
                    result = connectionController.GetSelectedOledbConnection(cboDestinationConnection.Text);
                    if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                    {
                        isDestinationOLEDB = true;
                    }
                    if (isSourceOLEDB && isDestinationOLEDB)
                    {
                        txtBatchSize.Enabled = true;
                        // During LoadData this 0 is replaced by the stored batch size, which is
                        // assigned right after Checked.
                        txtBatchSize.Text = "0";
                    }
                    else
                    {
                        // Unchecking re-enters this handler through CheckedChanged and takes the
                        // else branch, which disables and clears the batch box before the warning
                        // shows.
                        cbUseBulkCopy.Checked = false;
                        MessageBox.Show("Source and Destination connection must be an Data connection type.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            else
            {
                txtBatchSize.Enabled = false;
                txtBatchSize.Text = string.Empty;
            }
        }

        /// <summary>
        /// Fills the table list with the destination connection's tables for the committed schema.
        /// With no rows, the old table items stay. Clearing FirstKey[5] disarms the table check
        /// until it is set again.
        /// </summary>
        private void cbSchema_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ConnectionController connectionController = new ConnectionController();
            ParameterController parameterController = new ParameterController();
            var result = connectionController.GetTablesByConnectionName(cboDestinationConnection.Text, cbSchema.SelectedItem as string);
            if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
            {
                cbTable.Items.Clear();
                foreach (DataRow table in result.Tables[0].Rows)
                {
                    cbTable.Items.Add(table["table_name"]);
                }
                cbTable.SelectedIndex = -1;
            }
            _validation.FirstKey[5] = false;

        }

        private void btnEvaluateExp_Click(object sender, EventArgs e)
        {
            // Evaluating first saves the package, since the command below passes only its name
            // with -packages. It requires a qualifier and both connections.
            if (!string.IsNullOrWhiteSpace(txtPackageQualifier.Text) && !string.IsNullOrWhiteSpace(cbSourceConnection.Text) && !string.IsNullOrWhiteSpace(cboDestinationConnection.Text))
            {
                GetPackageName();
                try
                {
                    PackageController packageController = new PackageController();
                    packageController.SaveDataFlowPackage(GetPackageValue());
                    // From here on the form treats the package as stored: later saves send this as
                    // OldPackageName, and the dependency checks use it.
                    _oldPackageName = txtPackageName.Text;
                    if (_isNew)
                    {
                        _isNew = false;
                    }
                    MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The environment argument is passed empty and -evaluate Y is added. Otherwise
                    // the arguments match the command built in btnRuntimeCommand_Click.
                    using (frmEvaluateExpressionPreview frmEvaluateExpressionPreview = new frmEvaluateExpressionPreview($"/c {_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -environment \"\" -packages \"{txtPackageName.Text}\" -evaluate \"Y\""))
                    {
                        frmEvaluateExpressionPreview.ShowDialog();
                    }
                }
                catch (Exception exp)
                {
                    // A failure in saving or previewing is logged and shown, and the form stays
                    // open.
                    ErrorLogController errorLog = new ErrorLogController("");
                    errorLog.InsertErrorLog(exp);
                    MessageBox.Show(exp.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                toolStripStatusLabel.Text = "Please insert all required values before evaluating because the package will be automatically saved!";
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel carries DialogResult Cancel, which is already on the form when this runs,
            // so FormClosing lets the close through.
            this.Close();
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The clone dialog gets the current field values, not the stored package. Only a
            // confirmed clone sets OK and closes this form.
            using (frmClonePackage frmClonePackage = new frmClonePackage(GetPackageValue(), PackagePatternType.Data_Flow))
            {
                if (frmClonePackage.ShowDialog() == DialogResult.OK)
                {
                    DialogResult = DialogResult.OK;
                }
            }
        }

        private void btnSrcQueryHistory_Click(object sender, EventArgs e)
        {
            PackageController packageController = new PackageController();
            // History is looked up by the current package name, which GetPackageName may have
            // changed from the stored one.
            using (frmQueryHistory frmQueryHistory = new frmQueryHistory(packageController.GetQueryHistory(txtPackageName.Text, QueryHistoryPattern.Data_Flow, _projectID)))
            {
                frmQueryHistory.ShowDialog();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Rebuild the name before saving so it matches the current qualifier, schema and
            // table.
            GetPackageName();
            DialogResult = DialogResult.Ignore;
            PackageController packageController = new PackageController();
            // New packages skip the dependency lookup. For stored ones, more than one dependency
            // row brings up the warning dialog first. Declining leaves DialogResult at Ignore, so
            // the form stays open.
            if (!_isNew && packageController.ShowPackageDependencies(_oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (frmWarningConnection frmWarningConnection = new frmWarningConnection("Are you sure you want to save changes for selected package?", _oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (frmWarningConnection.ShowDialog() == DialogResult.OK)
                    {
                        packageController.SaveDataFlowPackage(GetPackageValue());
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                packageController.SaveDataFlowPackage(GetPackageValue());
                DialogResult = DialogResult.OK;
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            PackageController packageController = new PackageController();
            // Deletes by the stored name, not the edited one. More than one dependency row routes
            // through the warning dialog; otherwise a Yes/No box is used.
            if (packageController.ShowPackageDependencies(_oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (frmWarningConnection frmWarningConnection = new frmWarningConnection("Are you sure you want to delete selected package?", _oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (frmWarningConnection.ShowDialog() == DialogResult.OK)
                    {
                        packageController.DeleteDataFlowPackage(_oldPackageName);
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                var result = MessageBox.Show("Are you sure you want to delete selected package?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    packageController.DeleteDataFlowPackage(_oldPackageName);
                    DialogResult = DialogResult.OK;
                }
                // Close is called either way. After Yes, the OK result lets it through; after No,
                // the Ignore result makes FormClosing cancel it.
                this.Close();
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Run saves the current fields first, then asks for confirmation. The result stays
            // Ignore, so the form remains open after the run dialog.
            DialogResult = DialogResult.Ignore;
            PackageController packageController = new PackageController();
            packageController.SaveDataFlowPackage(GetPackageValue());
            _oldPackageName = txtPackageName.Text;
            using (frmRunConfirmationForm frmRunConfirmationForm = new frmRunConfirmationForm("Are you sure you want to run selected package?", _projectID, _environmentName, false))
            {
                if (frmRunConfirmationForm.ShowDialog() == DialogResult.OK)
                {
                    using (frmRunPackage frmRunPackage = new frmRunPackage(_serverName, _databaseName, _projectName, _environmentName, txtPackageName.Text))
                    {
                        frmRunPackage.ShowDialog();
                    }
                }
            }
        }

        private void frmPackageDataFlow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any handler that left Ignore keeps the form open; every other result closes it.
            e.Cancel = DialogResult == DialogResult.Ignore;
        }

        private void txtPackageQualifier_Leave(object sender, EventArgs e)
        {
            // Keeps the displayed name in step with the qualifier once the user leaves the box.
            GetPackageName();
        }

        private void cbSourceConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The first list entry is an action, not a connection. Choosing it opens the add
            // dialog, reloads both lists so a new connection appears, and clears the selection.
            // Setting SelectedIndex to -1 raises this event again with no item, which falls
            // through.
            if (cbSourceConnection.SelectedItem as string == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frmAddOleDBConnection = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frmAddOleDBConnection.ShowDialog();
                    LoadConnections();
                    cbSourceConnection.SelectedIndex = -1;
                }
            }
        }

        private void cboDestinationConnection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboDestinationConnection.SelectedItem as string == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection frmAddOleDBConnection = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = _projectID }))
                {
                    frmAddOleDBConnection.ShowDialog();
                    LoadConnections();
                    cboDestinationConnection.SelectedIndex = -1;
                }
            }
            else
            {
                // Choosing a real destination loads its schemas and disarms the schema check. An
                // empty result keeps the old schema items.
                PackageController packageController = new PackageController();
                ConnectionController connectionController = new ConnectionController();
                if (!string.IsNullOrWhiteSpace(cboDestinationConnection.Text))
                {
                    var result = connectionController.GetSchemasByConnectionName(cboDestinationConnection.Text);
                    if (result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                    {
                        cbSchema.Items.Clear();
                        foreach (DataRow table in result.Tables[0].Rows)
                        {
                            cbSchema.Items.Add(table["table_schema"]);
                        }
                        cbSchema.SelectedIndex = -1;
                    }
                    _validation.FirstKey[4] = false;
                }
            }
        }

        /// <summary>
        /// Schema and table changes feed into the generated package name, as do the Leave handlers
        /// below.
        /// </summary>
        private void cbSchema_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void cbTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void cbSchema_Leave(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void cbTable_Leave(object sender, EventArgs e)
        {
            GetPackageName();
        }

        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            // The runtime command line shown to the user. It names the server, database, project
            // and package, while the environment name is passed to frmCommand separately.
            string command = $"{_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -packages \"{txtPackageName.Text}\"";
            DialogResult = DialogResult.Ignore;
            using (frmCommand frmCommand = new frmCommand(command, _projectID, _environmentName))
            {
                frmCommand.ShowDialog();
            }
        }

        private void lbParameters_Enter(object sender, EventArgs e)
        {
            // Focus on either list or on the query box shows the drop panel, and leaving any of
            // them hides it.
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
            // This drags SelectedValue, which is the parameter_reference_ads column set in
            // LoadData, rather than the displayed name. The item under the mouse is selected
            // first; a click on empty space, at index -1, starts no drag.
            lbParameters.SelectedIndex = lbParameters.IndexFromPoint(e.X, e.Y);
            if (lbParameters.SelectedIndex != -1)
            {
                lbParameters.DoDragDrop(lbParameters.SelectedValue, DragDropEffects.Copy);
            }
        }

        private void txtSourceQuery_DragDrop(object sender, DragEventArgs e)
        {
            // The dragged value arrives as text and is inserted at the character under the cursor.
            // Screen coordinates are converted to the box's client space, the caret moves there
            // with a zero-length selection, and assigning SelectedText inserts without replacing
            // anything.
            string selectedObj = e.Data.GetData(DataFormats.Text).ToString();
            int index = txtSourceQuery.GetCharIndexFromPosition(txtSourceQuery.PointToClient(Cursor.Position));
            txtSourceQuery.SelectionStart = index;
            txtSourceQuery.SelectionLength = 0;
            txtSourceQuery.SelectedText = selectedObj;
        }

        private void txtSourceQuery_DragOver(object sender, DragEventArgs e)
        {
            // Moves the caret with the mouse during the drag, so the user sees where the text will
            // land.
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
            // Same pattern as the parameter list, but here ValueMember equals DisplayMember, so
            // the variable's name itself is dragged.
            lbVariables.SelectedIndex = lbVariables.IndexFromPoint(e.X, e.Y);
            if (lbVariables.SelectedIndex != -1)
            {
                lbVariables.DoDragDrop(lbVariables.SelectedValue, DragDropEffects.Copy);
            }
        }
        #endregion

        #region View Methodes
        /// <summary>
        /// Snapshot of the form as a PackageModel for save, run, clone and evaluate. Example: with
        /// bulk copy on and batch text 5000, BatchSize is 5000; with text abc, or with bulk copy
        /// off, it is 0.
        /// </summary>
        private PackageModel GetPackageValue()
        {
            PackageModel packageModel = new PackageModel
            {
                PackageName = txtPackageName.Text,
                PackageQualifier = txtPackageQualifier.Text,
                SourceConnection = cbSourceConnection.Text,
                Query = txtSourceQuery.Text.TrimStart().TrimEnd(),
                DestinationConnection = cboDestinationConnection.Text,
                DestinationSchema = cbSchema.Text,
                DestinationTable = cbTable.Text,
                TruncateDestination = chbTruncateDestination.Checked,
                KeepIdentity = chbIdentityInsert.Checked
            };
            // A new package has no stored name, so its current name doubles as the old one. An
            // edited package sends its stored name, so a rename can be matched.
            packageModel.OldPackageName = (_oldPackageName == "") ? txtPackageName.Text : _oldPackageName;
            packageModel.ProjectID = _projectID;
            packageModel.UseBulkCopy = cbUseBulkCopy.Checked;
            int batchSize = 0;
            if (cbUseBulkCopy.Checked)
            {
                // TryParse leaves 0 when the text is not a whole number.
                int.TryParse(txtBatchSize.Text, out batchSize);
            }
            packageModel.BatchSize = batchSize;
            return packageModel;
        }

        /// <summary>
        /// Fills the lists, then, for an existing package, loads it into the controls. Connections
        /// are loaded before their Text is set, because these drop-down lists only show an entry
        /// they contain.
        /// </summary>
        private void LoadData(string packageName)
        {
            LoadConnections();
            ParameterController parameterController = new ParameterController();
            // Parameters show their name but drag their parameter_reference_ads value.
            lbParameters.DataSource = parameterController.GetParametersInProject(_projectID).Tables[0];
            lbParameters.DisplayMember = "parameter_name";
            lbParameters.ValueMember = "parameter_reference_ads";
            var systemVariablesInfoFromProjectDB = parameterController.GetSystemVariables();

            if (systemVariablesInfoFromProjectDB != null && systemVariablesInfoFromProjectDB.Tables.Count > 0)
            {
                lbVariables.DataSource = systemVariablesInfoFromProjectDB.Tables[0];
                lbVariables.DisplayMember = "system_variable_name";
                lbVariables.ValueMember = "system_variable_name";
            }

            // The schema and table items are cleared before the destination connection is set
            // below. Setting that connection raises its SelectedIndexChanged handler, which
            // refills the schema list for it.
            cbSchema.Items.Clear();
            cbTable.Items.Clear();
            if (string.IsNullOrWhiteSpace(packageName))
            {
                cbSchema.SelectedIndex = -1;
                cbTable.SelectedIndex = -1;
            }
            else
            {
                _validation.Edit();
                PackageController packageController = new PackageController();
                PackageModel model = packageController.GetSelectedDataFlowPackage(packageName);
                txtPackageName.Text = model.PackageName;
                txtPackageQualifier.Text = model.PackageQualifier;
                txtSourceQuery.Text = model.Query;

                cbSourceConnection.Text = model.SourceConnection;
                cboDestinationConnection.Text = model.DestinationConnection;

                cbSchema.Text = model.DestinationSchema;
                cbTable.Text = model.DestinationTable;
                chbTruncateDestination.Checked = model.TruncateDestination;
                chbIdentityInsert.Checked = model.KeepIdentity;

                cbSourceConnection.Text = model.SourceConnection;
                cboDestinationConnection.Text = model.DestinationConnection;
                cbSchema.Text = model.DestinationSchema;
                cbTable.Text = model.DestinationTable;

                // Checked raises cbUseBulkCopy_CheckedChanged, which may put 0 in the batch box.
                // The next two lines then restore the stored values.
                cbUseBulkCopy.Checked = model.UseBulkCopy;
                txtBatchSize.Text = (model.UseBulkCopy) ? model.BatchSize.ToString() : string.Empty;
                txtBatchSize.Enabled = model.UseBulkCopy;

                txtPackageSourceControl.Text = model.PackageSourceControl;

                // Remember the stored name for later renames, dependency checks and delete.
                _oldPackageName = model.PackageName;
                // A package with a source-control value is shown read-only.
                if (!string.IsNullOrWhiteSpace(model.PackageSourceControl))
                {
                    SetAllControlsToReadOnly();
                }
                // Delete, Clone and Runtime Command only apply to stored packages.
                btnDelete.Visible = true;
                btnClone.Visible = true;
                btnRuntimeCommand.Visible = true;
            }
        }

        /// <summary>
        /// Disables every input field. The buttons are left as ValidateInput set them.
        /// </summary>
        private void SetAllControlsToReadOnly()
        {
            txtPackageName.Enabled = false;
            txtPackageQualifier.Enabled = false;
            txtSourceQuery.Enabled = false;
            cbSourceConnection.Enabled = false;
            cboDestinationConnection.Enabled = false;
            cbSchema.Enabled = false;
            cbTable.Enabled = false;
            chbTruncateDestination.Enabled = false;
            chbIdentityInsert.Enabled = false;

            cbSourceConnection.Enabled = false;
            cboDestinationConnection.Enabled = false;
            cbSchema.Enabled = false;
            cbTable.Enabled = false;

            cbUseBulkCopy.Enabled = false;
            txtBatchSize.Enabled = false;
            txtBatchSize.Enabled = false;
        }

        private void LoadConnections()
        {
            // Both lists get the Add Data Connection entry at index 0, then the same connections
            // in the order returned. Clearing first keeps repeated calls from adding duplicates.
            ConnectionController connectionController = new ConnectionController();
            cbSourceConnection.Items.Clear();
            cboDestinationConnection.Items.Clear();
            List<object> connections = connectionController.GetConnections(_projectID);
            cbSourceConnection.Items.Add(@"Add Data Connection");
            cboDestinationConnection.Items.Add("Add Data Connection");
            foreach (object connection in connections)
            {
                cboDestinationConnection.Items.Add(connection);
                cbSourceConnection.Items.Add(connection);
            }
        }

        /// <summary>
        /// Derives the read-only package name. Example: qualifier Sales, schema dbo and table
        /// Orders give Data Flow - Sales - dbo.Orders. With no table the name is Data Flow - Sales,
        /// and the schema is left out.
        /// </summary>
        private void GetPackageName()
        {
            if (!string.IsNullOrWhiteSpace(cbTable.Text))
            {
                txtPackageName.Text = $"Data Flow - {txtPackageQualifier.Text} - {cbSchema.Text}.{cbTable.Text}";
            }
            else
            {
                txtPackageName.Text = $"Data Flow - {txtPackageQualifier.Text}";
            }
        }
        #endregion

        #region Designer generated code
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. The drop panel starts hidden and 8 pixels wide, and
        /// ChageFormLayout sizes it later. Both connection lists are DropDownList combos that also
        /// route SelectedIndexChanged into their TextChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.lbVariables = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbParameters = new System.Windows.Forms.ListBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelMainForm = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtPackageSourceControl = new System.Windows.Forms.TextBox();
            this.btnRuntimeCommand = new System.Windows.Forms.Button();
            this.gbDatabaseDestination = new System.Windows.Forms.GroupBox();
            this.txtBatchSize = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbUseBulkCopy = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chbIdentityInsert = new System.Windows.Forms.CheckBox();
            this.chbTruncateDestination = new System.Windows.Forms.CheckBox();
            this.cbTable = new System.Windows.Forms.ComboBox();
            this.cbSchema = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbTruncDestination = new System.Windows.Forms.Label();
            this.lbUserInsertOnDest = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnEvaluateExp = new System.Windows.Forms.Button();
            this.btnClone = new System.Windows.Forms.Button();
            this.txtPackageQualifier = new System.Windows.Forms.TextBox();
            this.txtSourceQuery = new System.Windows.Forms.TextBox();
            this.btnSrcQueryHistory = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.cboDestinationConnection = new System.Windows.Forms.ComboBox();
            this.lblSourceConnection = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lblPackageQualifier = new System.Windows.Forms.Label();
            this.lblSourcQueryy = new System.Windows.Forms.Label();
            this.txtPackageName = new System.Windows.Forms.TextBox();
            this.lblDestinationConnection = new System.Windows.Forms.Label();
            this.lblPackageName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.cbSourceConnection = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDropDown.SuspendLayout();
            this.panelMainForm.SuspendLayout();
            this.gbDatabaseDestination.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDropDown
            // 
            this.panelDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDropDown.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelDropDown.Controls.Add(this.lbVariables);
            this.panelDropDown.Controls.Add(this.label7);
            this.panelDropDown.Controls.Add(this.lbParameters);
            this.panelDropDown.Controls.Add(this.label8);
            this.panelDropDown.Location = new System.Drawing.Point(649, 0);
            this.panelDropDown.Margin = new System.Windows.Forms.Padding(2);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(8, 485);
            this.panelDropDown.TabIndex = 95;
            this.panelDropDown.Visible = false;
            // 
            // lbVariables
            // 
            this.lbVariables.AllowDrop = true;
            this.lbVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVariables.FormattingEnabled = true;
            this.lbVariables.Location = new System.Drawing.Point(5, 255);
            this.lbVariables.Margin = new System.Windows.Forms.Padding(2);
            this.lbVariables.Name = "lbVariables";
            this.lbVariables.Size = new System.Drawing.Size(1, 225);
            this.lbVariables.TabIndex = 1;
            this.lbVariables.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbVariables_DragEnter);
            this.lbVariables.Enter += new System.EventHandler(this.lbVariables_Enter);
            this.lbVariables.Leave += new System.EventHandler(this.lbVariables_Leave);
            this.lbVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbVariables_MouseDown);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 232);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(254, 17);
            this.label7.TabIndex = 2;
            this.label7.Text = "System Variables (Use Drag and Drop)";
            // 
            // lbParameters
            // 
            this.lbParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbParameters.FormattingEnabled = true;
            this.lbParameters.Location = new System.Drawing.Point(5, 25);
            this.lbParameters.Margin = new System.Windows.Forms.Padding(2);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.Size = new System.Drawing.Size(1, 173);
            this.lbParameters.TabIndex = 0;
            this.lbParameters.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbParameters_DragEnter);
            this.lbParameters.Enter += new System.EventHandler(this.lbParameters_Enter);
            this.lbParameters.Leave += new System.EventHandler(this.lbParameters_Leave);
            this.lbParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbParameters_MouseDown);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(2, 4);
            this.label8.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(281, 17);
            this.label8.TabIndex = 0;
            this.label8.Text = "Parameters in Project (Use Drag and Drop)";
            // 
            // panelMainForm
            // 
            this.panelMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainForm.Controls.Add(this.label4);
            this.panelMainForm.Controls.Add(this.txtPackageSourceControl);
            this.panelMainForm.Controls.Add(this.btnRuntimeCommand);
            this.panelMainForm.Controls.Add(this.gbDatabaseDestination);
            this.panelMainForm.Controls.Add(this.label1);
            this.panelMainForm.Controls.Add(this.btnEvaluateExp);
            this.panelMainForm.Controls.Add(this.btnClone);
            this.panelMainForm.Controls.Add(this.txtPackageQualifier);
            this.panelMainForm.Controls.Add(this.txtSourceQuery);
            this.panelMainForm.Controls.Add(this.btnSrcQueryHistory);
            this.panelMainForm.Controls.Add(this.btnCancel);
            this.panelMainForm.Controls.Add(this.cboDestinationConnection);
            this.panelMainForm.Controls.Add(this.lblSourceConnection);
            this.panelMainForm.Controls.Add(this.btnDelete);
            this.panelMainForm.Controls.Add(this.lblPackageQualifier);
            this.panelMainForm.Controls.Add(this.lblSourcQueryy);
            this.panelMainForm.Controls.Add(this.txtPackageName);
            this.panelMainForm.Controls.Add(this.lblDestinationConnection);
            this.panelMainForm.Controls.Add(this.lblPackageName);
            this.panelMainForm.Controls.Add(this.btnSave);
            this.panelMainForm.Controls.Add(this.btnRun);
            this.panelMainForm.Controls.Add(this.cbSourceConnection);
            this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            this.panelMainForm.Margin = new System.Windows.Forms.Padding(2);
            this.panelMainForm.Name = "panelMainForm";
            this.panelMainForm.Size = new System.Drawing.Size(656, 466);
            this.panelMainForm.TabIndex = 0;
            // 
            // btnRuntimeCommand
            // 
            this.btnRuntimeCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuntimeCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRuntimeCommand.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRuntimeCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRuntimeCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRuntimeCommand.Location = new System.Drawing.Point(164, 440);
            this.btnRuntimeCommand.Name = "btnRuntimeCommand";
            this.btnRuntimeCommand.Size = new System.Drawing.Size(75, 23);
            this.btnRuntimeCommand.TabIndex = 11;
            this.btnRuntimeCommand.Text = "Runtime Command";
            this.btnRuntimeCommand.UseVisualStyleBackColor = false;
            this.btnRuntimeCommand.Visible = false;
            this.btnRuntimeCommand.Click += new System.EventHandler(this.btnRuntimeCommand_Click);
            // 
            // gbDatabaseDestination
            // 
            this.gbDatabaseDestination.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDatabaseDestination.Controls.Add(this.txtBatchSize);
            this.gbDatabaseDestination.Controls.Add(this.label3);
            this.gbDatabaseDestination.Controls.Add(this.cbUseBulkCopy);
            this.gbDatabaseDestination.Controls.Add(this.label2);
            this.gbDatabaseDestination.Controls.Add(this.chbIdentityInsert);
            this.gbDatabaseDestination.Controls.Add(this.chbTruncateDestination);
            this.gbDatabaseDestination.Controls.Add(this.cbTable);
            this.gbDatabaseDestination.Controls.Add(this.cbSchema);
            this.gbDatabaseDestination.Controls.Add(this.label9);
            this.gbDatabaseDestination.Controls.Add(this.lbTruncDestination);
            this.gbDatabaseDestination.Controls.Add(this.lbUserInsertOnDest);
            this.gbDatabaseDestination.Controls.Add(this.label10);
            this.gbDatabaseDestination.Location = new System.Drawing.Point(3, 354);
            this.gbDatabaseDestination.Name = "gbDatabaseDestination";
            this.gbDatabaseDestination.Size = new System.Drawing.Size(650, 80);
            this.gbDatabaseDestination.TabIndex = 7;
            this.gbDatabaseDestination.TabStop = false;
            this.gbDatabaseDestination.Text = "Database Destination";
            // 
            // txtBatchSize
            // 
            this.txtBatchSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchSize.Enabled = false;
            this.txtBatchSize.Location = new System.Drawing.Point(91, 54);
            this.txtBatchSize.Name = "txtBatchSize";
            this.txtBatchSize.Size = new System.Drawing.Size(199, 20);
            this.txtBatchSize.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(5, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(84, 13);
            this.label3.TabIndex = 14;
            this.label3.Text = "Batch Size";
            // 
            // cbUseBulkCopy
            // 
            this.cbUseBulkCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUseBulkCopy.AutoSize = true;
            this.cbUseBulkCopy.Location = new System.Drawing.Point(91, 37);
            this.cbUseBulkCopy.Name = "cbUseBulkCopy";
            this.cbUseBulkCopy.Size = new System.Drawing.Size(15, 14);
            this.cbUseBulkCopy.TabIndex = 9;
            this.cbUseBulkCopy.UseVisualStyleBackColor = true;
            this.cbUseBulkCopy.CheckedChanged += new System.EventHandler(this.cbUseBulkCopy_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.Location = new System.Drawing.Point(5, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Use Bulk Copy?";
            // 
            // chbIdentityInsert
            // 
            this.chbIdentityInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbIdentityInsert.AutoSize = true;
            this.chbIdentityInsert.Location = new System.Drawing.Point(559, 56);
            this.chbIdentityInsert.Name = "chbIdentityInsert";
            this.chbIdentityInsert.Size = new System.Drawing.Size(15, 14);
            this.chbIdentityInsert.TabIndex = 12;
            this.chbIdentityInsert.UseVisualStyleBackColor = true;
            // 
            // chbTruncateDestination
            // 
            this.chbTruncateDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbTruncateDestination.AutoSize = true;
            this.chbTruncateDestination.Location = new System.Drawing.Point(559, 37);
            this.chbTruncateDestination.Name = "chbTruncateDestination";
            this.chbTruncateDestination.Size = new System.Drawing.Size(15, 14);
            this.chbTruncateDestination.TabIndex = 10;
            this.chbTruncateDestination.UseVisualStyleBackColor = true;
            // 
            // cbTable
            // 
            this.cbTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTable.FormattingEnabled = true;
            this.cbTable.Location = new System.Drawing.Point(386, 14);
            this.cbTable.Name = "cbTable";
            this.cbTable.Size = new System.Drawing.Size(255, 21);
            this.cbTable.TabIndex = 8;
            this.cbTable.DropDown += new System.EventHandler(this.CbTable_DropDown);
            this.cbTable.SelectedIndexChanged += new System.EventHandler(this.cbTable_SelectedIndexChanged);
            this.cbTable.DropDownClosed += new System.EventHandler(this.CbTable_DropDownClosed);
            this.cbTable.TextChanged += new System.EventHandler(this.CbTable_TextChanged);
            this.cbTable.Leave += new System.EventHandler(this.cbTable_Leave);
            // 
            // cbSchema
            // 
            this.cbSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbSchema.FormattingEnabled = true;
            this.cbSchema.Location = new System.Drawing.Point(59, 14);
            this.cbSchema.Name = "cbSchema";
            this.cbSchema.Size = new System.Drawing.Size(255, 21);
            this.cbSchema.TabIndex = 7;
            this.cbSchema.DropDown += new System.EventHandler(this.CbSchema_DropDown);
            this.cbSchema.SelectedIndexChanged += new System.EventHandler(this.cbSchema_SelectedIndexChanged);
            this.cbSchema.SelectionChangeCommitted += new System.EventHandler(this.cbSchema_SelectionChangeCommitted);
            this.cbSchema.DropDownClosed += new System.EventHandler(this.CbSchema_DropDownClosed);
            this.cbSchema.TextChanged += new System.EventHandler(this.CbSchema_TextChanged);
            this.cbSchema.Leave += new System.EventHandler(this.cbSchema_Leave);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.Location = new System.Drawing.Point(4, 18);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(46, 13);
            this.label9.TabIndex = 8;
            this.label9.Text = "Schema";
            // 
            // lbTruncDestination
            // 
            this.lbTruncDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbTruncDestination.Location = new System.Drawing.Point(431, 37);
            this.lbTruncDestination.Name = "lbTruncDestination";
            this.lbTruncDestination.Size = new System.Drawing.Size(112, 13);
            this.lbTruncDestination.TabIndex = 10;
            this.lbTruncDestination.Text = "Truncate Destination?";
            // 
            // lbUserInsertOnDest
            // 
            this.lbUserInsertOnDest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbUserInsertOnDest.Location = new System.Drawing.Point(374, 58);
            this.lbUserInsertOnDest.Name = "lbUserInsertOnDest";
            this.lbUserInsertOnDest.Size = new System.Drawing.Size(169, 13);
            this.lbUserInsertOnDest.TabIndex = 11;
            this.lbUserInsertOnDest.Text = "Use Identity Insert on Destination?";
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.Location = new System.Drawing.Point(346, 17);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "Table";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(4, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(268, 24);
            this.label1.TabIndex = 69;
            this.label1.Text = "Package Config (Data Flow)";
            // 
            // btnEvaluateExp
            // 
            this.btnEvaluateExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnEvaluateExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateExp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateExp.Location = new System.Drawing.Point(416, 298);
            this.btnEvaluateExp.Margin = new System.Windows.Forms.Padding(2);
            this.btnEvaluateExp.Name = "btnEvaluateExp";
            this.btnEvaluateExp.Size = new System.Drawing.Size(126, 23);
            this.btnEvaluateExp.TabIndex = 4;
            this.btnEvaluateExp.Text = "Evaluate Expression";
            this.btnEvaluateExp.UseVisualStyleBackColor = false;
            this.btnEvaluateExp.Click += new System.EventHandler(this.btnEvaluateExp_Click);
            // 
            // btnClone
            // 
            this.btnClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnClone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClone.Location = new System.Drawing.Point(244, 440);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(75, 23);
            this.btnClone.TabIndex = 12;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // txtPackageQualifier
            // 
            this.txtPackageQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageQualifier.Location = new System.Drawing.Point(156, 82);
            this.txtPackageQualifier.Name = "txtPackageQualifier";
            this.txtPackageQualifier.Size = new System.Drawing.Size(488, 20);
            this.txtPackageQualifier.TabIndex = 0;
            this.txtPackageQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPackageQualifier_KeyUp);
            this.txtPackageQualifier.Leave += new System.EventHandler(this.txtPackageQualifier_Leave);
            // 
            // txtSourceQuery
            // 
            this.txtSourceQuery.AllowDrop = true;
            this.txtSourceQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceQuery.Location = new System.Drawing.Point(156, 135);
            this.txtSourceQuery.MinimumSize = new System.Drawing.Size(4, 9);
            this.txtSourceQuery.Multiline = true;
            this.txtSourceQuery.Name = "txtSourceQuery";
            this.txtSourceQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSourceQuery.Size = new System.Drawing.Size(488, 157);
            this.txtSourceQuery.TabIndex = 3;
            this.txtSourceQuery.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtSourceQuery_DragDrop);
            this.txtSourceQuery.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtSourceQuery_DragEnter);
            this.txtSourceQuery.DragOver += new System.Windows.Forms.DragEventHandler(this.txtSourceQuery_DragOver);
            this.txtSourceQuery.Enter += new System.EventHandler(this.txtSourceQuery_Enter);
            this.txtSourceQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSourceQuery_KeyUp);
            this.txtSourceQuery.Leave += new System.EventHandler(this.txtSourceQuery_Leave);
            // 
            // btnSrcQueryHistory
            // 
            this.btnSrcQueryHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSrcQueryHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnSrcQueryHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSrcQueryHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSrcQueryHistory.Location = new System.Drawing.Point(547, 298);
            this.btnSrcQueryHistory.MaximumSize = new System.Drawing.Size(97, 23);
            this.btnSrcQueryHistory.MinimumSize = new System.Drawing.Size(97, 23);
            this.btnSrcQueryHistory.Name = "btnSrcQueryHistory";
            this.btnSrcQueryHistory.Size = new System.Drawing.Size(97, 23);
            this.btnSrcQueryHistory.TabIndex = 5;
            this.btnSrcQueryHistory.Text = "Query History";
            this.btnSrcQueryHistory.UseVisualStyleBackColor = false;
            this.btnSrcQueryHistory.Click += new System.EventHandler(this.btnSrcQueryHistory_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(568, 440);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // cboDestinationConnection
            // 
            this.cboDestinationConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboDestinationConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboDestinationConnection.FormattingEnabled = true;
            this.cboDestinationConnection.Location = new System.Drawing.Point(156, 328);
            this.cboDestinationConnection.Name = "cboDestinationConnection";
            this.cboDestinationConnection.Size = new System.Drawing.Size(488, 21);
            this.cboDestinationConnection.TabIndex = 6;
            this.cboDestinationConnection.DropDown += new System.EventHandler(this.CboDestinationConnection_DropDown);
            this.cboDestinationConnection.SelectedIndexChanged += new System.EventHandler(this.cboDestinationConnection_SelectedIndexChanged);
            this.cboDestinationConnection.DropDownClosed += new System.EventHandler(this.CboDestinationConnection_DropDownClosed);
            this.cboDestinationConnection.TextChanged += new System.EventHandler(this.CboDestinationConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cboDestinationConnection.SelectedIndexChanged += new System.EventHandler(this.CboDestinationConnection_TextChanged);
            // 
            // lblSourceConnection
            // 
            this.lblSourceConnection.Location = new System.Drawing.Point(4, 111);
            this.lblSourceConnection.Name = "lblSourceConnection";
            this.lblSourceConnection.Size = new System.Drawing.Size(98, 13);
            this.lblSourceConnection.TabIndex = 73;
            this.lblSourceConnection.Text = "Source Connection";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(326, 440);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // lblPackageQualifier
            // 
            this.lblPackageQualifier.Location = new System.Drawing.Point(4, 85);
            this.lblPackageQualifier.Name = "lblPackageQualifier";
            this.lblPackageQualifier.Size = new System.Drawing.Size(91, 13);
            this.lblPackageQualifier.TabIndex = 72;
            this.lblPackageQualifier.Text = "Package Qualifier";
            // 
            // lblSourcQueryy
            // 
            this.lblSourcQueryy.Location = new System.Drawing.Point(4, 138);
            this.lblSourcQueryy.Name = "lblSourcQueryy";
            this.lblSourcQueryy.Size = new System.Drawing.Size(72, 13);
            this.lblSourcQueryy.TabIndex = 78;
            this.lblSourcQueryy.Text = "Source Query";
            // 
            // txtPackageName
            // 
            this.txtPackageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageName.Location = new System.Drawing.Point(156, 30);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.ReadOnly = true;
            this.txtPackageName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtPackageName.Size = new System.Drawing.Size(488, 20);
            this.txtPackageName.TabIndex = 89;
            this.txtPackageName.TabStop = false;
            // 
            // lblDestinationConnection
            // 
            this.lblDestinationConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDestinationConnection.Location = new System.Drawing.Point(4, 330);
            this.lblDestinationConnection.Name = "lblDestinationConnection";
            this.lblDestinationConnection.Size = new System.Drawing.Size(117, 13);
            this.lblDestinationConnection.TabIndex = 81;
            this.lblDestinationConnection.Text = "Destination Connection";
            // 
            // lblPackageName
            // 
            this.lblPackageName.Location = new System.Drawing.Point(4, 33);
            this.lblPackageName.Name = "lblPackageName";
            this.lblPackageName.Size = new System.Drawing.Size(81, 13);
            this.lblPackageName.TabIndex = 88;
            this.lblPackageName.Text = "Package Name";
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(488, 440);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 15;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(175)))), ((int)(((byte)(57)))));
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRun.Location = new System.Drawing.Point(406, 440);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 14;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // cbSourceConnection
            // 
            this.cbSourceConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSourceConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceConnection.FormattingEnabled = true;
            this.cbSourceConnection.Location = new System.Drawing.Point(156, 108);
            this.cbSourceConnection.Name = "cbSourceConnection";
            this.cbSourceConnection.Size = new System.Drawing.Size(488, 21);
            this.cbSourceConnection.TabIndex = 1;
            this.cbSourceConnection.DropDown += new System.EventHandler(this.CbSourceConnection_DropDown);
            this.cbSourceConnection.SelectedIndexChanged += new System.EventHandler(this.cbSourceConnection_SelectedIndexChanged);
            this.cbSourceConnection.DropDownClosed += new System.EventHandler(this.CbSourceConnection_DropDownClosed);
            this.cbSourceConnection.TextChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbSourceConnection.SelectedIndexChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 467);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(658, 22);
            this.statusStrip1.TabIndex = 96;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // txtPackageSourceControl
            // 
            this.txtPackageSourceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageSourceControl.Location = new System.Drawing.Point(156, 56);
            this.txtPackageSourceControl.Name = "txtPackageSourceControl";
            this.txtPackageSourceControl.ReadOnly = true;
            this.txtPackageSourceControl.Size = new System.Drawing.Size(488, 20);
            this.txtPackageSourceControl.TabIndex = 90;
            this.txtPackageSourceControl.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(4, 59);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 91;
            this.label4.Text = "Package Source Control";
            // 
            // frmPackageDataFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(658, 489);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelMainForm);
            this.Controls.Add(this.panelDropDown);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(674, 484);
            this.Name = "frmPackageDataFlow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Package Config - Data Flow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPackageDataFlow_FormClosing);
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            this.panelMainForm.ResumeLayout(false);
            this.panelMainForm.PerformLayout();
            this.gbDatabaseDestination.ResumeLayout(false);
            this.gbDatabaseDestination.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Hidden side panel holding the parameter and variable lists, resized and shown by
        /// ChageFormLayout.
        /// </summary>
        private System.Windows.Forms.Panel panelDropDown;
        private System.Windows.Forms.ListBox lbVariables;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ListBox lbParameters;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelMainForm;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnEvaluateExp;
        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.TextBox txtPackageQualifier;
        private System.Windows.Forms.TextBox txtSourceQuery;
        private System.Windows.Forms.Button btnSrcQueryHistory;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ComboBox cboDestinationConnection;
        private System.Windows.Forms.Label lblSourceConnection;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lblPackageQualifier;
        private System.Windows.Forms.Label lblSourcQueryy;
        private System.Windows.Forms.TextBox txtPackageName;
        private System.Windows.Forms.Label lblPackageName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.ComboBox cbSourceConnection;
        private System.Windows.Forms.Label lblDestinationConnection;
        private System.Windows.Forms.TextBox txtBatchSize;
        private System.Windows.Forms.CheckBox cbUseBulkCopy;
        private System.Windows.Forms.CheckBox chbIdentityInsert;
        private System.Windows.Forms.CheckBox chbTruncateDestination;
        private System.Windows.Forms.ComboBox cbTable;
        private System.Windows.Forms.ComboBox cbSchema;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbTruncDestination;
        private System.Windows.Forms.Label lbUserInsertOnDest;
        private System.Windows.Forms.GroupBox gbDatabaseDestination;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private Button btnRuntimeCommand;
        private Label label4;
        private TextBox txtPackageSourceControl;
        #endregion
    }
}
