using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The environment parameters, all or those of a project's environments, with add, edit and
    /// delete.
    /// </summary>
    public class frmDgEnvironmentParameter : frmDgGrid
    {
        public frmDgEnvironmentParameter(int projectId, bool showAll)
        {
            Text = "Configure Environment Parameters";
            btnClone.Visible = false;
            Initialize(projectId, showAll);
        }

        protected override DataSet GetData(int projectId)
        {
            var controller = new EnvironmentController();
            return projectId == 0 ? controller.GetAllEnvironmentParameters() : controller.GetAllEnvironmentParametersInProject(projectId);
        }

        protected override bool AddItem()
        {
            using (var frm = new frmAddEditEnvironmentParameter(new EnvironmentModel { ProjectId = SelectedProjectId }))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool EditItem(DataGridViewRow row)
        {
            var model = new EnvironmentModel
            {
                EnvironmentName = row.Cells["environment_name"].Value.ToString(),
                ParameterName = row.Cells["parameter_name"].Value.ToString(),
                ParameterValue = row.Cells["parameter_value"].Value.ToString(),
                KeyVaultName = row.Cells["key_vault_name"].Value.ToString(),
                ProjectId = SelectedProjectId,
            };
            using (var frm = new frmAddEditEnvironmentParameter(model))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool DeleteItem(DataGridViewRow row)
        {
            if (MessageBox.Show("Are you sure you want to delete selected environment parameter?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return false;
            new EnvironmentController().DeleteEnvironmentParameter(row.Cells["environment_name"].Value.ToString(), row.Cells["parameter_name"].Value.ToString());
            return true;
        }
    }
}
