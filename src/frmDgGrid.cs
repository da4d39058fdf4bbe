using System;
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The layout and behaviour the item grids share (as frmDgProjectRules has them): Add, Edit,
    /// Delete, Clone and Close, a "Select Project:" list with "All Projects" (id 0) first, and a
    /// read-only grid reloaded after every change. Each grid supplies its data and its actions.
    /// </summary>
    public partial class frmDgGrid : Form
    {
        int _projectId;
        bool _showAll;

        public frmDgGrid()
        {
            InitializeComponent();
        }

        /// <summary>Fills the project list and the grid; the derived grid calls it from its constructor.</summary>
        protected void Initialize(int projectId, bool showAll)
        {
            _projectId = projectId;
            _showAll = showAll;
            var projects = new ProjectController().GetAllProjects().Tables[0];
            var row = projects.NewRow();
            row["project_name"] = "All Projects";
            row["project_id"] = 0;
            projects.Rows.InsertAt(row, 0);
            cbProjects.DataSource = projects;
            cbProjects.DisplayMember = "project_name";
            cbProjects.ValueMember = "project_id";
            cbProjects.SelectedValue = _showAll ? 0 : _projectId;
            LoadData();
            dgData.ClearSelection();
        }

        /// <summary>The project chosen in the list; 0 stands for all projects.</summary>
        protected int SelectedProjectId => cbProjects.SelectedValue is int id ? id : 0;

        protected virtual DataSet GetData(int projectId) => new DataSet();

        // Each action returns true when the grid must be reloaded.
        protected virtual bool AddItem() => false;
        protected virtual bool EditItem(DataGridViewRow row) => false;
        protected virtual bool DeleteItem(DataGridViewRow row) => false;
        protected virtual bool CloneItem(DataGridViewRow row) => false;

        protected void LoadData()
        {
            var data = GetData(SelectedProjectId);
            dgData.DataSource = data.Tables.Count > 0 ? data.Tables[0] : null;
        }

        private void RunOnSelectedRow(Func<DataGridViewRow, bool> action)
        {
            // Ignore keeps this window open after the dialog the action opens.
            DialogResult = DialogResult.Ignore;
            if (dgData.SelectedRows.Count == 1)
            {
                if (action(dgData.SelectedRows[0]))
                    LoadData();
            }
            else
            {
                MessageBox.Show("Please select a row!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Ignore;
            if (AddItem())
                LoadData();
        }

        private void btnEdit_Click(object sender, EventArgs e) => RunOnSelectedRow(EditItem);

        private void btnDelete_Click(object sender, EventArgs e) => RunOnSelectedRow(DeleteItem);

        private void btnClone_Click(object sender, EventArgs e) => RunOnSelectedRow(CloneItem);

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void cbProjects_SelectionChangeCommitted(object sender, EventArgs e)
        {
            LoadData();
        }

        private void frmDgGrid_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = DialogResult == DialogResult.Ignore;
        }
    }
}
