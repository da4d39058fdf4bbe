using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public partial class frmAddEditEnvironmentParameter
    {
        #region Components Declaration
        private System.ComponentModel.IContainer components = null;
        private ComboBox cbParameters;
        private ComboBox cbEnvironmentNames;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lblTitle;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnSave;
        private TextBox txtValue;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;
        private CheckBox checkBoxKeyVault;
        private Label labelKeyVaultName;
        private ComboBox cbKeyVaultName;
        private ComboBox cbParameterValue;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Initialize components and set their properties.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbParameters = new System.Windows.Forms.ComboBox();
            this.cbEnvironmentNames = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.checkBoxKeyVault = new System.Windows.Forms.CheckBox();
            this.labelKeyVaultName = new System.Windows.Forms.Label();
            this.cbKeyVaultName = new System.Windows.Forms.ComboBox();
            this.cbParameterValue = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbParameters
            // 
            this.cbParameters.FormattingEnabled = true;
            this.cbParameters.Location = new System.Drawing.Point(148, 84);
            this.cbParameters.Margin = new System.Windows.Forms.Padding(4);
            this.cbParameters.MaxLength = 127;
            this.cbParameters.Name = "cbParameters";
            this.cbParameters.Size = new System.Drawing.Size(321, 24);
            this.cbParameters.TabIndex = 1;
            this.cbParameters.DropDown += new System.EventHandler(this.CbParameters_DropDown);
            this.cbParameters.DropDownClosed += new System.EventHandler(this.CbParameters_DropDownClosed);
            this.cbParameters.TextChanged += new System.EventHandler(this.CbParameters_TextChanged);
            this.cbParameters.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbParameters_KeyPress);
            // 
            // cbEnvironmentNames
            // 
            this.cbEnvironmentNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnvironmentNames.FormattingEnabled = true;
            this.cbEnvironmentNames.Location = new System.Drawing.Point(148, 50);
            this.cbEnvironmentNames.Margin = new System.Windows.Forms.Padding(4);
            this.cbEnvironmentNames.MaxLength = 31;
            this.cbEnvironmentNames.Name = "cbEnvironmentNames";
            this.cbEnvironmentNames.Size = new System.Drawing.Size(321, 24);
            this.cbEnvironmentNames.TabIndex = 0;
            this.cbEnvironmentNames.TextChanged += new System.EventHandler(this.CbEnvironmentNames_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbEnvironmentNames.SelectedIndexChanged += new System.EventHandler(this.CbEnvironmentNames_TextChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(13, 194);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(114, 17);
            this.label4.TabIndex = 19;
            this.label4.Text = "Parameter Value";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 84);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(115, 17);
            this.label3.TabIndex = 18;
            this.label3.Text = "Parameter Name";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 50);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(128, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "Environment Name";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new System.Drawing.Point(11, 11);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(282, 25);
            this.lblTitle.TabIndex = 16;
            this.lblTitle.Text = "Add Environment Parameter";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(376, 228);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(160, 228);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(268, 228);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(148, 190);
            this.txtValue.Margin = new System.Windows.Forms.Padding(4);
            this.txtValue.MaxLength = 511;
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(321, 22);
            this.txtValue.TabIndex = 2;
            this.txtValue.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtValue_KeyUp);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 271);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip1.Size = new System.Drawing.Size(489, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 33;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 16);
            // 
            // checkBoxKeyVault
            // 
            this.checkBoxKeyVault.AutoSize = true;
            this.checkBoxKeyVault.Location = new System.Drawing.Point(148, 123);
            this.checkBoxKeyVault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxKeyVault.Name = "checkBoxKeyVault";
            this.checkBoxKeyVault.Size = new System.Drawing.Size(244, 21);
            this.checkBoxKeyVault.TabIndex = 36;
            this.checkBoxKeyVault.Text = "Value is stored in Azure Key Vault";
            this.checkBoxKeyVault.UseVisualStyleBackColor = true;
            this.checkBoxKeyVault.CheckedChanged += new System.EventHandler(this.CheckBoxKeyVault_CheckedChanged);
            // 
            // labelKeyVaultName
            // 
            this.labelKeyVaultName.AutoSize = true;
            this.labelKeyVaultName.Location = new System.Drawing.Point(13, 160);
            this.labelKeyVaultName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelKeyVaultName.Name = "labelKeyVaultName";
            this.labelKeyVaultName.Size = new System.Drawing.Size(109, 17);
            this.labelKeyVaultName.TabIndex = 35;
            this.labelKeyVaultName.Text = "Key Vault Name";
            this.labelKeyVaultName.Visible = false;
            // 
            // cbKeyVaultName
            //            
            this.cbKeyVaultName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbKeyVaultName.FormattingEnabled = true;
            this.cbKeyVaultName.Location = new System.Drawing.Point(148, 158);
            this.cbKeyVaultName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbKeyVaultName.Name = "cbKeyVaultName";
            this.cbKeyVaultName.Size = new System.Drawing.Size(321, 24);
            this.cbKeyVaultName.TabIndex = 34;
            this.cbKeyVaultName.DropDown += new System.EventHandler(this.CbKeyVaultName_DropDown);
            this.cbKeyVaultName.SelectedIndexChanged += new System.EventHandler(this.CbKeyVaultName_SelectedIndexChanged);
            this.cbKeyVaultName.DropDownClosed += new System.EventHandler(this.CbKeyVaultName_DropDownClosed);
            this.cbKeyVaultName.TextChanged += new System.EventHandler(this.CbKeyVaultName_TextChanged);
            this.cbKeyVaultName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbKeyVaultName_KeyPress);
            // 
            // cbParameterValue
            //            
            this.cbParameterValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbParameterValue.FormattingEnabled = true;
            this.cbParameterValue.Location = new System.Drawing.Point(148, 188);
            this.cbParameterValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbParameterValue.Name = "cbParameterValue";
            this.cbParameterValue.Size = new System.Drawing.Size(321, 24);
            this.cbParameterValue.TabIndex = 37;
            this.cbParameterValue.DropDown += new System.EventHandler(this.CbParameterValue_DropDown);
            this.cbParameterValue.DropDownClosed += new System.EventHandler(this.CbParameterValue_DropDownClosed);
            this.cbParameterValue.TextChanged += new System.EventHandler(this.CbParameterValue_TextChanged);
            this.cbParameterValue.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbParameterValue_KeyPress);
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // frmAddEditEnvironmentParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(489, 293);
            this.Controls.Add(this.cbParameterValue);
            this.Controls.Add(this.checkBoxKeyVault);
            this.Controls.Add(this.labelKeyVaultName);
            this.Controls.Add(this.cbKeyVaultName);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cbParameters);
            this.Controls.Add(this.cbEnvironmentNames);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(507, 340);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(507, 340);
            this.Name = "frmAddEditEnvironmentParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Environment Parameter";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddEditEnvironmentParameter_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
