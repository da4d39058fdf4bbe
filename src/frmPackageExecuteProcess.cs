/*
 * Edits one Execute Process package and its process variables, and saves, runs, clones, deletes or
 * evaluates it through PackageController. The constructor either loads a stored package or starts
 * a new one with its buttons off. ValidateInput then turns the buttons on once the qualifier and
 * executable pass validation. Save, run, evaluate, Dim Table Merge and variable saving all store
 * the package first, because the later steps read it back by name. Each button handler first sets
 * DialogResult to Ignore, which makes FormClosing keep the window open; only an OK or Cancel
 * result lets it close.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using ELTSnapDeveloper.Controller;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The Execute Process package editor, the sibling of frmPackageExecuteSQL: qualifier,
    /// executable, arguments, working directory, whether the values go to the ELT data, its
    /// source query (which a Dim Table Merge configuration may generate) and its process variables.
    /// </summary>
    public partial class frmPackageExecuteProcess : Form
    {
        /// <summary>
        /// True until the first save; btnSave asks about dependencies only once it is false.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Holds the name the package is stored under, so a rename made by editing the qualifier
        /// can still find the stored row. It stays empty for a new package until the first save.
        /// </summary>
        private string _oldPackageName = string.Empty;
        private int _projectID;
        private string _projectName, _environmentName, _serverName, _databaseName;
        /// <summary>
        /// Takes the last backslash segment of the RuntimeWorkingDirectory setting and keeps the
        /// text before its first dot. For example, "C:\Tools\Runtime.exe" gives "Runtime.exe", then
        /// "Runtime". This name starts the runtime command and the evaluate command.
        /// </summary>
        private string _runtimeName = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\')[ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\').Length - 1].Split('.')[0];
        private ValidationController _validation;

        public frmPackageExecuteProcess(PackageModel model)
        {
            InitializeComponent();
            // ValidateInput uses slot 0 of this validator for the qualifier and slot 1 for the
            // executable.
            _validation = new ValidationController(2, toolStripStatusLabel);
            _projectID = model.ProjectID;
            _projectName = model.ProjectName;
            _environmentName = model.EnvironmentName;
            _serverName = model.ServerName;
            _databaseName = model.DatabaseName;
            // A model without a package name means a new package. Its buttons start disabled and
            // are enabled only by ValidateInput once the input passes.
            _isNew = model.PackageName == null;
            if (_isNew)
            {
                btnCancel.Text = "Cancel";
                SetPackageButtons(false);
            }
            else
            {
                LoadData(model.PackageName);
            }
        }

        private void LoadData(string packageName)
        {
            var package = new PackageController().GetSelectedExecuteProcessPackage(packageName);
            // Edit is called before the fields are filled, so the validator already treats this
            // package as an edit.
            _validation.Edit();
            _oldPackageName = package.PackageName;
            txtPackageName.Text = package.PackageName;
            txtPackageQualifier.Text = package.PackageQualifier;
            txtExecutable.Text = package.ExecutableExpression;
            txtArguments.Text = package.ArgumentsExpression;
            txtWorkingDirectory.Text = package.WorkingDirectory;
            chbPlaceValuesInEltData.Checked = package.PlaceValuesInEltData;
            txtSourceQuery.Text = package.Query;
            txtQueryConfiguration.Text = package.QueryConfigurationTable;
            txtPackageSourceControl.Text = package.PackageSourceControl;
            // A package kept in source control is shown, not edited.
            if (!string.IsNullOrWhiteSpace(package.PackageSourceControl))
            {
                foreach (Control control in new Control[] { txtPackageQualifier, txtExecutable, txtArguments, txtWorkingDirectory, chbPlaceValuesInEltData, txtSourceQuery, btnDimTableMerge, btnSaveVariable })
                    control.Enabled = false;
            }
            // A null name loads the variable list, and the variable fields are filled from
            // whatever the controller returns for no selection.
            LoadVariables(null);
            // Delete, clone and the runtime command only make sense for a stored package, so they
            // show only here and not for a new one.
            btnDelete.Visible = btnClone.Visible = btnRuntimeCommand.Visible = true;
            SetPackageButtons(true);
        }

        private void LoadVariables(string variableName)
        {
            var variables = new PackageController().GetSelectedExecuteProcessVariable(txtPackageName.Text, variableName);
            lbVariables.Items.Clear();
            foreach (var name in variables.ExecuteProcessVariables)
                lbVariables.Items.Add(name);
            txtVariableName.Text = variables.VariableName;
            txtVariableValue.Text = variables.VariableValue;
            txtVariableReference.Text = variables.VariableReference;
            chbEvaluateAsExpression.Checked = variables.IsExpression;
        }

        private PackageModel GetPackageValues()
        {
            return new PackageModel
            {
                PackageName = txtPackageName.Text,
                PackageQualifier = txtPackageQualifier.Text,
                ExecutableExpression = txtExecutable.Text,
                ArgumentsExpression = txtArguments.Text,
                WorkingDirectory = txtWorkingDirectory.Text,
                PlaceValuesInEltData = chbPlaceValuesInEltData.Checked,
                Query = txtSourceQuery.Text.Trim(),
                OldPackageName = _oldPackageName == string.Empty ? txtPackageName.Text : _oldPackageName,
                ProjectID = _projectID,
            };
        }

        private void SaveData()
        {
            new PackageController().SaveExecuteProcessPackage(GetPackageValues());
            // After saving, the current name becomes the stored one. Later saves, clones and
            // reloads then address the package by this name.
            _oldPackageName = txtPackageName.Text;
            _isNew = false;
        }

        private void SetPackageButtons(bool enabled)
        {
            // One switch covers eight buttons, so each of them is on only while every validated
            // field is valid.
            btnSave.Enabled = btnRun.Enabled = btnDelete.Enabled = btnClone.Enabled = btnRuntimeCommand.Enabled = btnEvaluateExp.Enabled = btnDimTableMerge.Enabled = btnSaveVariable.Enabled = enabled;
        }

        private void ValidateInput(object sender, EventArgs e)
        {
            // The package name always follows the qualifier: the qualifier "Load" gives "Execute
            // Process - Load".
            txtPackageName.Text = $"Execute Process - {txtPackageQualifier.Text}";
            // The && stops early, so uniqueness is checked only when the qualifier itself passes.
            // Uniqueness is also skipped when the name still equals the stored one, so an
            // unrenamed package does not clash with itself.
            if (sender == txtPackageQualifier || _validation.FirstKey[0])
                _ = _validation.KeyUp(txtPackageQualifier, 0) && (txtPackageName.Text == _oldPackageName || _validation.UniquePackageName(txtPackageName, 0, PackagePatternType.Execute_Process));
            // Each field is checked when it raises the key event, or when FirstKey still marks its
            // slot as not yet checked.
            if (sender == txtExecutable || _validation.FirstKey[1])
                _validation.KeyUp(txtExecutable, 1);
            SetPackageButtons(!_validation.ValidControl.Contains(false));
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // btnSave's own DialogResult of OK is replaced here, so an early return leaves Ignore
            // and FormClosing keeps the window open.
            DialogResult = DialogResult.Ignore;
            // The warning is shown only for a stored package whose dependency table has more than
            // one row; otherwise the save goes ahead without asking.
            if (!_isNew && new PackageController().ShowPackageDependencies(_oldPackageName).Tables[0].Rows.Count > 1)
            {
                using (var frm = new frmWarningConnection("Are you sure you want to save changes for selected package?", txtPackageName.Text, ArgumentTypeEnum.Package, null))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            SaveData();
            DialogResult = DialogResult.OK;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            var controller = new PackageController();
            // With more than one dependency row the warning form asks; otherwise a plain Yes/No
            // box does. Either refusal returns with Ignore still set, so the window stays open.
            if (controller.ShowPackageDependencies(txtPackageName.Text).Tables[0].Rows.Count > 1)
            {
                using (var frm = new frmWarningConnection("Are you sure you want to delete selected package?", txtPackageName.Text, ArgumentTypeEnum.Package, null))
                {
                    if (frm.ShowDialog() != DialogResult.OK)
                        return;
                }
            }
            else if (MessageBox.Show("Are you sure you want to delete selected package?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // The delete uses the name shown in the box, and OK then closes the editor.
            controller.DeleteExecuteProcessPackage(txtPackageName.Text);
            DialogResult = DialogResult.OK;
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            var model = GetPackageValues();
            // The clone starts from the stored name, not from a name changed by an unsaved
            // qualifier edit.
            model.PackageName = _oldPackageName;
            using (var frm = new frmClonePackage(model, PackagePatternType.Execute_Process))
            {
                // The editor closes only when the clone is confirmed; otherwise Ignore keeps it
                // open.
                if (frm.ShowDialog() == DialogResult.OK)
                    DialogResult = DialogResult.OK;
            }
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The runtime runs the stored package, so it is saved before the confirmation is
            // asked, even if the run is then declined.
            SaveData();
            using (var frm = new frmRunConfirmationForm("Are you sure you want to run the selected package?", _projectID, _environmentName, false))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    using (var run = new frmRunPackage(_serverName, _databaseName, _projectName, _environmentName, txtPackageName.Text))
                        run.ShowDialog();
                }
            }
        }

        private void btnRuntimeCommand_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The command is built from the stored server, database and project names with the
            // package name, for example: Runtime -server "S" -database "D" -project "P" -packages
            // "Execute Process - Load".
            string runtimeCommand = $"{_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -packages \"{txtPackageName.Text}\"";
            using (var frm = new frmCommand(runtimeCommand, _projectID, _environmentName))
                frm.ShowDialog();
        }

        private void btnEvaluateExp_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // Evaluation reads the stored package, so it is saved first.
            SaveData();
            // The /c prefix has cmd.exe run the runtime once and exit. The environment is passed
            // empty, and -evaluate "Y" asks for evaluation.
            using (var frm = new frmEvaluateExpressionPreview($"/c {_runtimeName} -server \"{_serverName}\" -database \"{_databaseName}\" -project \"{_projectName}\" -environment \"\" -packages \"{txtPackageName.Text}\" -evaluate \"Y\""))
                frm.ShowDialog();
        }

        private void btnDimTableMerge_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // The package is saved first so the merge configuration form can find it by name.
            SaveData();
            using (var frm = new frmQueryConfigDimTableMerge(new ExecuteSQLPackageModel { ProjectId = _projectID, PackageName = txtPackageName.Text }))
            {
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    txtSourceQuery.Text = frm.MergeQuery;
                    // The generated merge query is saved at once, and the configuration table name
                    // is then read back from the stored package.
                    SaveData();
                    txtQueryConfiguration.Text = new PackageController().GetSelectedExecuteProcessPackage(txtPackageName.Text).QueryConfigurationTable;
                }
            }
        }

        private void lbVariables_SelectedIndexChanged(object sender, EventArgs e)
        {
            // LoadVariables clears the list, which drops the selection and raises this event again
            // with no item selected. This null check ends that round.
            if (lbVariables.SelectedItem != null)
                LoadVariables(lbVariables.SelectedItem.ToString());
        }

        private void btnSaveVariable_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            // An empty name shows a message in the status bar and leaves the window open, because
            // DialogResult is still Ignore.
            if (string.IsNullOrWhiteSpace(txtVariableName.Text))
            {
                toolStripStatusLabel.Text = "Please enter the variable's name.";
                return;
            }
            // Variables belong to the stored package, so it is saved first.
            SaveData();
            new PackageController().SaveExecuteProcessVariable(new PackageModel
            {
                PackageName = txtPackageName.Text,
                VariableName = txtVariableName.Text,
                VariableValue = txtVariableValue.Text,
                IsExpression = chbEvaluateAsExpression.Checked,
            });
            // Reloading with the saved name refreshes the list and shows that variable's stored
            // values.
            LoadVariables(txtVariableName.Text);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult of Cancel stays in place, so FormClosing lets this close go
            // through.
            Close();
        }

        private void frmPackageExecuteProcess_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A result of Ignore cancels the close and keeps the editor open; any other result
            // lets it close.
            e.Cancel = DialogResult == DialogResult.Ignore;
        }
    }
}
