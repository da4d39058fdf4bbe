using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The queries a package ran, newest first, read only. After a failed look-up the history
    /// holds no table and the grid stays empty.
    /// </summary>
    public class frmQueryHistory : Form
    {
        private DataGridView dgHistory;

        public frmQueryHistory(DataSet history)
        {
            dgHistory = new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = System.Drawing.Color.White,
                Dock = DockStyle.Fill,
                Name = "dgHistory",
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            };
            Controls.Add(dgHistory);
            ClientSize = new System.Drawing.Size(760, 420);
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Query History";
            if (history.Tables.Count > 0)
                dgHistory.DataSource = new DataView(history.Tables[0]) { Sort = "insert_datetime DESC" };
        }
    }
}
