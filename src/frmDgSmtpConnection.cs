/*
 * Lists SMTP connections in the grid that frmDgGrid provides, and fills in its hooks for them.
 * GetData picks all SMTP connections or one project's, depending on the project id. Add, edit and
 * clone each open a dialog for the selected project and return true only on OK. Delete asks first
 * and then removes the connection by name, type and project.
 */
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The SMTP connections, all or those of a project, with add, edit, clone and delete.
    /// </summary>
    public class frmDgSmtpConnection : frmDgGrid
    {
        public frmDgSmtpConnection(int projectId, bool showAll)
        {
            Text = "Configure SMTP Connections";
            Initialize(projectId, showAll);
        }

        protected override DataSet GetData(int projectId)
        {
            var controller = new ConnectionController();
            // A project id of 0 loads the SMTP connections of every project; any other id loads
            // only that project's.
            return projectId == 0 ? controller.GetAllSmtpConnections() : controller.GetSMTPConnectionsInProject(projectId);
        }

        protected override bool AddItem()
        {
            // The new model carries only the selected project's id, and all its other fields keep
            // their defaults.
            using (var frm = new frmAddEditSmtpConnection(new ConnectionModel { ProjectId = SelectedProjectId }))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool EditItem(DataGridViewRow row)
        {
            // Columns 0-4: name, server, expression, user name, password.
            var model = new ConnectionModel
            {
                ConnectionName = row.Cells[0].Value.ToString(),
                ServerName = row.Cells[1].Value.ToString(),
                ConnectionExpression = row.Cells[2].Value.ToString(),
                SMTPUsername = row.Cells[3].Value.ToString(),
                SMTPPassword = row.Cells[4].Value.ToString(),
                ProjectId = SelectedProjectId,
            };
            using (var frm = new frmAddEditSmtpConnection(model))
            {
                // Unlike the OleDB grid, editing here counts only OK as done.
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool CloneItem(DataGridViewRow row)
        {
            // The same frmCloneConnection serves data connections with "OleDB"; here it gets
            // "SMTP" and the connection name from column 0.
            using (var frm = new frmCloneConnection(row.Cells[0].Value.ToString(), "SMTP", SelectedProjectId))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool DeleteItem(DataGridViewRow row)
        {
            string name = row.Cells[0].Value.ToString();
            // Nothing is deleted unless this warning returns OK. The delete then runs by name,
            // SMTP type and selected project.
            using (var warning = new frmWarningConnection("Are you sure you want to delete selected connection?", name, ArgumentTypeEnum.SMTP, null))
            {
                if (warning.ShowDialog() != DialogResult.OK)
                    return false;
            }
            new ConnectionController().DeleteConnection(name, ArgumentTypeEnum.SMTP, SelectedProjectId);
            return true;
        }
    }
}
