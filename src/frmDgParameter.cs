/*
 * Lists parameters in the grid that frmDgGrid provides, and fills in its hooks for them. GetData
 * picks all parameters or one project's, depending on the project id. Add, edit and clone each
 * open a parameter dialog for the selected project and return true only on OK. Delete asks first
 * and then removes the parameter by name.
 */
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The parameters, all or those of a project, with add, edit, clone and delete.
    /// </summary>
    public class frmDgParameter : frmDgGrid
    {
        public frmDgParameter(int projectId, bool showAll)
        {
            Text = "Configure Parameters";
            Initialize(projectId, showAll);
        }

        protected override DataSet GetData(int projectId)
        {
            var controller = new ParameterController();
            // A project id of 0 loads the parameters of every project; any other id loads only
            // that project's.
            return projectId == 0 ? controller.GetAllParameters() : controller.GetParametersInProject(projectId);
        }

        protected override bool AddItem()
        {
            // The new model carries only the selected project's id, and all its other fields keep
            // their defaults.
            using (var frm = new frmAddEditParameter(new ParameterModel { ProjectId = SelectedProjectId }))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool EditItem(DataGridViewRow row)
        {
            // TryParse leaves isSensitive false for any text that is not a boolean: "True" gives
            // true, while "" or "yes" gives false.
            bool.TryParse(row.Cells[5].Value.ToString(), out var isSensitive);
            // Columns 0-4 hold name, value, reference, type and key vault name; column 5 was read
            // above as text.
            var model = new ParameterModel
            {
                ParameterName = row.Cells[0].Value.ToString(),
                ParameterValue = row.Cells[1].Value.ToString(),
                ParameterReference = row.Cells[2].Value.ToString(),
                ParameterType = row.Cells[3].Value.ToString(),
                KeyVaultName = row.Cells[4].Value.ToString(),
                IsSensitive = isSensitive,
                ProjectId = SelectedProjectId,
            };
            using (var frm = new frmAddEditParameter(model))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool DeleteItem(DataGridViewRow row)
        {
            string name = row.Cells[0].Value.ToString();
            // Nothing is deleted unless this warning returns OK.
            using (var warning = new frmWarningConnection("Are you sure you want to delete selected parameter?", name, ArgumentTypeEnum.Parameter, null))
            {
                if (warning.ShowDialog() != DialogResult.OK)
                    return false;
            }
            // The delete passes only the name, with no project id, unlike the connection grids,
            // which also pass type and project.
            new ParameterController().DeleteParameter(name);
            return true;
        }

        protected override bool CloneItem(DataGridViewRow row)
        {
            // The clone dialog gets the parameter name from column 0 and the selected project.
            using (var frm = new frmCloneParameter(row.Cells[0].Value.ToString(), SelectedProjectId))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }
    }
}
