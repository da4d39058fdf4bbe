namespace ELTSnapDeveloper
{
    /// <summary>
    /// Clones a project, with its links, under a new name.
    /// </summary>
    public class frmCloneProject : frmCloneName
    {
        string _projectId;

        public frmCloneProject(string projectId)
        {
            _projectId = projectId;
            SetTitle("Clone Project", "New Project Name");
        }

        protected override bool IsNameFree() => _validation.UniqueProjectName(txtName, 0);

        protected override bool Clone(string name)
        {
            new ProjectController().CloneProject(int.Parse(_projectId), name);
            return true;
        }
    }
}
