using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmAddEnvironment
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label label1;
        private Label label2;
        private TextBox txtEnvironmentName;
        private ComboBox cbTemplateGroup;
        private Button btnSave;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnClone;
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
            this.label2 = new Label();
            this.txtEnvironmentName = new TextBox();
            this.cbTemplateGroup = new ComboBox();
            this.btnSave = new Button();
            this.btnCancel = new Button();
            this.btnDelete = new Button();
            this.btnClone = new Button();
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
            this.lblTitle.Text = "Add Environment";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Text = "Environment Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 66);
            this.label2.Name = "label2";
            this.label2.Text = "Template Group";
            // 
            // txtEnvironmentName
            // 
            this.txtEnvironmentName.Location = new Point(143, 37);
            this.txtEnvironmentName.MaxLength = 32;
            this.txtEnvironmentName.Name = "txtEnvironmentName";
            this.txtEnvironmentName.Size = new Size(427, 20);
            this.txtEnvironmentName.TabIndex = 0;
            this.txtEnvironmentName.KeyUp += new KeyEventHandler(this.txtEnvironmentName_KeyUp);
            // 
            // cbTemplateGroup
            // 
            this.cbTemplateGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbTemplateGroup.Items.AddRange(new object[] {
            "Framework Logging",
            "Framework Logging with Alert Emails",
            "Framework Logging with Alerts and Informational Emails"});
            this.cbTemplateGroup.Location = new Point(143, 63);
            this.cbTemplateGroup.Name = "cbTemplateGroup";
            this.cbTemplateGroup.Size = new Size(427, 21);
            this.cbTemplateGroup.TabIndex = 1;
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
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "Save";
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
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
            this.btnDelete.FlatStyle = FlatStyle.Flat;
            this.btnDelete.ForeColor = SystemColors.ControlLightLight;
            this.btnDelete.Location = new Point(351, 96);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(69, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnClone
            // 
            this.btnClone.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClone.FlatStyle = FlatStyle.Flat;
            this.btnClone.ForeColor = SystemColors.ControlLightLight;
            this.btnClone.Location = new Point(276, 96);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new Size(69, 23);
            this.btnClone.TabIndex = 5;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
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
            // frmAddEnvironment
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 152);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtEnvironmentName);
            this.Controls.Add(this.cbTemplateGroup);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnClone);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEnvironment";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Environment";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
