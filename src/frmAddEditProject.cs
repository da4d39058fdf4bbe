/*
 * Edits a project model in place and saves it through ProjectController, closing only when the
 * save reports a positive result. The constructor treats a ProjectId of zero as a new project and
 * anything else as an edit. The name box's KeyUp handler runs ValidationController's single slot,
 * which gates the Save button.
 */
using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Adds a project (ProjectId 0) or edits one: its name and its build template group.
    /// </summary>
    public partial class frmAddEditProject : Form
    {
        ProjectModel _model;
        string _oldProjectName;
        Controller.ValidationController _validation;

        public frmAddEditProject(ProjectModel model)
        {
            InitializeComponent();
            _model = model;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
            // The first template group is the default. In edit mode a stored group replaces it
            // only if it is one of the listed items, so a null or unknown group stays on the first
            // item.
            cbTemplateGroup.SelectedIndex = 0;
            if (model.ProjectId != 0)
            {
                _validation.Edit();
                _oldProjectName = model.ProjectName;
                txtProjectName.Text = model.ProjectName;
                if (cbTemplateGroup.Items.Contains(model.TemplateGroup ?? ""))
                    cbTemplateGroup.SelectedItem = model.TemplateGroup;
                lblTitle.Text = "Edit Project";
                btnSave.Enabled = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Ignore keeps the dialog open until the save has gone through.
            DialogResult = DialogResult.Ignore;
            _model.ProjectName = txtProjectName.Text;
            _model.TemplateGroup = cbTemplateGroup.Text;
            // A result of zero or less leaves DialogResult at Ignore, so FormClosing cancels the
            // close and the user can try again.
            if (new ProjectController().SaveProject(_model) > 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmAddEditProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = DialogResult == DialogResult.Ignore;
        }

        private void txtProjectName_KeyUp(object sender, KeyEventArgs e)
        {
            // The name a project already has is not checked against itself.
            if (_validation.KeyUp(txtProjectName, 0) && txtProjectName.Text != _oldProjectName)
                _validation.UniqueProjectName(txtProjectName, 0);
            btnSave.Enabled = !_validation.ValidControl.Contains(false);
        }
    }
}
