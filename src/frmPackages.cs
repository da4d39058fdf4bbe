/*
 * Shows the five package patterns in a list and, on Add or a double-click, builds a new package
 * model carrying this form's project, environment, server and database. It then opens the matching
 * editor as a modal dialog and closes itself, whatever the editor returned. Cancel or Escape
 * closes it without opening anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Picks a package pattern and opens its editor for a new package of the project. It is the
    /// way to the two Foreach editors.
    /// </summary>
    public class frmPackages : Form
    {
        int _projectId;
        string _projectName, _environmentName, _serverName, _databaseName;
        private ListBox lbPatterns;
        private Button btnAdd;
        private Button btnCancel;

        public frmPackages(int projectId, string projectName, string environmentName, string serverName, string databaseName)
        {
            InitializeComponent();
            _projectId = projectId;
            _projectName = projectName;
            _environmentName = environmentName;
            _serverName = serverName;
            _databaseName = databaseName;
            lbPatterns.Items.AddRange(new object[] { "Data Flow", "Foreach Data Flow", "Execute SQL", "Foreach Execute SQL", "Execute Process" });
            // Selecting the first entry up front means Add always has a pattern to act on, with
            // Data Flow as the default.
            lbPatterns.SelectedIndex = 0;
        }

        private PackageModel NewPackage() => new PackageModel
        {
            ProjectID = _projectId,
            ProjectName = _projectName,
            EnvironmentName = _environmentName,
            ServerName = _serverName,
            DatabaseName = _databaseName,
        };

        private void btnAdd_Click(object sender, EventArgs e)
        {
            Form editor;
            // The case labels must match the strings added in the constructor exactly; a null
            // selection or any unlisted text falls to the default and opens the Execute Process
            // editor.
            switch (lbPatterns.SelectedItem as string)
            {
                case "Data Flow":
                    editor = new frmPackageDataFlow(NewPackage());
                    break;
                case "Foreach Data Flow":
                    editor = new frmPackageForeachDataFlow(NewPackage());
                    break;
                case "Execute SQL":
                    // Execute SQL takes its own model type, filled field by field here, instead of
                    // the shared PackageModel built by NewPackage.
                    editor = new frmPackageExecuteSQL(new ExecuteSQLPackageModel { ProjectId = _projectId, ProjectName = _projectName, EnvironmentName = _environmentName, ServerName = _serverName, DatabaseName = _databaseName });
                    break;
                case "Foreach Execute SQL":
                    editor = new frmPackageForeachExecuteSQL(NewPackage());
                    break;
                default:
                    editor = new frmPackageExecuteProcess(NewPackage());
                    break;
            }
            // The editor is disposed once its dialog returns, and this form then closes, so each
            // Add opens exactly one editor.
            using (editor)
            {
                editor.ShowDialog();
            }
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lbPatterns = new ListBox();
            this.btnAdd = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lbPatterns
            // 
            this.lbPatterns.Location = new Point(12, 12);
            this.lbPatterns.Name = "lbPatterns";
            this.lbPatterns.Size = new Size(260, 95);
            this.lbPatterns.DoubleClick += new EventHandler(this.btnAdd_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = Color.FromArgb(19, 132, 214);
            this.btnAdd.FlatStyle = FlatStyle.Flat;
            this.btnAdd.ForeColor = SystemColors.ControlLightLight;
            this.btnAdd.Location = new Point(128, 116);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(69, 23);
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(203, 116);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // frmPackages
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(284, 150);
            this.Controls.Add(this.lbPatterns);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPackages";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Add Package";
            this.ResumeLayout(false);
        }
    }
}
