/*
 * Opens in add mode when the model has no environment name and in edit mode otherwise; StartClone
 * turns the same form into clone mode by setting _cloneFrom, which Save reads to choose between
 * cloning and saving. The name box is control 0 of a one-control validator that writes its
 * messages to the status label, and Save is enabled only while that box passes both checks.
 */
using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Adds an environment (no name given) or edits one: its template group; it also deletes it
    /// and clones it, with its parameter values, under a new name. Returns Cancel only when
    /// nothing was done.
    /// </summary>
    public partial class frmAddEnvironment : Form
    {
        EnvironmentModel _model;
        /// <summary>
        /// Null until StartClone runs; once set, btnSave clones from this name instead of saving.
        /// </summary>
        string _cloneFrom;
        Controller.ValidationController _validation;

        public frmAddEnvironment(EnvironmentModel model)
        {
            InitializeComponent();
            _model = model;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
            // Default group, which stays selected when an edited environment's stored group is not
            // in the list.
            cbTemplateGroup.SelectedIndex = 0;
            if (!string.IsNullOrWhiteSpace(model.EnvironmentName))
            {
                _validation.Edit();
                lblTitle.Text = "Edit Environment";
                txtEnvironmentName.Text = model.EnvironmentName;
                txtEnvironmentName.ReadOnly = true;
                if (cbTemplateGroup.Items.Contains(model.TemplateGroup ?? ""))
                    cbTemplateGroup.SelectedItem = model.TemplateGroup;
                btnDelete.Visible = btnClone.Visible = true;
                // The stored name is already valid, so edit mode enables Save without waiting for
                // a keystroke.
                btnSave.Enabled = true;
            }
        }

        /// <summary>Turns the edit into a clone: the next save copies the environment under the name typed.</summary>
        internal void StartClone()
        {
            _cloneFrom = _model.EnvironmentName;
            lblTitle.Text = "Clone Environment";
            txtEnvironmentName.ReadOnly = false;
            txtEnvironmentName.Text = "";
            btnDelete.Visible = btnClone.Visible = false;
            btnSave.Enabled = false;
            // Marks the emptied name box as invalid, so validation starts again for the new name.
            _validation.ValidControl[0] = false;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var controller = new EnvironmentController();
            // In edit mode this saves a new model with the unchanged, read-only name and the
            // chosen group.
            if (_cloneFrom != null)
                controller.CloneEnvironment(_cloneFrom, txtEnvironmentName.Text, cbTemplateGroup.Text, _model.ProjectId);
            else
                controller.SaveEnvironment(new EnvironmentModel { EnvironmentName = txtEnvironmentName.Text, TemplateGroup = cbTemplateGroup.Text, ProjectId = _model.ProjectId });
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            using (var warning = new frmWarningConnection("Are you sure you want to delete selected environment?", txtEnvironmentName.Text, ArgumentTypeEnum.Environemnt, null))
            {
                // Declining keeps both this dialog and the environment.
                if (warning.ShowDialog() != DialogResult.OK)
                    return;
            }
            new EnvironmentController().DeleteEnvironment(txtEnvironmentName.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnClone_Click(object sender, EventArgs e)
        {
            StartClone();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtEnvironmentName_KeyUp(object sender, KeyEventArgs e)
        {
            // The uniqueness check runs only when the basic key check passes.
            btnSave.Enabled = _validation.KeyUp(txtEnvironmentName, 0) && _validation.UniqueEnvironmentName(txtEnvironmentName, 0);
        }
    }
}
