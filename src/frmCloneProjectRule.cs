using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Copies a project rule to another target project.
    /// </summary>
    public partial class frmCloneProjectRule : Form
    {
        Guid _constraintId;

        public frmCloneProjectRule(Guid constraintId)
        {
            InitializeComponent();
            _constraintId = constraintId;
            cbProjects.DataSource = new ProjectController().GetAllProjects().Tables[0];
            cbProjects.DisplayMember = "project_name";
            cbProjects.ValueMember = "project_id";
            // No project is chosen at first, so Save stays off until the user commits a choice.
            cbProjects.SelectedIndex = -1;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The project_id column must hold int values, or this unboxing cast throws.
            new ProjectRuleController().CloneProjectRule(_constraintId, (int)cbProjects.SelectedValue);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbProjects_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This event fires only on a user's choice, not on the DataSource or SelectedIndex set
            // in the constructor.
            btnSave.Enabled = cbProjects.SelectedIndex > -1;
        }
    }
}
