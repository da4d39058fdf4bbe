/*
 * Two WinForms grid screens for maintaining projects and the rules attached to them. Each form
 * binds the first table of a controller's DataSet to a read-only, single-selection grid. Its Add,
 * Edit, Clone and Delete handlers either open a modal child form or call the controller, then
 * rebind through LoadData when the child returns OK or after a delete. Each of those handlers sets
 * the form's DialogResult to Ignore, which the FormClosing handler turns into a cancelled close,
 * so the screen stays open until Close is used. Edits read row data by fixed column position, so
 * the column order of the returned tables is part of the contract.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Provides a data-grid form for managing projects and their associated rules
    /// within the ELT Snap Developer application.
    /// </summary>
    public class frmDgProjectRules : Form
    {
        /// <summary>
        /// Project chosen by the caller; LoadDropDowns uses it only to preselect the dropdown, and
        /// it is ignored when _showAll is true.
        /// </summary>
        int _projectId;
        /// <summary>
        /// When true, the dropdown starts on the "All Projects" entry (value 0) instead of
        /// _projectId.
        /// </summary>
        bool _showAll;

        private IContainer components;
        private Panel panel1;
        private Button btnClone;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Panel panel2;
        private DataGridView dgProjectRules;
        private Button btnCancel;
        private ComboBox cbProjects;
        private Label label1;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDgProjectRules"/> form,
        /// configures the project dropdown, and loads the project rules grid.
        /// </summary>
        /// <param name="projectId">The ID of the project to pre-select in the dropdown.</param>
        /// <param name="showAll">If <c>true</c>, the dropdown defaults to showing all projects; otherwise, the specified <paramref name="projectId"/> is selected.</param>
        public frmDgProjectRules(int projectId, bool showAll = false)
        {
            // LoadDropDowns must run before LoadData, because LoadData unboxes
            // cbProjects.SelectedValue to int and fails if the dropdown has no selected value yet.
            InitializeComponent();
            _projectId = projectId;
            _showAll = showAll;
            LoadDropDowns();
            LoadData();
            // Clearing the initial selection means Edit and Delete do nothing, and Clone shows its
            // prompt, until the user picks a row.
            this.dgProjectRules.ClearSelection();
            this.dgProjectRules.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>
        /// Opens the add/edit rule form for a new project rule.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var model = new ProjectRuleModel();
            // The designer gives this button DialogResult.OK, which would end the modal form;
            // overwriting it with Ignore makes frmDgProjectRules_FormClosing cancel that close.
            this.DialogResult = DialogResult.Ignore;
            using (var frmAddEditProjectRule = new frmAddEditProjectRule(model))
            {
                // The grid is rebound only on OK, so a cancelled add leaves the current rows and
                // filter untouched.
                if (frmAddEditProjectRule.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Opens the edit form for the selected project rule.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;

            EditProjectRule();
        }

        /// <summary>
        /// Opens the edit form for the selected project rule when the grid row is double-clicked.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void dgProjectRules_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            EditProjectRule();
        }

        /// <summary>
        /// Clones the selected project rule.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnClone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            // The grid has MultiSelect off, so this only fails when no row is selected; column 0
            // must hold a Guid or the cast throws.
            if (this.dgProjectRules.SelectedRows.Count == 1)
            {
                using (var frmCloneProjectRule = new frmCloneProjectRule((Guid)this.dgProjectRules.SelectedRows[0].Cells[0].Value))
                {
                    if (frmCloneProjectRule.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a project rule!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Deletes the selected project rule after user confirmation.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
           
            // With no row selected the click is silently ignored, unlike Clone, which shows a
            // message.
            if (this.dgProjectRules.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Are you sure you want to delete selected project rule?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    var controller = new ProjectRuleController();
                    // Column 0 is hidden in the grid but still carries the rule's Guid key, which
                    // is what the controller deletes by.
                    var id = (Guid)this.dgProjectRules.SelectedRows[0].Cells[0].Value;

                    controller.DeleteProjectRule(id);
                    // Reloads with the current dropdown value, so the filter stays the same after
                    // the row disappears.
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Keeps the form open when a button handler has set the dialog result to
        /// <see cref="DialogResult.Ignore"/>.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data containing the form's close reason and cancellation flag.</param>
        private void frmDgProjectRules_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close attempted while DialogResult is Ignore is cancelled; the Close button
            // carries DialogResult.Cancel, so its close goes through.
            e.Cancel = (this.DialogResult == DialogResult.Ignore);
        }

        /// <summary>
        /// Closes the project rules form.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Reloads the project rules grid filtered by the project selected in the dropdown
        /// or shows all projects rules when the "All Projects" option is chosen.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void cbProjects_SelectionChangeCommitted(object sender, EventArgs e)
        {
            var controller = new ProjectRuleController();

            // Value 0 is the "All Projects" row inserted by LoadDropDowns; any other value is a
            // real project id used as the filter.
            if ((int)this.cbProjects.SelectedValue == 0)
            {
                this.dgProjectRules.DataSource = controller.GetAllProjectRules().Tables[0];
            }
            else
            {
                this.dgProjectRules.DataSource = controller.GetAllProjectRulesInProject((int)this.cbProjects.SelectedValue).Tables[0];
            }

            // Columns 0 to 2 hold the two Guid keys and the project id that EditProjectRule reads;
            // they are hidden but must stay in these positions.
            this.dgProjectRules.Columns[0].Visible = false;
            this.dgProjectRules.Columns[1].Visible = false;
            this.dgProjectRules.Columns[2].Visible = false;
        }

        /// <summary>
        /// Populates the project selection dropdown from the database
        /// and inserts an "All Projects" option with id 0 as the first entry.
        /// </summary>
        private void LoadDropDowns()
        {
            var projectController = new ProjectController();

            // The unboxing casts elsewhere need project_id to be an Int32 column; the 0 assigned
            // below is stored with the column's type.
            var dt = projectController.GetAllProjects().Tables[0];
            var row = dt.NewRow();

            row["project_name"]  = "All Projects";
            row["project_id"]  = 0;

            // Inserting at index 0 puts "All Projects" first in the list without changing any
            // project row returned by the controller.
            dt.Rows.InsertAt(row, 0);

            this.cbProjects.DataSource = dt;
            this.cbProjects.DisplayMember = "project_name";
            this.cbProjects.ValueMember = "project_id";

            // If _projectId matches no row, the dropdown may be left with no valid selection, and
            // the LoadData that follows depends on one.
            if (_showAll) { this.cbProjects.SelectedValue = 0; }
            else { this.cbProjects.SelectedValue = _projectId; }   


        }


        /// <summary>
        /// Loads project rules grid which are filtered by the project selected in the dropdown 
        /// or shows all project rules when the "All Projects" option is chosen.
        /// </summary>
        private void LoadData()
        {
            var controller = new ProjectRuleController();

            // Same filter rule as cbProjects_SelectionChangeCommitted: 0 loads every rule, any
            // other value loads only that project's rules.
            if ((int)this.cbProjects.SelectedValue == 0)
            {
                this.dgProjectRules.DataSource = controller.GetAllProjectRules().Tables[0];
            }
            else
            {
                this.dgProjectRules.DataSource = controller.GetAllProjectRulesInProject((int)this.cbProjects.SelectedValue).Tables[0];
            }

            this.dgProjectRules.Columns[0].Visible = false;
            this.dgProjectRules.Columns[1].Visible = false;
            this.dgProjectRules.Columns[2].Visible = false;
        }

        /// <summary>
        /// Builds a ProjectRuleModel from the selected row by column index (0 constraint Guid, 1
        /// rule Guid, 2 project id, 3 wait quantity, 4 wait unit, 7 reference projects, 8
        /// qualifier, 9 rule quantity, 10 date part) and opens it in the add/edit form, reloading
        /// on OK.
        /// </summary>
        private void EditProjectRule()
        {
            var model = new ProjectRuleModel();

            if (this.dgProjectRules.SelectedRows.Count > 0)
            {
                var projectId = 0;
                var waitTimeQuantity = 0;
                var ruleQuantity = 0;

                // TryParse leaves the number at 0 when the text is not an integer; a DBNull cell
                // turns into an empty string here, so it also yields 0, for example an empty rule
                // quantity becomes RuleQuantity 0.
                int.TryParse(this.dgProjectRules.SelectedRows[0].Cells[2].Value.ToString(), out projectId);
                int.TryParse(this.dgProjectRules.SelectedRows[0].Cells[3].Value.ToString(), out waitTimeQuantity);
                int.TryParse(this.dgProjectRules.SelectedRows[0].Cells[9].Value.ToString(), out ruleQuantity);

                model.ConstraintId = (Guid)this.dgProjectRules.SelectedRows[0].Cells[0].Value;
                model.RuleId = (Guid)this.dgProjectRules.SelectedRows[0].Cells[1].Value;
                model.ProjectId = projectId; 
                model.WaitTimeQueantity = waitTimeQuantity;
                // The "as string" cast yields null for DBNull cells, so empty database values
                // reach the model as null rather than as empty text.
                model.WaitTimeUnit = this.dgProjectRules.SelectedRows[0].Cells[4].Value as string;
                model.ReferenceProjects = this.dgProjectRules.SelectedRows[0].Cells[7].Value as string;
                model.RuleQualifier = this.dgProjectRules.SelectedRows[0].Cells[8].Value as string;
                model.RuleQuantity = ruleQuantity;


                model.RuleDatePart = this.dgProjectRules.SelectedRows[0].Cells[10].Value as string;

                using (var frmAddEditProjectRule = new frmAddEditProjectRule(model))
                {
                    if (frmAddEditProjectRule.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
        }

        /// <summary>
        /// Releases the designer component container when disposing is true, then lets the base
        /// Form dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with the dropdown and buttons, and a lower anchored panel
        /// that the grid fills. The buttons' DialogResult values work together with the FormClosing
        /// guard, and the grid's ReadOnly, MultiSelect and FullRowSelect settings mean SelectedRows
        /// holds at most one whole row.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnClone = new Button();
            this.btnEdit = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.panel2 = new Panel();
            this.dgProjectRules = new DataGridView();
            this.label1 = new Label();
            this.cbProjects = new ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgProjectRules)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cbProjects);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnClone);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Location = new Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(658, 64);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(328, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClone
            // 
            this.btnClone.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClone.DialogResult = DialogResult.OK;
            this.btnClone.FlatStyle = FlatStyle.Flat;
            this.btnClone.ForeColor = SystemColors.ControlLightLight;
            this.btnClone.Location = new Point(247, 4);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new Size(75, 23);
            this.btnClone.TabIndex = 3;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Click += new EventHandler(this.btnClone_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.FromArgb(19, 132, 214);
            this.btnEdit.DialogResult = DialogResult.OK;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.ForeColor = SystemColors.ControlLightLight;
            this.btnEdit.Location = new Point(85, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Add";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
            this.btnDelete.DialogResult = DialogResult.OK;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = SystemColors.ControlLightLight;
            this.btnDelete.Location = new Point(166, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.dgProjectRules);
            this.panel2.Location = new Point(-1, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(661, 449);
            this.panel2.TabIndex = 4;
            // 
            // dgProjectRules
            // 
            this.dgProjectRules.AllowUserToAddRows = false;
            this.dgProjectRules.AllowUserToDeleteRows = false;
            this.dgProjectRules.AllowUserToResizeColumns = false;
            this.dgProjectRules.AllowUserToResizeRows = false;
            this.dgProjectRules.BackgroundColor = Color.White;
            this.dgProjectRules.ColumnHeadersHeight = 44;
            this.dgProjectRules.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgProjectRules.Dock = DockStyle.Fill;
            this.dgProjectRules.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgProjectRules.GridColor = SystemColors.ControlLight;
            this.dgProjectRules.Location = new Point(0, 0);
            this.dgProjectRules.MultiSelect = false;
            this.dgProjectRules.Name = "dgProjectRules";
            this.dgProjectRules.ReadOnly = true;
            this.dgProjectRules.RowHeadersWidth = 51;
            this.dgProjectRules.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgProjectRules.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgProjectRules.Size = new Size(661, 449);
            this.dgProjectRules.TabIndex = 6;
            this.dgProjectRules.DoubleClick += new EventHandler(this.dgProjectRules_DoubleClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 37);
            this.label1.Name = "label1";
            this.label1.Size = new Size(76, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Select Project:";
            // 
            // cbProjects
            // 
            this.cbProjects.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProjects.FormattingEnabled = true;
            this.cbProjects.Location = new Point(85, 34);
            this.cbProjects.Name = "cbProjects";
            this.cbProjects.Size = new Size(318, 21);
            this.cbProjects.TabIndex = 5;
            this.cbProjects.SelectionChangeCommitted += new EventHandler(this.cbProjects_SelectionChangeCommitted);
            // 
            // frmDgProjectRules
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(658, 510);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new Size(674, 549);
            this.Name = "frmDgProjectRules";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configure Project Rule";
            this.FormClosing += new FormClosingEventHandler(this.frmDgProjectRules_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgProjectRules)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Provides a data-grid form for managing the application's projects (list, add, edit, clone, delete).
    /// </summary>
    public class frmDgProject : Form
    {
        /// <summary>
        /// Reassigned with a new ProjectController on each load and delete; no state is carried
        /// between calls.
        /// </summary>
        private ProjectController _projectController;

        private IContainer components;
        private Panel panel1;
        private Button btnClone;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Panel panel2;
        private DataGridView dgProjects;
        private Button btnCancel;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmDgProject"/> form,
        /// loads the project data, and configures the grid's selection colors and layout.
        /// </summary>
        public frmDgProject()
        {
            InitializeComponent();
            // Grid data is bound before the selection colors and Fill sizing are applied, and the
            // first row that binding selects is then cleared.
            LoadData();

            // A light blue selection background keeps the black text readable on the selected row.
            this.dgProjects.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(201, 221, 255);
            this.dgProjects.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.Black;

            this.dgProjects.ClearSelection();
            this.dgProjects.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;

         
        }

        /// <summary>
        /// Opens the add/edit project form for a new project record.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            var model = new ProjectModel();
            // Ignore replaces the OK result the designer gives this button, so the FormClosing
            // guard keeps the list open after the dialog.
            this.DialogResult = DialogResult.Ignore;
            using (var frmAddEditProject = new frmAddEditProject(model))
            {
                if (frmAddEditProject.ShowDialog() == DialogResult.OK)
                {
                    LoadData();
                }
            }
        }

        /// <summary>
        /// Opens the edit project form for the selected project in the grid.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnEdit_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;

            EditProject();
        }

        /// <summary>
        /// Opens the edit project form for the double-clicked project row.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void dgProjects_DoubleClick(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            EditProject();
        }

        /// <summary>
        /// Opens the clone project form for the selected (single) project row.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnClone_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            // Column 0 holds the project id and is passed on as text; with MultiSelect off, the
            // else branch only runs when nothing is selected.
            if (this.dgProjects.SelectedRows.Count == 1)
            {
                using (var frmCloneProject = new frmCloneProject(dgProjects.SelectedRows[0].Cells[0].Value.ToString()))
                {
                    if (frmCloneProject.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
            else
            {
                MessageBox.Show("Please select a project!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Prompts for confirmation and deletes the selected project, then reloads the list.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Ignore;
            DataGridViewRow selectedRow;

            // The selection test runs first, so the confirmation prompt appears only when a row is
            // selected.
            if (this.dgProjects.SelectedRows.Count > 0 && MessageBox.Show("Are you sure you want to delete selected project?", "Message", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                selectedRow = this.dgProjects.SelectedRows[0];
                // The project is deleted by the name in column 1, not by the hidden id in column
                // 0.
                var projectName = selectedRow.Cells[1].Value as string;

                _projectController = new ProjectController();
                _projectController.DeleteProject(projectName);
                LoadData();
            }
        }

        /// <summary>
        /// Keeps the form open when a button handler has set the dialog result to
        /// <see cref="DialogResult.Ignore"/>.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void frmDgProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Same guard as the rules form: a result of Ignore cancels the close, while the Close
            // button's Cancel result lets it finish.
            e.Cancel = (this.DialogResult == DialogResult.Ignore);
        }

        /// <summary>
        /// Closes the project configuration form.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Event data.</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Fetches all projects from the controller and binds the result to the data grid,
        /// hiding the ID column.
        /// </summary>
        private void LoadData()
        {
            // A new controller is created for every load, and the grid is rebound to the first
            // table of its result.
            _projectController = new ProjectController();
            this.dgProjects.DataSource = _projectController.GetAllProjects().Tables[0];
            // Column 0 is the project id, hidden from view but read by EditProject and
            // btnClone_Click.
            this.dgProjects.Columns[0].Visible = false;
        }

        /// <summary>
        /// Copies the selected row into a ProjectModel (0 id, 1 name, 2 template group) for the
        /// add/edit form, which reloads the grid on OK.
        /// </summary>
        private void EditProject()
        {
            var model = new ProjectModel();

            if (this.dgProjects.SelectedRows.Count > 0)
            {
                var id = this.dgProjects.SelectedRows[0].Cells[0].Value.ToString();

                model.ProjectName = this.dgProjects.SelectedRows[0].Cells[1].Value as string;
                model.TemplateGroup = this.dgProjects.SelectedRows[0].Cells[2].Value as string;

                // Unlike the TryParse calls in the rules form, int.Parse throws a FormatException
                // if the id cell does not hold an integer.
                model.ProjectId = int.Parse(id);

                using (var frmAddEditProject = new frmAddEditProject(model))
                {
                    if (frmAddEditProject.ShowDialog() == DialogResult.OK)
                    {
                        LoadData();
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Same layout as the rules form without the project dropdown: a 30-pixel top panel for the
        /// buttons and an anchored panel holding a read-only, single-row-select grid that fills it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnClone = new Button();
            this.btnEdit = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.panel2 = new Panel();
            this.dgProjects = new DataGridView();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgProjects)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnCancel);
            this.panel1.Controls.Add(this.btnClone);
            this.panel1.Controls.Add(this.btnEdit);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Location = new Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(658, 30);
            this.panel1.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(328, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnClone
            // 
            this.btnClone.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClone.DialogResult = DialogResult.OK;
            this.btnClone.FlatStyle = FlatStyle.Flat;
            this.btnClone.ForeColor = SystemColors.ControlLightLight;
            this.btnClone.Location = new Point(247, 4);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new Size(75, 23);
            this.btnClone.TabIndex = 3;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Click += new EventHandler(this.btnClone_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BackColor = Color.FromArgb(19, 132, 214);
            this.btnEdit.DialogResult = DialogResult.OK;
            this.btnEdit.FlatStyle = FlatStyle.Flat;
            this.btnEdit.ForeColor = SystemColors.ControlLightLight;
            this.btnEdit.Location = new Point(85, 4);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new Size(75, 23);
            this.btnEdit.TabIndex = 1;
            this.btnEdit.Text = "Edit";
            this.btnEdit.UseVisualStyleBackColor = false;
            this.btnEdit.Click += new EventHandler(this.btnEdit_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Add";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
            this.btnDelete.DialogResult = DialogResult.OK;
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = SystemColors.ControlLightLight;
            this.btnDelete.Location = new Point(166, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panel2.Controls.Add(this.dgProjects);
            this.panel2.Location = new Point(-1, 35);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(661, 477);
            this.panel2.TabIndex = 4;
            // 
            // dgProjects
            // 
            this.dgProjects.AllowUserToAddRows = false;
            this.dgProjects.AllowUserToDeleteRows = false;
            this.dgProjects.AllowUserToResizeColumns = false;
            this.dgProjects.AllowUserToResizeRows = false;
            this.dgProjects.BackgroundColor = Color.White;
            this.dgProjects.ColumnHeadersHeight = 29;
            this.dgProjects.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgProjects.Dock = DockStyle.Fill;
            this.dgProjects.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgProjects.GridColor = SystemColors.ControlLight;
            this.dgProjects.Location = new Point(0, 0);
            this.dgProjects.MultiSelect = false;
            this.dgProjects.Name = "dgProjects";
            this.dgProjects.ReadOnly = true;
            this.dgProjects.RowHeadersWidth = 51;
            this.dgProjects.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgProjects.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgProjects.Size = new Size(661, 477);
            this.dgProjects.TabIndex = 5;
            this.dgProjects.DoubleClick += new EventHandler(this.dgProjects_DoubleClick);
            // 
            // frmDgProject
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(658, 510);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new Size(674, 549);
            this.Name = "frmDgProject";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configure Project";
            this.FormClosing += new FormClosingEventHandler(this.frmDgProject_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgProjects)).EndInit();
            this.ResumeLayout(false);
        }
    }

}
