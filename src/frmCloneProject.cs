using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a project, with its links, under a new name.
    /// </summary>
    public partial class frmCloneProject : Form
    {
        string _projectId;
        Controller.ValidationController _validation;

        public frmCloneProject(string projectId)
        {
            InitializeComponent();
            _projectId = projectId;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            new ProjectController().CloneProject(int.Parse(_projectId), txtProjectName.Text);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtProjectName_KeyUp(object sender, KeyEventArgs e)
        {
            btnSave.Enabled = _validation.KeyUp(txtProjectName, 0) && _validation.UniqueProjectName(txtProjectName, 0);
        }
    }
}
