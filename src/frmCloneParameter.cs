namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a parameter, with its environment values, under a new name in the project.
    /// </summary>
    public class frmCloneParameter : frmCloneName
    {
        string _parameterName;
        int _projectId;

        public frmCloneParameter(string parameterName, int projectId)
        {
            _parameterName = parameterName;
            _projectId = projectId;
            SetTitle("Clone Parameter", "New Parameter Name");
            txtName.Text = parameterName;
        }

        protected override bool IsNameFree() => _validation.UniqueParameterName(txtName, 0);

        protected override bool Clone(string name)
        {
            new ParameterController().CloneParameter(_parameterName, name, _projectId);
            return true;
        }
    }
}
