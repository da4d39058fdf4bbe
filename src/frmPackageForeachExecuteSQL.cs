/*
 * Edits one foreach execute SQL package: a qualifier that yields the package name, a foreach
 * connection and query, a source connection and query, and a row count flag. The constructor takes
 * a PackageModel, and LoadData fills the lists and, for an existing package, the fields.
 * GetPackageValues reads the screen back into a model, which the save, run and evaluate actions
 * hand to PackageController and the clone action hands to the clone dialog. Key and selection
 * events feed ValidateInput, which keeps five validity flags in the shared ValidationController
 * and enables the action buttons only when all of them hold. Handlers that must keep the form open
 * set DialogResult to Ignore, and the FormClosing handler cancels the close for that value.
 */
namespace ELTSnapDeveloper
{
    using ELTSnapDeveloper.Controller;
    using System;
    using System.Configuration;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;

    public class frmPackageForeachExecuteSQL : Form
    {
        private System.ComponentModel.IContainer components;
        private Button btnDelete;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label label1;
        private Button btnClone;
        private Button btnSave;
        private Button btnCancel;
        private Button btnHistory;
        private Button btnForeachHistory;
        private CheckBox cbReturneRowCount;
        private TextBox txtQuery;
        private ComboBox cbConnection;
        private TextBox txtForeachQuery;
        private ComboBox cbForeachConnection;
        private TextBox txtPackageQualifier;
        private TextBox txtPackageName;
        /// <summary>
        /// Package name as last loaded or saved; empty for a new package until its first save.
        /// Delete, the save dependency check and the uniqueness skip in ValidateInput all use this
        /// name, not the text box, because the text box is rebuilt whenever the qualifier changes.
        /// </summary>
        private string _oldPackageName = string.Empty;
        private string _projectName = string.Empty;
        private string _environmentName = string.Empty;
        private string _serverName = string.Empty;
        private string _databaseName = string.Empty;
        /// <summary>
        /// Keeps the last backslash-separated segment of the RuntimeWorkingDirectory setting, up to
        /// its first dot; for example "bin\Tools\Runner.Console" gives "Runner". This is the first
        /// word of the runtime and evaluate command lines. The key must exist, because the field is
        /// set while the form is being built.
        /// </summary>
        private string _runtimeName =
            ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\')[
                ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length - 1].Split('.')[0];
        private bool _isNew;
        private int _projectID;
        private Button btnRun;
        private Button btnRuntimeCommand;
        private Button btnEvaluateForeachExp;
        private Button btnEvaluateExp;
        private Panel panelDropDown;
        private ListBox lbVariables;
        private Label label6;
        private ListBox lbParameters;
        private Label label7;
        private Panel plBtnControl;
        /// <summary>
        /// Pixels subtracted from panel heights in ChageFormLayout to leave room for the status
        /// strip.
        /// </summary>
        private const int statusStripSize = 24;
        /// <summary>
        /// Holds one FirstKey flag (the control has been touched) and one ValidControl flag per
        /// validated control. Indexes 0 to 4 stand for the qualifier, foreach connection, foreach
        /// query, source connection and query, in the order ValidateInput walks them.
        /// </summary>
        private ValidationController _validation;
        private Panel plBtnForeach;
        private Panel plBtnExp;
        private Panel panelMainForm;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;

        /// <summary>
        /// A null PackageName in the model means a new package. An empty but non-null name counts
        /// as not new, yet LoadData then fills nothing, because it skips blank names.
        /// </summary>
        public frmPackageForeachExecuteSQL(PackageModel model)
        {
            this.InitializeComponent();
            // The count 5 matches the five indexes that ValidateInput checks.
            this._validation = new ValidationController(5, this.toolStripStatusLabel);
            this._projectID = model.ProjectID;
            this._projectName = model.ProjectName;
            this._environmentName = model.EnvironmentName;
            this._serverName = model.ServerName;
            this._databaseName = model.DatabaseName;
            this._isNew = model.PackageName == null;
            // For a new package, the actions that need a valid, savable package start disabled
            // until ValidateInput finds all five controls valid.
            if (this._isNew)
            {
                this.btnCancel.Text = "Cancel";
                this.btnRun.Enabled = false;
                this.btnEvaluateForeachExp.Enabled = false;
                this.btnEvaluateExp.Enabled = false;
                this.btnSave.Enabled = false;
            }
            this.LoadData(model.PackageName);
        }

        /// <summary>
        /// Saves the package, then opens the expression preview with a command line for this
        /// package. The text is identical to btnEvaluateExp_Click, so a change to one handler
        /// likely belongs in both.
        /// </summary>
        private void btnEvalueateForeachExp_Click(object sender, EventArgs e)
        {
            // Evaluation saves the package first, so it goes on only when every validated control
            // is valid.
            if (this._validation.ValidControl.Contains(false))
            {
                this.toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
                return;
            }
            try
            {
                PackageController controller = new PackageController();
                controller.SaveForeachExecuteSQLPackage(this.GetPackageValues());
                // The saved name becomes the stored name, so later saves, deletes and dependency
                // checks refer to the row that now exists.
                this._oldPackageName = this.txtPackageName.Text;
                if (this._isNew)
                {
                    // After the first save the package is no longer new, so btnSave_Click will
                    // check its dependencies from now on.
                    this._isNew = false;
                }
                MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                // Placeholder {4} is the runtime name and comes first; the environment is passed
                // empty and -evaluate "Y" is added. With runtime "Runner", server "S1", database
                // "D1", project "P" and package "Foreach Execute SQL - A", the text is: /c Runner
                // -server "S1" -database "D1" -project "P" -environment "" -packages "Foreach
                // Execute SQL - A" -evaluate "Y".
                using (frmEvaluateExpressionPreview preview = new frmEvaluateExpressionPreview(string.Format("/c {4} -server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"\" -packages \"{3}\" -evaluate \"Y\"", this._serverName, this._databaseName, this._projectName, this.txtPackageName.Text, this._runtimeName)))
                {
                    preview.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                // The error is logged first and then shown, so the form stays open with the user's
                // input intact.
                new ErrorLogController("").InsertErrorLog(exception);
                MessageBox.Show(exception.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnEvaluateExp_Click(object sender, EventArgs e)
        {
            // Evaluation saves the package first, so it goes on only when every validated control
            // is valid.
            if (this._validation.ValidControl.Contains(false))
            {
                this.toolStripStatusLabel.Text = "Please insert all required values first because the package will be automatically saved!";
                return;
            }
            try
            {
                PackageController controller = new PackageController();
                controller.SaveForeachExecuteSQLPackage(this.GetPackageValues());
                this._oldPackageName = this.txtPackageName.Text;
                if (this._isNew)
                {
                    this._isNew = false;
                }
                MessageBox.Show("The package has been saved!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                using (frmEvaluateExpressionPreview preview = new frmEvaluateExpressionPreview(string.Format("/c {4} -server \"{0}\" -database \"{1}\" -project \"{2}\" -environment \"\" -packages \"{3}\" -evaluate \"Y\"", this._serverName, this._databaseName, this._projectName, this.txtPackageName.Text, this._runtimeName)))
                {
                    preview.ShowDialog();
                }
            }
            catch (Exception exception)
            {
                new ErrorLogController("").InsertErrorLog(exception);
                MessageBox.Show(exception.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Shows the history of the foreach query; btnHistory_Click does the same for the source
        /// query by passing the other QueryHistoryPattern. Both look the history up by the current
        /// text box name, not the stored name.
        /// </summary>
        private void btnForeachHistory_Click(object sender, EventArgs e)
        {
            PackageController controller = new PackageController();
            using (frmQueryHistory history = new frmQueryHistory(controller.GetQueryHistory(this.txtPackageName.Text, QueryHistoryPattern.Foreach_Execute_SQL_Foreach, this._projectID)))
            {
                history.ShowDialog();
            }
        }

        private void btnHistory_Click(object sender, EventArgs e)
        {
            PackageController controller = new PackageController();
            using (frmQueryHistory history = new frmQueryHistory(controller.GetQueryHistory(this.txtPackageName.Text, QueryHistoryPattern.Foreach_Execute_SQL_Source, this._projectID)))
            {
                history.ShowDialog();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void txtPackageQualifier_Leave(object sender, EventArgs e)
        {
            this.GetPackageName();
        }

        /// <summary>
        /// DialogResult.Ignore acts as a "stay open" marker. Save, Run, Clone, Delete and Runtime
        /// Command have DialogResult OK in the designer, so a click would close the dialog; their
        /// handlers set Ignore first, and set OK only once the action has gone through.
        /// </summary>
        private void frmPackageForeachExecuteSQL_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = base.DialogResult == DialogResult.Ignore;
        }

        /// <summary>
        /// Saves the screen values before confirming, so the run uses the stored version, and
        /// records the saved name as the stored name. The run dialog gets the current text box
        /// name.
        /// </summary>
        private void btnRun_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Ignore;
            PackageController controller = new PackageController();
            controller.SaveForeachExecuteSQLPackage(this.GetPackageValues());
            this._oldPackageName = this.txtPackageName.Text;
            using (frmRunConfirmationForm form = new frmRunConfirmationForm("Are you sure you want to run the selected package?", this._projectID, this._environmentName, false))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    using (frmRunPackage package = new frmRunPackage(this._serverName, this._databaseName, this._projectName, this._environmentName, this.txtPackageName.Text))
                    {
                        package.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Clones from the current screen values, which need not have been saved. If the clone
        /// dialog returns OK, this form closes with OK as well.
        /// </summary>
        private void btnClone_Click(object sender, EventArgs e)
        {
            base.DialogResult = DialogResult.Ignore;
            using (frmClonePackage package = new frmClonePackage(this.GetPackageValues(), PackagePatternType.Foreach_Execute_Sql))
            {
                if (package.ShowDialog() == DialogResult.OK)
                {
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// Deletes by the stored name. If the dependency lookup returns more than one row, the
        /// warning dialog confirms the delete; otherwise a plain yes/no box does. On confirmation
        /// DialogResult becomes OK and the form closes; on refusal Ignore keeps it open.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            PackageController controller = new PackageController();
            base.DialogResult = DialogResult.Ignore;
            if (controller.ShowPackageDependencies(this._oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (frmWarningConnection connection = new frmWarningConnection("Are you sure you want to delete selected package?", this._oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (connection.ShowDialog() == DialogResult.OK)
                    {
                        controller.DeleteForeachExecuteSQLPackage(this._oldPackageName);
                        base.DialogResult = DialogResult.OK;
                    }
                    // Returning here keeps the plain yes/no prompt below from also showing after
                    // the warning dialog.
                    return;
                }
            }
            if (MessageBox.Show("Are you sure you want to delete selected package?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                controller.DeleteForeachExecuteSQLPackage(this._oldPackageName);
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PackageController controller = new PackageController();
            base.DialogResult = DialogResult.Ignore;
            // For a new package the dependency lookup is skipped, because nothing is stored under
            // _oldPackageName yet.
            if (!this._isNew && (controller.ShowPackageDependencies(this._oldPackageName).Tables[0].Rows.Count > 1))
            {
                using (frmWarningConnection connection = new frmWarningConnection("Are you sure you want to save changes for selected package?", this._oldPackageName, ArgumentTypeEnum.Package, null))
                {
                    if (connection.ShowDialog() == DialogResult.OK)
                    {
                        controller.SaveForeachExecuteSQLPackage(this.GetPackageValues());
                        base.DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                controller.SaveForeachExecuteSQLPackage(this.GetPackageValues());
                base.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Unlike the evaluate command, this command has no "/c" prefix, no -environment and no
        /// -evaluate. The frmCommand dialog also gets the project ID and the environment name.
        /// </summary>
        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            string runtimeCommand = string.Format("{4} -server \"{0}\" -database \"{1}\" -project \"{2}\" -packages \"{3}\"", this._serverName, this._databaseName, this._projectName, this.txtPackageName.Text, this._runtimeName);
            base.DialogResult = DialogResult.Ignore;
            using (frmCommand command = new frmCommand(runtimeCommand, this._projectID, this._environmentName))
            {
                command.ShowDialog();
            }
        }

        /// <summary>
        /// Index 0 of each connection list is the "Add Data Connection" entry added by
        /// LoadConnections. Picking it opens the new-connection dialog, then reloads both lists so
        /// the new connection appears. The selection is then cleared, so the entry itself is never
        /// left selected as a connection.
        /// </summary>
        private void cbForeachConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cbForeachConnection.SelectedItem as string == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection connection = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = this._projectID }))
                {
                    connection.ShowDialog();
                    this.LoadConnections();
                    this.cbForeachConnection.SelectedIndex = -1;
                }
            }
        }

        private void cbConnection_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (this.cbConnection.SelectedItem as string == "Add Data Connection")
            {
                using (frmAddEditOleDbConnection connection = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = this._projectID }))
                {
                    connection.ShowDialog();
                    this.LoadConnections();
                    this.cbConnection.SelectedIndex = -1;
                }
            }
        }

        /// <summary>
        /// The focus handlers on both lists and both query boxes show the parameters panel on Enter
        /// and hide it on Leave. Moving focus from a query box to a list raises Leave before Enter,
        /// so the panel closes and reopens; the guards in ChageFormLayout keep it from being added
        /// twice.
        /// </summary>
        private void lbParameters_Enter(object sender, EventArgs e)
        {
            this.ChageFormLayout(true);
        }

        private void lbParameters_Leave(object sender, EventArgs e)
        {
            this.ChageFormLayout(false);
        }

        private void lbParameters_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        private void lbParameters_MouseDown(object sender, MouseEventArgs e)
        {
            // Drags the parameter_reference_ads value, not the displayed name, so the reference
            // text is what lands in the query. The item under the mouse is selected first; a
            // click below the last item gives -1, and then no drag starts.
            this.lbParameters.SelectedIndex = this.lbParameters.IndexFromPoint(e.X, e.Y);
            if (this.lbParameters.SelectedIndex != -1)
            {
                this.lbParameters.DoDragDrop(lbParameters.SelectedValue, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Inserts the dropped text at the character nearest the mouse. The screen cursor position
        /// is converted to the box's client coordinates, and a zero-length selection at that index
        /// makes SelectedText insert the text rather than replace any.
        /// </summary>
        private void txtQuery_DragDrop(object sender, DragEventArgs e)
        {
            string value = e.Data.GetData(DataFormats.Text).ToString();
            int startIndex = this.txtQuery.GetCharIndexFromPosition(this.txtQuery.PointToClient(System.Windows.Forms.Cursor.Position));
            this.txtQuery.SelectionStart = startIndex;
            this.txtQuery.SelectionLength = 0;
            this.txtQuery.SelectedText = value;
        }

        /// <summary>
        /// Moves the caret along with the mouse while dragging, so the user sees where the text
        /// will land.
        /// </summary>
        private void txtQuery_DragOver(object sender, DragEventArgs e)
        {
            int startIndex = this.txtQuery.GetCharIndexFromPosition(this.txtQuery.PointToClient(System.Windows.Forms.Cursor.Position));
            this.txtQuery.SelectionStart = startIndex;
            this.txtQuery.SelectionLength = 0;
        }

        private void txtQuery_Leave(object sender, EventArgs e)
        {
            this.ChageFormLayout(false);
        }

        private void txtQuery_Enter(object sender, EventArgs e)
        {
            this.ChageFormLayout(true);
        }

        private void txtQuery_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Copy;
        }

        /// <summary>
        /// Same drop logic as txtQuery_DragDrop, applied to the foreach query box.
        /// </summary>
        private void txtForeachQuery_DragDrop(object sender, DragEventArgs e)
        {
            string value = e.Data.GetData(DataFormats.Text).ToString();
            int startIndex = this.txtForeachQuery.GetCharIndexFromPosition(this.txtForeachQuery.PointToClient(System.Windows.Forms.Cursor.Position));
            this.txtForeachQuery.SelectionStart = startIndex;
            this.txtForeachQuery.SelectionLength = 0;
            this.txtForeachQuery.SelectedText = value;
        }

        private void txtForeachQuery_DragOver(object sender, DragEventArgs e)
        {
            int startIndex = this.txtForeachQuery.GetCharIndexFromPosition(this.txtForeachQuery.PointToClient(System.Windows.Forms.Cursor.Position));
            this.txtForeachQuery.SelectionStart = startIndex;
            this.txtForeachQuery.SelectionLength = 0;
        }

        private void txtForeachQuery_Leave(object sender, EventArgs e)
        {
            this.ChageFormLayout(false);
        }

        private void txtForeachQuery_Enter(object sender, EventArgs e)
        {
            this.ChageFormLayout(true);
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
            this.ChageFormLayout(true);
        }

        private void lbVariables_Leave(object sender, EventArgs e)
        {
            this.ChageFormLayout(false);
        }

        /// <summary>
        /// The variables list uses system_variable_name for both display and value, so the dragged
        /// text is the shown name. A click below the last item gives -1, and then no drag starts.
        /// </summary>
        private void lbVariables_MouseDown(object sender, MouseEventArgs e)
        {
            this.lbVariables.SelectedIndex = this.lbVariables.IndexFromPoint(e.X, e.Y);
            if (this.lbVariables.SelectedIndex != -1)
            {
                this.lbVariables.DoDragDrop(lbVariables.SelectedValue, DragDropEffects.Copy);
            }
        }

        /// <summary>
        /// Builds the model from the screen. The queries are trimmed of leading and trailing white
        /// space.
        /// </summary>
        private PackageModel GetPackageValues()
        {
            // OldPackageName falls back to the current name when nothing has been stored yet, so a
            // first save gives the same old and new name.
            PackageModel model = new PackageModel
            {
                PackageName = this.txtPackageName.Text,
                PackageQualifier = this.txtPackageQualifier.Text,
                ForeachConnection = this.cbForeachConnection.Text,
                ForeachQuery = this.txtForeachQuery.Text.TrimEnd().TrimStart(),
                SourceConnection = this.cbConnection.Text,
                Query = this.txtQuery.Text.TrimEnd().TrimStart(),
                ReturnRowCount = this.cbReturneRowCount.Checked,
                OldPackageName = (this._oldPackageName == string.Empty) ? this.txtPackageName.Text : this._oldPackageName,
                ProjectID = this._projectID
            };
            return model;
        }

        /// <summary>
        /// Connections are loaded before the fields are set. On these drop-down-list combos,
        /// setting Text selects the item with that text, so an empty list would leave the stored
        /// connection unselected.
        /// </summary>
        private void LoadData(string packageName)
        {
            this.LoadConnections();
            ParameterController controller = new ParameterController();
            // Parameters drag their parameter_reference_ads value while the list shows
            // parameter_name. System variables are bound only when the lookup returns at least one
            // table.
            this.lbParameters.DataSource = controller.GetParametersInProject(this._projectID).Tables[0];
            this.lbParameters.DisplayMember = "parameter_name";
            this.lbParameters.ValueMember = "parameter_reference_ads";
            DataSet systemVariables = controller.GetSystemVariables();
            if ((systemVariables != null) && (systemVariables.Tables.Count > 0))
            {
                this.lbVariables.DataSource = systemVariables.Tables[0];
                this.lbVariables.DisplayMember = "system_variable_name";
                this.lbVariables.ValueMember = "system_variable_name";
            }
            if (!string.IsNullOrWhiteSpace(packageName))
            {
                // Edit() runs before the fields are filled, in the same order as in the shown
                // code.
                this._validation.Edit();
                PackageController packageController = new PackageController();
                PackageModel package = packageController.GetSelecteForeachExecuteSQLPackage(packageName);
                this.txtPackageName.Text = package.PackageName;
                this.txtPackageQualifier.Text = package.PackageQualifier;
                this.cbForeachConnection.Text = package.ForeachConnection;
                this.cbConnection.Text = package.SourceConnection;
                this.cbReturneRowCount.Checked = package.ReturnRowCount;
                this.txtForeachQuery.Text = package.ForeachQuery;
                this.txtQuery.Text = package.Query;
                this._oldPackageName = package.PackageName;
                // Delete, Clone and Runtime Command are hidden in the designer and shown only for
                // an existing package.
                this.btnDelete.Visible = true;
                this.btnClone.Visible = true;
                this.btnRuntimeCommand.Visible = true;
            }
        }

        /// <summary>
        /// Rebuilds both connection lists from scratch: first the "Add Data Connection" entry, then
        /// the project's connections in the order returned.
        /// </summary>
        private void LoadConnections()
        {
            ConnectionController controller = new ConnectionController();
            this.cbForeachConnection.Items.Clear();
            this.cbConnection.Items.Clear();
            this.cbForeachConnection.Items.Add("Add Data Connection");
            this.cbConnection.Items.Add("Add Data Connection");
            foreach (object connection in controller.GetConnections(this._projectID))
            {
                this.cbForeachConnection.Items.Add(connection);
                this.cbConnection.Items.Add(connection);
            }

            // Only the source connection list also gets the @[User::Item] reference as its last
            // entry. The foreach connection list does not offer it.
            this.cbConnection.Items.Add("@[User::Item]");
        }

        /// <summary>
        /// The package name is always "Foreach Execute SQL - " plus the qualifier, and the name box
        /// is read-only. For example, qualifier "Daily" gives "Foreach Execute SQL - Daily".
        /// </summary>
        private void GetPackageName()
        {
            this.txtPackageName.Text = $"Foreach Execute SQL - {this.txtPackageQualifier.Text}";
        }

        /// <summary>
        /// Widens the window to show the parameters panel while a query box or list has focus, and
        /// narrows it again on leave. The panel is 335 pixels wide. 40 and statusStripSize are
        /// subtracted from the height to leave room for the caption and the status strip.
        /// </summary>
        private void ChageFormLayout(bool isVisible)
        {
            // A maximized window cannot grow, so there the main panel shrinks to make room: it
            // becomes width - 345 wide, and the drop-down panel sits at width - 335, leaving a
            // 10-pixel gap.
            if (base.WindowState == FormWindowState.Maximized)
            {
                if (isVisible)
                {
                    if (!this.panelDropDown.Visible)
                    {
                        int width = base.Size.Width;
                        int height = base.Size.Height;
                        this.panelDropDown.Visible = true;
                        this.panelDropDown.Size = new System.Drawing.Size(335, height - 40 - statusStripSize);
                        this.panelDropDown.Location = new System.Drawing.Point(width - 335, 0);
                        this.panelMainForm.Visible = true;
                        this.panelMainForm.Size = new System.Drawing.Size(width - 345, height - 40 - statusStripSize);
                        this.panelMainForm.Location = new System.Drawing.Point(0, 0);
                    }
                }
                else if (this.panelDropDown.Visible)
                {
                    base.Size = new System.Drawing.Size(base.Size.Width, base.Size.Height);
                    this.panelDropDown.Visible = false;
                    this.panelMainForm.Visible = true;
                    this.panelMainForm.Size = new System.Drawing.Size(base.Size.Width - 20, base.Size.Height - 40 - statusStripSize);
                    this.panelMainForm.Location = new System.Drawing.Point(0, 0);
                }
                else
                {
                    base.Size = new System.Drawing.Size(base.Size.Width, base.Size.Height);
                    this.panelDropDown.Visible = false;
                    this.panelMainForm.Visible = true;
                    this.panelMainForm.Size = new System.Drawing.Size(base.Size.Width - 20, base.Size.Height - 40 - statusStripSize);
                    this.panelMainForm.Location = new System.Drawing.Point(0, 0);
                }
            }
            else if (isVisible)
            {
                if (!this.panelDropDown.Visible)
                {
                    int width = base.Size.Width;
                    int height = base.Size.Height;
                    base.Size = new System.Drawing.Size(width + 335, height);
                    this.panelDropDown.Visible = true;
                    this.panelDropDown.Size = new System.Drawing.Size(335, height - 40 - statusStripSize);
                    this.panelDropDown.Location = new System.Drawing.Point(width, 0);
                    this.panelMainForm.Visible = true;
                    this.panelMainForm.Size = new System.Drawing.Size(width - 10, height - 40 - statusStripSize);
                    this.panelMainForm.Location = new System.Drawing.Point(0, 0);
                }
            }
            else if (this.panelDropDown.Visible)
            {
                base.Size = new System.Drawing.Size(base.Size.Width - 335, base.Size.Height);
                this.panelDropDown.Visible = false;
                this.panelMainForm.Visible = true;
                this.panelMainForm.Size = new System.Drawing.Size(base.Size.Width - 20, base.Size.Height - 40 - statusStripSize);
                this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            }
            else
            {
                base.Size = new System.Drawing.Size(base.Size.Width, base.Size.Height);
                this.panelDropDown.Visible = false;
                this.panelMainForm.Visible = true;
                this.panelMainForm.Size = new System.Drawing.Size(base.Size.Width - 20, base.Size.Height - 40 - statusStripSize);
                this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            }
        }

        /// <summary>
        /// Walks the controls from controlNumber up to index 4, then sets the action buttons from
        /// all five validity flags. Indexes 0, 1 and 3 stop the walk at the first failing control;
        /// indexes 2 and 4 record their result and go on. A check runs only after its control has
        /// been touched (its FirstKey flag), so untouched fields are not reported. Starting at 3
        /// handles 3 and 4, and the remaining passes of the loop do nothing.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            // The name is rebuilt from the qualifier first, so the uniqueness check below sees the
            // current name.
            this.GetPackageName();
            for (int i = 0; i < 5; i++)
            {
                if (controlNumber == 0)
                {
                    bool packageNameChanged = true;
                    // packageNameChanged is false only when a loaded name exists and the rebuilt
                    // name equals it.
                    if (!(string.IsNullOrWhiteSpace(this._oldPackageName) || !(this.txtPackageName.Text == this._oldPackageName)))
                    {
                        packageNameChanged = false;
                    }
                    // KeyUp is evaluated first. When the rebuilt name equals the stored one, the
                    // walk stops before UniquePackageName, so only a changed name is looked up for
                    // uniqueness.
                    if (this._validation.FirstKey[0] && (!this._validation.KeyUp(this.txtPackageQualifier, 0) || !packageNameChanged || !this._validation.UniquePackageName(this.txtPackageName, 0, PackagePatternType.Foreach_Execute_Sql)))
                    {
                        break;
                    }
                    controlNumber++;
                }
                else if (controlNumber == 1)
                {
                    if (this._validation.FirstKey[1] && !this._validation.TextChanged(this.cbForeachConnection, 1, "Please select or insert a for each connection."))
                    {
                        break;
                    }
                    controlNumber++;
                }
                else if (controlNumber == 2)
                {
                    // An empty query marks index 2 invalid and disables its evaluate button. A
                    // non-empty one clears the status text and enables the button. This check does
                    // not stop the walk.
                    if (this._validation.FirstKey[2] && (this.txtForeachQuery.Text.Length < 1))
                    {
                        this.toolStripStatusLabel.Text = "Please fill all empty values.";
                        this._validation.ValidControl[2] = false;
                        this.btnEvaluateForeachExp.Enabled = false;
                    }
                    else if (this._validation.FirstKey[2])
                    {
                        this.toolStripStatusLabel.Text = "";
                        this._validation.ValidControl[2] = true;
                        this.btnEvaluateForeachExp.Enabled = true;
                    }
                    controlNumber++;
                }
                else if (controlNumber == 3)
                {
                    if (this._validation.FirstKey[3] && !this._validation.TextChanged(this.cbConnection, 3, "Please select or insert a source connection."))
                    {
                        break;
                    }
                    controlNumber++;
                }
                else if (controlNumber == 4)
                {
                    if (this._validation.FirstKey[4] && (this.txtQuery.Text.Length < 1))
                    {
                        this.toolStripStatusLabel.Text = "Please fill all empty values.";
                        this._validation.ValidControl[4] = false;
                        this.btnEvaluateExp.Enabled = false;
                    }
                    else if (this._validation.FirstKey[4])
                    {
                        this.toolStripStatusLabel.Text = "";
                        this._validation.ValidControl[4] = true;
                        this.btnEvaluateExp.Enabled = true;
                    }
                    controlNumber++;
                }
            }
            // Save, Run, Delete, Clone and Runtime Command are all enabled or all disabled
            // together, based on every flag, including those of controls not visited in this call.
            if (!this._validation.ValidControl.Contains(false))
            {
                this.btnSave.Enabled = true;
                this.btnRun.Enabled = true;
                this.btnDelete.Enabled = true;
                this.btnClone.Enabled = true;
                this.btnRuntimeCommand.Enabled = true;
            }
            else
            {
                this.btnSave.Enabled = false;
                this.btnRun.Enabled = false;
                this.btnDelete.Enabled = false;
                this.btnClone.Enabled = false;
                this.btnRuntimeCommand.Enabled = false;
            }
        }

        private void TxtPackageQualifier_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks the qualifier as touched, so that ValidateInput checks it from now on.
            this._validation.FirstKey[0] = true;
            this.ValidateInput(0);
        }

        /// <summary>
        /// This handler is also attached to SelectedIndexChanged, so one selection may run it
        /// twice. The direct TextChanged call validates even before the box has been touched;
        /// ValidateInput repeats it only once FirstKey[1] is set.
        /// </summary>
        private void CbForeachConnection_TextChanged(object sender, EventArgs e)
        {
            this._validation.TextChanged(this.cbForeachConnection, 1, "Please select or insert a for each connection.");
            this.ValidateInput(1);
        }

        private void CbForeachConnection_DropDown(object sender, EventArgs e)
        {
            // Clears any colour on the box while its list is open. DropDownClosed validates again
            // only if the box has already been touched.
            this.cbForeachConnection.BackColor = System.Drawing.Color.White;
        }

        private void CbForeachConnection_DropDownClosed(object sender, EventArgs e)
        {
            if (this._validation.FirstKey[1])
            {
                this.ValidateInput(1);
            }
        }

        /// <summary>
        /// Marks the foreach query as touched and validates from index 2 onward.
        /// </summary>
        private void TxtForeachQuery_KeyUp(object sender, KeyEventArgs e)
        {
            this._validation.FirstKey[2] = true;
            this.ValidateInput(2);
        }

        /// <summary>
        /// Same as the foreach connection handler, using index 3 and the source connection message.
        /// </summary>
        private void CbConnection_TextChanged(object sender, EventArgs e)
        {
            this._validation.TextChanged(this.cbConnection, 3, "Please select or insert a source connection.");
            this.ValidateInput(3);
        }

        private void CbConnection_DropDown(object sender, EventArgs e)
        {
            this.cbConnection.BackColor = System.Drawing.Color.White;
        }

        private void CbConnection_DropDownClosed(object sender, EventArgs e)
        {
            if (this._validation.FirstKey[3])
            {
                this.ValidateInput(3);
            }
        }

        /// <summary>
        /// Marks the query as touched and validates index 4, the last one.
        /// </summary>
        private void TxtQuery_KeyUp(object sender, KeyEventArgs e)
        {
            this._validation.FirstKey[4] = true;
            this.ValidateInput(4);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The form holds three areas: the main panel with the fields and three
        /// button panels, the hidden drop-down panel with the parameter and variable lists, and the
        /// status strip. Both connection combos are drop-down lists, and only the two query boxes
        /// and the variables list accept drops.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnDelete = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnClone = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnForeachHistory = new System.Windows.Forms.Button();
            this.cbReturneRowCount = new System.Windows.Forms.CheckBox();
            this.txtQuery = new System.Windows.Forms.TextBox();
            this.cbConnection = new System.Windows.Forms.ComboBox();
            this.txtForeachQuery = new System.Windows.Forms.TextBox();
            this.cbForeachConnection = new System.Windows.Forms.ComboBox();
            this.txtPackageQualifier = new System.Windows.Forms.TextBox();
            this.txtPackageName = new System.Windows.Forms.TextBox();
            this.btnRun = new System.Windows.Forms.Button();
            this.btnRuntimeCommand = new System.Windows.Forms.Button();
            this.btnEvaluateForeachExp = new System.Windows.Forms.Button();
            this.btnEvaluateExp = new System.Windows.Forms.Button();
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.lbVariables = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbParameters = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.plBtnControl = new System.Windows.Forms.Panel();
            this.plBtnForeach = new System.Windows.Forms.Panel();
            this.plBtnExp = new System.Windows.Forms.Panel();
            this.panelMainForm = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDropDown.SuspendLayout();
            this.plBtnControl.SuspendLayout();
            this.plBtnForeach.SuspendLayout();
            this.plBtnExp.SuspendLayout();
            this.panelMainForm.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(320, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(90, 23);
            this.btnDelete.TabIndex = 12;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 424);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 13);
            this.label10.TabIndex = 49;
            this.label10.Text = "Return Row Count?";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 302);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(89, 13);
            this.label9.TabIndex = 48;
            this.label9.Text = "Query Expression";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 276);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Source Connection";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(135, 13);
            this.label5.TabIndex = 44;
            this.label5.Text = "For Each Query Expression";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 87);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 43;
            this.label4.Text = "For Each Connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 63);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 42;
            this.label3.Text = "Package Qualifier";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 13);
            this.label2.TabIndex = 41;
            this.label2.Text = "Package Name";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(192, 20);
            this.label1.TabIndex = 40;
            this.label1.Text = "For Each Execute SQL";
            // 
            // btnClone
            // 
            this.btnClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnClone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClone.Location = new System.Drawing.Point(224, 8);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(90, 23);
            this.btnClone.TabIndex = 11;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(497, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(90, 23);
            this.btnSave.TabIndex = 14;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(593, 8);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnHistory.Location = new System.Drawing.Point(595, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(90, 23);
            this.btnHistory.TabIndex = 8;
            this.btnHistory.Text = "Query History";
            this.btnHistory.UseVisualStyleBackColor = false;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnForeachHistory
            // 
            this.btnForeachHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnForeachHistory.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnForeachHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForeachHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnForeachHistory.Location = new System.Drawing.Point(595, 3);
            this.btnForeachHistory.Name = "btnForeachHistory";
            this.btnForeachHistory.Size = new System.Drawing.Size(90, 23);
            this.btnForeachHistory.TabIndex = 4;
            this.btnForeachHistory.Text = "Query History";
            this.btnForeachHistory.UseVisualStyleBackColor = false;
            this.btnForeachHistory.Click += new System.EventHandler(this.btnForeachHistory_Click);
            // 
            // cbReturneRowCount
            // 
            this.cbReturneRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbReturneRowCount.AutoSize = true;
            this.cbReturneRowCount.Location = new System.Drawing.Point(149, 424);
            this.cbReturneRowCount.Name = "cbReturneRowCount";
            this.cbReturneRowCount.Size = new System.Drawing.Size(15, 14);
            this.cbReturneRowCount.TabIndex = 9;
            this.cbReturneRowCount.UseVisualStyleBackColor = true;
            // 
            // txtQuery
            // 
            this.txtQuery.AllowDrop = true;
            this.txtQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuery.Location = new System.Drawing.Point(149, 300);
            this.txtQuery.Multiline = true;
            this.txtQuery.Name = "txtQuery";
            this.txtQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtQuery.Size = new System.Drawing.Size(536, 84);
            this.txtQuery.TabIndex = 6;
            this.txtQuery.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtQuery_DragDrop);
            this.txtQuery.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtQuery_DragEnter);
            this.txtQuery.DragOver += new System.Windows.Forms.DragEventHandler(this.txtQuery_DragOver);
            this.txtQuery.Enter += new System.EventHandler(this.txtQuery_Enter);
            this.txtQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtQuery_KeyUp);
            this.txtQuery.Leave += new System.EventHandler(this.txtQuery_Leave);
            // 
            // cbConnection
            // 
            this.cbConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConnection.FormattingEnabled = true;
            this.cbConnection.Location = new System.Drawing.Point(149, 274);
            this.cbConnection.Name = "cbConnection";
            this.cbConnection.Size = new System.Drawing.Size(536, 21);
            this.cbConnection.TabIndex = 5;
            this.cbConnection.DropDown += new System.EventHandler(this.CbConnection_DropDown);
            this.cbConnection.SelectionChangeCommitted += new System.EventHandler(this.cbConnection_SelectionChangeCommitted);
            this.cbConnection.DropDownClosed += new System.EventHandler(this.CbConnection_DropDownClosed);
            this.cbConnection.TextChanged += new System.EventHandler(this.CbConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbConnection.SelectedIndexChanged += new System.EventHandler(this.CbConnection_TextChanged);
            // 
            // txtForeachQuery
            // 
            this.txtForeachQuery.AllowDrop = true;
            this.txtForeachQuery.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtForeachQuery.Location = new System.Drawing.Point(149, 110);
            this.txtForeachQuery.Multiline = true;
            this.txtForeachQuery.Name = "txtForeachQuery";
            this.txtForeachQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtForeachQuery.Size = new System.Drawing.Size(536, 122);
            this.txtForeachQuery.TabIndex = 2;
            this.txtForeachQuery.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtForeachQuery_DragDrop);
            this.txtForeachQuery.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtForeachQuery_DragEnter);
            this.txtForeachQuery.DragOver += new System.Windows.Forms.DragEventHandler(this.txtForeachQuery_DragOver);
            this.txtForeachQuery.Enter += new System.EventHandler(this.txtForeachQuery_Enter);
            this.txtForeachQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtForeachQuery_KeyUp);
            this.txtForeachQuery.Leave += new System.EventHandler(this.txtForeachQuery_Leave);
            // 
            // cbForeachConnection
            // 
            this.cbForeachConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbForeachConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForeachConnection.FormattingEnabled = true;
            this.cbForeachConnection.Location = new System.Drawing.Point(149, 84);
            this.cbForeachConnection.Name = "cbForeachConnection";
            this.cbForeachConnection.Size = new System.Drawing.Size(536, 21);
            this.cbForeachConnection.TabIndex = 1;
            this.cbForeachConnection.DropDown += new System.EventHandler(this.CbForeachConnection_DropDown);
            this.cbForeachConnection.SelectionChangeCommitted += new System.EventHandler(this.cbForeachConnection_SelectionChangeCommitted);
            this.cbForeachConnection.DropDownClosed += new System.EventHandler(this.CbForeachConnection_DropDownClosed);
            this.cbForeachConnection.TextChanged += new System.EventHandler(this.CbForeachConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbForeachConnection.SelectedIndexChanged += new System.EventHandler(this.CbForeachConnection_TextChanged);
            // 
            // txtPackageQualifier
            // 
            this.txtPackageQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageQualifier.Location = new System.Drawing.Point(149, 60);
            this.txtPackageQualifier.Name = "txtPackageQualifier";
            this.txtPackageQualifier.Size = new System.Drawing.Size(536, 20);
            this.txtPackageQualifier.TabIndex = 0;
            this.txtPackageQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPackageQualifier_KeyUp);
            this.txtPackageQualifier.Leave += new System.EventHandler(this.txtPackageQualifier_Leave);
            // 
            // txtPackageName
            // 
            this.txtPackageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageName.Location = new System.Drawing.Point(149, 36);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.ReadOnly = true;
            this.txtPackageName.Size = new System.Drawing.Size(536, 20);
            this.txtPackageName.TabIndex = 1;
            this.txtPackageName.TabStop = false;
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(24, 175, 57);
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRun.Location = new System.Drawing.Point(416, 8);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 13;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // btnRuntimeCommand
            // 
            this.btnRuntimeCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuntimeCommand.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnRuntimeCommand.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRuntimeCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRuntimeCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRuntimeCommand.Location = new System.Drawing.Point(143, 8);
            this.btnRuntimeCommand.Name = "btnRuntimeCommand";
            this.btnRuntimeCommand.Size = new System.Drawing.Size(75, 23);
            this.btnRuntimeCommand.TabIndex = 10;
            this.btnRuntimeCommand.Text = "Runtime Command";
            this.btnRuntimeCommand.UseVisualStyleBackColor = false;
            this.btnRuntimeCommand.Visible = false;
            this.btnRuntimeCommand.Click += new System.EventHandler(this.btnRuntimeCommand_Click);
            // 
            // btnEvaluateForeachExp
            // 
            this.btnEvaluateForeachExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateForeachExp.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnEvaluateForeachExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateForeachExp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateForeachExp.Location = new System.Drawing.Point(477, 3);
            this.btnEvaluateForeachExp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnEvaluateForeachExp.Name = "btnEvaluateForeachExp";
            this.btnEvaluateForeachExp.Size = new System.Drawing.Size(112, 23);
            this.btnEvaluateForeachExp.TabIndex = 3;
            this.btnEvaluateForeachExp.Text = "Evaluate Expession";
            this.btnEvaluateForeachExp.UseVisualStyleBackColor = false;
            this.btnEvaluateForeachExp.Click += new System.EventHandler(this.btnEvalueateForeachExp_Click);
            // 
            // btnEvaluateExp
            // 
            this.btnEvaluateExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateExp.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnEvaluateExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateExp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateExp.Location = new System.Drawing.Point(477, 3);
            this.btnEvaluateExp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnEvaluateExp.Name = "btnEvaluateExp";
            this.btnEvaluateExp.Size = new System.Drawing.Size(112, 23);
            this.btnEvaluateExp.TabIndex = 7;
            this.btnEvaluateExp.Text = "Evaluate Expession";
            this.btnEvaluateExp.UseVisualStyleBackColor = false;
            this.btnEvaluateExp.Click += new System.EventHandler(this.btnEvaluateExp_Click);
            // 
            // panelDropDown
            // 
            this.panelDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDropDown.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelDropDown.Controls.Add(this.lbVariables);
            this.panelDropDown.Controls.Add(this.label6);
            this.panelDropDown.Controls.Add(this.lbParameters);
            this.panelDropDown.Controls.Add(this.label7);
            this.panelDropDown.Location = new System.Drawing.Point(685, 0);
            this.panelDropDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(8, 505);
            this.panelDropDown.TabIndex = 58;
            this.panelDropDown.Visible = false;
            // 
            // lbVariables
            // 
            this.lbVariables.AllowDrop = true;
            this.lbVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVariables.FormattingEnabled = true;
            this.lbVariables.Location = new System.Drawing.Point(5, 366);
            this.lbVariables.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbVariables.Name = "lbVariables";
            this.lbVariables.Size = new System.Drawing.Size(1, 134);
            this.lbVariables.TabIndex = 1;
            this.lbVariables.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbVariables_DragEnter);
            this.lbVariables.Enter += new System.EventHandler(this.lbVariables_Enter);
            this.lbVariables.Leave += new System.EventHandler(this.lbVariables_Leave);
            this.lbVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbVariables_MouseDown);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(2, 344);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(254, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "System Variables (Use Drag and Drop)";
            // 
            // lbParameters
            // 
            this.lbParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbParameters.FormattingEnabled = true;
            this.lbParameters.Location = new System.Drawing.Point(5, 25);
            this.lbParameters.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.Size = new System.Drawing.Size(1, 303);
            this.lbParameters.TabIndex = 0;
            this.lbParameters.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbParameters_DragEnter);
            this.lbParameters.Enter += new System.EventHandler(this.lbParameters_Enter);
            this.lbParameters.Leave += new System.EventHandler(this.lbParameters_Leave);
            this.lbParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbParameters_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(281, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Parameters in Project (Use Drag and Drop)";
            // 
            // plBtnControl
            // 
            this.plBtnControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnControl.Controls.Add(this.btnRuntimeCommand);
            this.plBtnControl.Controls.Add(this.btnCancel);
            this.plBtnControl.Controls.Add(this.btnSave);
            this.plBtnControl.Controls.Add(this.btnClone);
            this.plBtnControl.Controls.Add(this.btnDelete);
            this.plBtnControl.Controls.Add(this.btnRun);
            this.plBtnControl.Location = new System.Drawing.Point(2, 440);
            this.plBtnControl.Name = "plBtnControl";
            this.plBtnControl.Size = new System.Drawing.Size(689, 37);
            this.plBtnControl.TabIndex = 10;
            // 
            // plBtnForeach
            // 
            this.plBtnForeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnForeach.Controls.Add(this.btnEvaluateForeachExp);
            this.plBtnForeach.Controls.Add(this.btnForeachHistory);
            this.plBtnForeach.Location = new System.Drawing.Point(0, 238);
            this.plBtnForeach.Name = "plBtnForeach";
            this.plBtnForeach.Size = new System.Drawing.Size(689, 29);
            this.plBtnForeach.TabIndex = 3;
            // 
            // plBtnExp
            // 
            this.plBtnExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnExp.Controls.Add(this.btnHistory);
            this.plBtnExp.Controls.Add(this.btnEvaluateExp);
            this.plBtnExp.Location = new System.Drawing.Point(0, 389);
            this.plBtnExp.Name = "plBtnExp";
            this.plBtnExp.Size = new System.Drawing.Size(689, 29);
            this.plBtnExp.TabIndex = 7;
            // 
            // panelMainForm
            // 
            this.panelMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainForm.Controls.Add(this.label1);
            this.panelMainForm.Controls.Add(this.plBtnControl);
            this.panelMainForm.Controls.Add(this.plBtnExp);
            this.panelMainForm.Controls.Add(this.label2);
            this.panelMainForm.Controls.Add(this.cbReturneRowCount);
            this.panelMainForm.Controls.Add(this.plBtnForeach);
            this.panelMainForm.Controls.Add(this.label3);
            this.panelMainForm.Controls.Add(this.label4);
            this.panelMainForm.Controls.Add(this.txtQuery);
            this.panelMainForm.Controls.Add(this.label5);
            this.panelMainForm.Controls.Add(this.cbConnection);
            this.panelMainForm.Controls.Add(this.label10);
            this.panelMainForm.Controls.Add(this.label8);
            this.panelMainForm.Controls.Add(this.label9);
            this.panelMainForm.Controls.Add(this.txtPackageQualifier);
            this.panelMainForm.Controls.Add(this.cbForeachConnection);
            this.panelMainForm.Controls.Add(this.txtPackageName);
            this.panelMainForm.Controls.Add(this.txtForeachQuery);
            this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            this.panelMainForm.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelMainForm.Name = "panelMainForm";
            this.panelMainForm.Size = new System.Drawing.Size(691, 481);
            this.panelMainForm.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 487);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(692, 22);
            this.statusStrip1.TabIndex = 59;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // frmPackageForeachExecuteSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(692, 509);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelMainForm);
            this.Controls.Add(this.panelDropDown);
            this.MinimumSize = new System.Drawing.Size(674, 547);
            this.Name = "frmPackageForeachExecuteSQL";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Package Config - Foreach Execute SQL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPackageForeachExecuteSQL_FormClosing);
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            this.plBtnControl.ResumeLayout(false);
            this.plBtnForeach.ResumeLayout(false);
            this.plBtnExp.ResumeLayout(false);
            this.panelMainForm.ResumeLayout(false);
            this.panelMainForm.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
