using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a parameter, with its environment values, under a new name in the project.
    /// </summary>
    public partial class frmCloneParameter : Form
    {
        string _parameterName;
        int _projectId;
        Controller.ValidationController _validation;

        public frmCloneParameter(string parameterName, int projectId)
        {
            InitializeComponent();
            _parameterName = parameterName;
            _projectId = projectId;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
            txtParameterName.Text = parameterName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            new ParameterController().CloneParameter(_parameterName, txtParameterName.Text, _projectId);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtParameterName_KeyUp(object sender, KeyEventArgs e)
        {
            btnSave.Enabled = _validation.KeyUp(txtParameterName, 0) && _validation.UniqueParameterName(txtParameterName, 0);
        }
    }
}
