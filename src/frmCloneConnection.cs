using System;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a data or SMTP connection, with its parameters, under a new name in the project.
    /// </summary>
    public partial class frmCloneConnection : Form
    {
        string _connectionName, _connectionType;
        int _projectId;
        Controller.ValidationController _validation;

        public frmCloneConnection(string connectionName, string connectionType, int projectId)
        {
            InitializeComponent();
            _connectionName = connectionName;
            _connectionType = connectionType;
            _projectId = projectId;
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
            txtConnectionName.Text = connectionName;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (new ConnectionController().CloneConnection(_connectionName, txtConnectionName.Text, _connectionType, _projectId))
                DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtConnectionName_KeyUp(object sender, KeyEventArgs e)
        {
            btnSave.Enabled = _validation.KeyUp(txtConnectionName, 0) && _validation.UniqueConnectionName(txtConnectionName, 0);
        }
    }
}
