using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmWarningConnection
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Label lblProjects;
        private Label lblOthers;
        private DataGridView dgProjects;
        private DataGridView dgOthers;
        private Button btnOk;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private DataGridView NewGrid(string name, int top)
        {
            return new DataGridView
            {
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                BackgroundColor = Color.White,
                GridColor = SystemColors.ControlLight,
                Location = new Point(12, top),
                MultiSelect = false,
                Name = name,
                ReadOnly = true,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                Size = new Size(460, 110),
            };
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblProjects = new Label();
            this.lblOthers = new Label();
            this.dgProjects = NewGrid("dgProjects", 62);
            this.dgOthers = NewGrid("dgOthers", 196);
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOthers)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(9, 9);
            this.lblMessage.Name = "lblMessage";
            // 
            // lblProjects
            // 
            this.lblProjects.AutoSize = true;
            this.lblProjects.Location = new Point(9, 44);
            this.lblProjects.Name = "lblProjects";
            this.lblProjects.Text = "Projects using it";
            // 
            // lblOthers
            // 
            this.lblOthers.AutoSize = true;
            this.lblOthers.Location = new Point(9, 178);
            this.lblOthers.Name = "lblOthers";
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.FromArgb(19, 132, 214);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = SystemColors.ControlLightLight;
            this.btnOk.Location = new Point(328, 318);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(69, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(403, 318);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmWarningConnection
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(484, 352);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblProjects);
            this.Controls.Add(this.dgProjects);
            this.Controls.Add(this.lblOthers);
            this.Controls.Add(this.dgOthers);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmWarningConnection";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Warning";
            ((System.ComponentModel.ISupportInitialize)(this.dgProjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgOthers)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
