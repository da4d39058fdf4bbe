using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The environments, all or those of a project, with add, edit, clone and delete.
    /// </summary>
    public class frmDgEnvironments : frmDgGrid
    {
        public frmDgEnvironments(EnvironmentModel model, bool showAll)
        {
            Text = "Configure Environments";
            Initialize(model.ProjectId, showAll);
        }

        protected override DataSet GetData(int projectId)
        {
            var controller = new EnvironmentController();
            return projectId == 0 ? controller.GetAllEnvironments() : controller.GetEnvironmentsInProject(projectId);
        }

        private EnvironmentModel ModelOf(DataGridViewRow row) => new EnvironmentModel
        {
            EnvironmentName = row.Cells[0].Value.ToString(),
            TemplateGroup = row.Cells[1].Value.ToString(),
            ProjectId = SelectedProjectId,
        };

        protected override bool AddItem()
        {
            using (var frm = new frmAddEnvironment(new EnvironmentModel { ProjectId = SelectedProjectId }))
            {
                return frm.ShowDialog() != DialogResult.Cancel;
            }
        }

        protected override bool EditItem(DataGridViewRow row)
        {
            using (var frm = new frmAddEnvironment(ModelOf(row)))
            {
                return frm.ShowDialog() != DialogResult.Cancel;
            }
        }

        protected override bool CloneItem(DataGridViewRow row)
        {
            using (var frm = new frmAddEnvironment(ModelOf(row)))
            {
                frm.StartClone();
                return frm.ShowDialog() != DialogResult.Cancel;
            }
        }

        protected override bool DeleteItem(DataGridViewRow row)
        {
            string name = row.Cells[0].Value.ToString();
            using (var warning = new frmWarningConnection("Are you sure you want to delete selected environment?", name, ArgumentTypeEnum.Environemnt, null))
            {
                if (warning.ShowDialog() != DialogResult.OK)
                    return false;
            }
            new EnvironmentController().DeleteEnvironment(name);
            return true;
        }
    }
}
