using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The run order of a project's packages: each package's sequence number and how many of its
    /// runs may go in parallel (1 or less is kept as none).
    /// </summary>
    public class frmSequenceNumber : Form
    {
        int _projectId;
        private DataGridView dgPackages;
        private Button btnSave;
        private Button btnCancel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;

        public frmSequenceNumber(PackageModel package)
        {
            InitializeComponent();
            _projectId = package.ProjectID;
            var packages = new PackageController().GetPackages(_projectId);
            dgPackages.DataSource = packages.Tables.Count > 0 ? packages.Tables[0] : null;
            if (dgPackages.Columns.Count == 4)
            {
                dgPackages.Columns[0].Visible = false;
                dgPackages.Columns[2].ReadOnly = true;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            dgPackages.EndEdit();
            var controller = new PackageController();
            foreach (DataGridViewRow row in dgPackages.Rows)
            {
                if (!int.TryParse(row.Cells[1].Value?.ToString(), out int sequence))
                {
                    toolStripStatusLabel.Text = "Sequence numbers must be whole numbers.";
                    return;
                }
                int.TryParse(row.Cells[3].Value?.ToString(), out int parallel);
                string name = row.Cells[2].Value.ToString();
                controller.UpdateSequenceNumber(sequence, name, _projectId);
                controller.UpdateParallelExecutionsValue(parallel, name, _projectId);
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.dgPackages = new DataGridView();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.dgPackages)).BeginInit();
            this.SuspendLayout();
            // 
            // dgPackages
            // 
            this.dgPackages.AllowUserToAddRows = false;
            this.dgPackages.AllowUserToDeleteRows = false;
            this.dgPackages.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.dgPackages.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgPackages.BackgroundColor = Color.White;
            this.dgPackages.Location = new Point(12, 12);
            this.dgPackages.Name = "dgPackages";
            this.dgPackages.RowHeadersVisible = false;
            this.dgPackages.Size = new Size(600, 320);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(468, 340);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(69, 23);
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(543, 340);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            this.toolStripStatusLabel.ForeColor = Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            // 
            // frmSequenceNumber
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(624, 396);
            this.Controls.Add(this.dgPackages);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.MinimumSize = new Size(400, 300);
            this.Name = "frmSequenceNumber";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Sequence Numbers";
            ((System.ComponentModel.ISupportInitialize)(this.dgPackages)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
