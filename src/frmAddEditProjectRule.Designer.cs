using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmAddEditProjectRule
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private ComboBox cbProjects;
        private ComboBox cbRules;
        private TextBox txtRuleQualifier;
        private TextBox txtWaitTimeQuantity;
        private ComboBox cbWaitTimeUnit;
        private ListBox lbReferenceProjects;
        private TextBox txtRuleQuantity;
        private ComboBox cbRuleDatePart;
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
            this.label2 = new Label();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.label7 = new Label();
            this.cbProjects = new ComboBox();
            this.cbRules = new ComboBox();
            this.txtRuleQualifier = new TextBox();
            this.txtWaitTimeQuantity = new TextBox();
            this.cbWaitTimeUnit = new ComboBox();
            this.lbReferenceProjects = new ListBox();
            this.txtRuleQuantity = new TextBox();
            this.cbRuleDatePart = new ComboBox();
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
            this.lblTitle.Text = "Add Project Rule";
            // 
            // labels
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 40);
            this.label1.Name = "label1";
            this.label1.Text = "Target Project";
            this.label2.AutoSize = true;
            this.label2.Location = new Point(8, 67);
            this.label2.Name = "label2";
            this.label2.Text = "Target Rule";
            this.label3.AutoSize = true;
            this.label3.Location = new Point(8, 94);
            this.label3.Name = "label3";
            this.label3.Text = "Rule Qualifier";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(8, 120);
            this.label4.Name = "label4";
            this.label4.Text = "Wait Time";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(8, 147);
            this.label5.Name = "label5";
            this.label5.Text = "Reference Project(s)";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(8, 245);
            this.label6.Name = "label6";
            this.label6.Text = "Rule Quantity";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(290, 245);
            this.label7.Name = "label7";
            this.label7.Text = "Rule Date Part";
            // 
            // cbProjects
            // 
            this.cbProjects.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbProjects.Location = new Point(143, 37);
            this.cbProjects.Name = "cbProjects";
            this.cbProjects.Size = new Size(427, 21);
            this.cbProjects.TabIndex = 0;
            this.cbProjects.SelectionChangeCommitted += new System.EventHandler(this.ValidateInput);
            // 
            // cbRules
            // 
            this.cbRules.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRules.Location = new Point(143, 64);
            this.cbRules.Name = "cbRules";
            this.cbRules.Size = new Size(427, 21);
            this.cbRules.TabIndex = 1;
            this.cbRules.SelectionChangeCommitted += new System.EventHandler(this.ValidateInput);
            // 
            // txtRuleQualifier
            // 
            this.txtRuleQualifier.Location = new Point(143, 91);
            this.txtRuleQualifier.Name = "txtRuleQualifier";
            this.txtRuleQualifier.ReadOnly = true;
            this.txtRuleQualifier.Size = new Size(427, 20);
            this.txtRuleQualifier.TabStop = false;
            // 
            // txtWaitTimeQuantity
            // 
            this.txtWaitTimeQuantity.Location = new Point(143, 117);
            this.txtWaitTimeQuantity.Name = "txtWaitTimeQuantity";
            this.txtWaitTimeQuantity.Size = new Size(120, 20);
            this.txtWaitTimeQuantity.TabIndex = 2;
            this.txtWaitTimeQuantity.KeyUp += new KeyEventHandler(this.ValidateInput);
            // 
            // cbWaitTimeUnit
            // 
            this.cbWaitTimeUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbWaitTimeUnit.Items.AddRange(new object[] { "minute", "hour", "day", "week", "month", "year" });
            this.cbWaitTimeUnit.Location = new Point(269, 117);
            this.cbWaitTimeUnit.Name = "cbWaitTimeUnit";
            this.cbWaitTimeUnit.Size = new Size(120, 21);
            this.cbWaitTimeUnit.TabIndex = 3;
            // 
            // lbReferenceProjects
            // 
            this.lbReferenceProjects.Location = new Point(143, 144);
            this.lbReferenceProjects.Name = "lbReferenceProjects";
            this.lbReferenceProjects.SelectionMode = SelectionMode.MultiExtended;
            this.lbReferenceProjects.Size = new Size(427, 95);
            this.lbReferenceProjects.TabIndex = 4;
            this.lbReferenceProjects.SelectedIndexChanged += new System.EventHandler(this.ValidateInput);
            // 
            // txtRuleQuantity
            // 
            this.txtRuleQuantity.Location = new Point(143, 242);
            this.txtRuleQuantity.Name = "txtRuleQuantity";
            this.txtRuleQuantity.Size = new Size(120, 20);
            this.txtRuleQuantity.TabIndex = 5;
            // 
            // cbRuleDatePart
            // 
            this.cbRuleDatePart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbRuleDatePart.Items.AddRange(new object[] { "", "minute", "hour", "day", "week", "month", "year" });
            this.cbRuleDatePart.Location = new Point(380, 242);
            this.cbRuleDatePart.Name = "cbRuleDatePart";
            this.cbRuleDatePart.Size = new Size(190, 21);
            this.cbRuleDatePart.TabIndex = 6;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(426, 274);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(69, 23);
            this.btnSave.TabIndex = 7;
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
            this.btnCancel.Location = new Point(501, 274);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.TabIndex = 8;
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
            // frmAddEditProjectRule
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(584, 330);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbProjects);
            this.Controls.Add(this.cbRules);
            this.Controls.Add(this.txtRuleQualifier);
            this.Controls.Add(this.txtWaitTimeQuantity);
            this.Controls.Add(this.cbWaitTimeUnit);
            this.Controls.Add(this.lbReferenceProjects);
            this.Controls.Add(this.txtRuleQuantity);
            this.Controls.Add(this.cbRuleDatePart);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAddEditProjectRule";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Project Rule";
            this.FormClosing += new FormClosingEventHandler(this.frmAddEditProjectRule_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
