using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmClonePackage
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label label1;
        private TextBox txtPackageQualifier;
        private Label label2;
        private TextBox txtPackageName;
        private Button btnSave;
        private Button btnCancel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;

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
            this.txtPackageQualifier = new TextBox();
            this.label2 = new Label();
            this.txtPackageName = new TextBox();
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
            this.lblTitle.Text = "Clone Package";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Text = "New Qualifier";
            // 
            // txtPackageQualifier
            // 
            this.txtPackageQualifier.Location = new Point(143, 37);
            this.txtPackageQualifier.MaxLength = 127;
            this.txtPackageQualifier.Name = "txtPackageQualifier";
            this.txtPackageQualifier.Size = new Size(427, 20);
            this.txtPackageQualifier.TabIndex = 0;
            this.txtPackageQualifier.KeyUp += new KeyEventHandler(this.txtPackageQualifier_KeyUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Text = "New Package Name";
            // 
            // txtPackageName
            // 
            this.txtPackageName.Location = new Point(143, 63);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.ReadOnly = true;
            this.txtPackageName.Size = new Size(427, 20);
            this.txtPackageName.TabStop = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(426, 96);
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
            this.btnCancel.Location = new Point(501, 96);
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
            // frmClonePackage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 152);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPackageQualifier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtPackageName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmClonePackage";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Clone Package";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
