namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a data or SMTP connection, with its parameters, under a new name in the project.
    /// </summary>
    public class frmCloneConnection : frmCloneName
    {
        string _connectionName, _connectionType;
        int _projectId;

        public frmCloneConnection(string connectionName, string connectionType, int projectId)
        {
            _connectionName = connectionName;
            _connectionType = connectionType;
            _projectId = projectId;
            SetTitle("Clone Connection", "New Connection Name");
            txtName.MaxLength = 63;
            txtName.Text = connectionName;
        }

        protected override bool IsNameFree() => _validation.UniqueConnectionName(txtName, 0);

        protected override bool Clone(string name) => new ConnectionController().CloneConnection(_connectionName, name, _connectionType, _projectId);
    }
}
