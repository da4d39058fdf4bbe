using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmCloneName
    {
        private System.ComponentModel.IContainer components = null;
        protected Label lblTitle;
        protected Label label1;
        protected TextBox txtName;
        private Button btnSave;
        private Button btnCancel;
        private StatusStrip statusStrip1;
        protected ToolStripStatusLabel toolStripStatusLabel;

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
            this.lblTitle = new Label();
            this.label1 = new Label();
            this.txtName = new TextBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Clone";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Text = "New Name";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(143, 37);
            this.txtName.MaxLength = 127;
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(427, 20);
            this.txtName.TabIndex = 0;
            this.txtName.KeyUp += new KeyEventHandler(this.txtName_KeyUp);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(426, 70);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(69, 23);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "Clone";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(501, 70);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.SizingGrip = false;
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            // 
            // frmCloneName
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 126);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCloneName";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clone";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
