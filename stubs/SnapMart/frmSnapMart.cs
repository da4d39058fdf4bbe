// Stand-in for the separate metadata manager program (Tools > Metadata Manager), which is not
// rebuilt here: a plain window that lists the metadata catalogue (meta.dim_table) of the
// connection it is given.
using System.Windows.Forms;
using DatabaseWrapper;

namespace SnapMart
{
    public class frmSnapMart : Form
    {
        public frmSnapMart(string connectionString, Form owner)
        {
            Owner = owner;
            Text = "Metadata Manager";
            ClientSize = new System.Drawing.Size(700, 420);
            StartPosition = FormStartPosition.CenterParent;
            var grid = new DataGridView
            {
                AllowUserToAddRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = System.Drawing.Color.White,
                Dock = DockStyle.Fill,
                Name = "dgTables",
                ReadOnly = true,
            };
            Controls.Add(grid);
            grid.DataSource = new SQLDatabaseWrapper(connectionString)
                .ExecuteQuery("SELECT [server_name], [database_name], [table_schema], [table_name] FROM [meta].[dim_table] ORDER BY [server_name], [database_name], [table_schema], [table_name]")
                .Tables[0];
        }
    }
}
