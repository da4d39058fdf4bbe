/*
 * Lists data (OleDB) connections in the grid that frmDgGrid provides, and fills in its hooks for
 * this kind of connection. GetData picks all connections or one project's, depending on the
 * project id. Add, edit and clone each open a dialog for the selected project and return whether
 * it was confirmed. Delete asks first and then removes the connection itself.
 */
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The data connections, all or those of a project, with add, edit, clone and delete.
    /// </summary>
    public class frmDgOleDbConnection : frmDgGrid
    {
        public frmDgOleDbConnection(int projectId, bool showAll)
        {
            Text = "Configure Data Connections";
            Initialize(projectId, showAll);
        }

        protected override DataSet GetData(int projectId)
        {
            var controller = new ConnectionController();
            // A project id of 0 loads the connections of every project; any other id loads only
            // that project's.
            return projectId == 0 ? controller.GetAllOledbConnections() : controller.GetOledbConnectionsInProject(projectId);
        }

        protected override bool AddItem()
        {
            // The new model carries only the selected project's id, and all its other fields keep
            // their defaults.
            using (var frm = new frmAddEditOleDbConnection(new ConnectionModel { ProjectId = SelectedProjectId }))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool EditItem(DataGridViewRow row)
        {
            // Columns 0-5: name, server, database, provider, custom connect string, expression.
            var model = new ConnectionModel
            {
                ConnectionName = row.Cells[0].Value.ToString(),
                ServerName = row.Cells[1].Value.ToString(),
                DatabaseName = row.Cells[2].Value.ToString(),
                Provider = row.Cells[3].Value.ToString(),
                CustomConnectString = row.Cells[4].Value.ToString(),
                ConnectionExpression = row.Cells[5].Value.ToString(),
                ProjectId = SelectedProjectId,
            };
            using (var frm = new frmAddEditOleDbConnection(model))
            {
                // Edit counts any result except Cancel as done, while add and clone need OK.
                return frm.ShowDialog() != DialogResult.Cancel;
            }
        }

        protected override bool CloneItem(DataGridViewRow row)
        {
            // The same frmCloneConnection serves SMTP connections with "SMTP"; here it gets
            // "OleDB" and the connection name from column 0.
            using (var frm = new frmCloneConnection(row.Cells[0].Value.ToString(), "OleDB", SelectedProjectId))
            {
                return frm.ShowDialog() == DialogResult.OK;
            }
        }

        protected override bool DeleteItem(DataGridViewRow row)
        {
            string name = row.Cells[0].Value.ToString();
            // Nothing is deleted unless this warning returns OK. The delete then runs by name,
            // type and selected project, and the method returns true.
            using (var warning = new frmWarningConnection("Are you sure you want to delete selected connection?", name, ArgumentTypeEnum.OleDb, null))
            {
                if (warning.ShowDialog() != DialogResult.OK)
                    return false;
            }
            new ConnectionController().DeleteConnection(name, ArgumentTypeEnum.OleDb, SelectedProjectId);
            return true;
        }
    }
}
