using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmDgGrid
    {
        private IContainer components = null;
        private Panel panel1;
        protected Button btnClone;
        private Button btnEdit;
        private Button btnSave;
        private Button btnDelete;
        private Panel panel2;
        protected DataGridView dgData;
        private Button btnCancel;
        private ComboBox cbProjects;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.btnCancel = new Button();
            this.btnClone = new Button();
            this.btnEdit = new Button();
            this.btnSave = new Button();
            this.btnDelete = new Button();
            this.panel2 = new Panel();
            this.dgData = new DataGridView();
            this.label1 = new Label();
            this.cbProjects = new ComboBox();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((ISupportInitialize)(this.dgData)).BeginInit();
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
            this.panel2.Controls.Add(this.dgData);
            this.panel2.Location = new Point(-1, 63);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(661, 449);
            this.panel2.TabIndex = 4;
            // 
            // dgData
            // 
            this.dgData.AllowUserToAddRows = false;
            this.dgData.AllowUserToDeleteRows = false;
            this.dgData.AllowUserToResizeColumns = false;
            this.dgData.AllowUserToResizeRows = false;
            this.dgData.BackgroundColor = Color.White;
            this.dgData.ColumnHeadersHeight = 44;
            this.dgData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgData.Dock = DockStyle.Fill;
            this.dgData.EditMode = DataGridViewEditMode.EditOnEnter;
            this.dgData.GridColor = SystemColors.ControlLight;
            this.dgData.Location = new Point(0, 0);
            this.dgData.MultiSelect = false;
            this.dgData.Name = "dgData";
            this.dgData.ReadOnly = true;
            this.dgData.RowHeadersWidth = 51;
            this.dgData.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgData.Size = new Size(661, 449);
            this.dgData.TabIndex = 6;
            this.dgData.DoubleClick += new EventHandler(this.btnEdit_Click);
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
            // frmDgGrid
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(658, 510);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.MinimumSize = new Size(674, 549);
            this.Name = "frmDgGrid";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Configure";
            this.FormClosing += new FormClosingEventHandler(this.frmDgGrid_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((ISupportInitialize)(this.dgData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
