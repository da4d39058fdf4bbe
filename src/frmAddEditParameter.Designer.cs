namespace ELTSnapDeveloper
{
    partial class frmAddEditParameter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.labelParameterReference = new System.Windows.Forms.Label();
            this.labelParameterValue = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.txtReference = new System.Windows.Forms.TextBox();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.txtParameterName = new System.Windows.Forms.TextBox();
            this.btnClone = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.cbParameterType = new System.Windows.Forms.ComboBox();
            this.cbKeyVaultName = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.labelKeyVaultName = new System.Windows.Forms.Label();
            this.cbParameterValue = new System.Windows.Forms.ComboBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.checkBoxKeyVault = new System.Windows.Forms.CheckBox();
            this.cbIsSensitive = new System.Windows.Forms.CheckBox();
            this.lblIsSensitive = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(436, 265);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(325, 265);
            this.btnSave.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 28);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(217, 265);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(100, 28);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // labelParameterReference
            // 
            this.labelParameterReference.AutoSize = true;
            this.labelParameterReference.Location = new System.Drawing.Point(9, 202);
            this.labelParameterReference.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParameterReference.Name = "labelParameterReference";
            this.labelParameterReference.Size = new System.Drawing.Size(144, 17);
            this.labelParameterReference.TabIndex = 20;
            this.labelParameterReference.Text = "Parameter Reference";
            // 
            // labelParameterValue
            // 
            this.labelParameterValue.AutoSize = true;
            this.labelParameterValue.Location = new System.Drawing.Point(9, 167);
            this.labelParameterValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelParameterValue.Name = "labelParameterValue";
            this.labelParameterValue.Size = new System.Drawing.Size(114, 17);
            this.labelParameterValue.TabIndex = 19;
            this.labelParameterValue.Text = "Parameter Value";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 44);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(115, 17);
            this.label2.TabIndex = 17;
            this.label2.Text = "Parameter Name";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.Location = new System.Drawing.Point(11, 11);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(156, 25);
            this.lblTitle.TabIndex = 15;
            this.lblTitle.Text = "Add Parameter";
            // 
            // txtReference
            // 
            this.txtReference.Location = new System.Drawing.Point(172, 202);
            this.txtReference.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtReference.Name = "txtReference";
            this.txtReference.ReadOnly = true;
            this.txtReference.Size = new System.Drawing.Size(363, 22);
            this.txtReference.TabIndex = 2;
            this.txtReference.TabStop = false;
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(171, 134);
            this.txtValue.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(363, 22);
            this.txtValue.TabIndex = 1;
            // 
            // txtParameterName
            // 
            this.txtParameterName.Location = new System.Drawing.Point(172, 44);
            this.txtParameterName.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtParameterName.Name = "txtParameterName";
            this.txtParameterName.Size = new System.Drawing.Size(363, 22);
            this.txtParameterName.TabIndex = 0;
            this.txtParameterName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtParameterName_KeyUp);
            // 
            // btnClone
            // 
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnClone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClone.Location = new System.Drawing.Point(109, 265);
            this.btnClone.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(100, 28);
            this.btnClone.TabIndex = 2;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 300);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 13, 0);
            this.statusStrip1.Size = new System.Drawing.Size(551, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 21;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // cbParameterType
            // 
            this.cbParameterType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbParameterType.FormattingEnabled = true;
            this.cbParameterType.Items.AddRange(new object[] {
            "String",
            "Directory",
            "Username",
            "Password",
            "HTTP Address",
            "File"});
            this.cbParameterType.Location = new System.Drawing.Point(172, 74);
            this.cbParameterType.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbParameterType.Name = "cbParameterType";
            this.cbParameterType.Size = new System.Drawing.Size(363, 24);
            this.cbParameterType.TabIndex = 22;
            this.cbParameterType.DropDown += new System.EventHandler(this.CbParameterType_DropDown);
            this.cbParameterType.DropDownClosed += new System.EventHandler(this.CbParameterType_DropDownClosed);
            this.cbParameterType.TextChanged += new System.EventHandler(this.CbParameterType_TextChanged);
            this.cbParameterType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbParameterType_KeyPress);
            // 
            // cbKeyVaultName
            // 
            this.cbKeyVaultName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbKeyVaultName.FormattingEnabled = true;
            this.cbKeyVaultName.Location = new System.Drawing.Point(171, 133);
            this.cbKeyVaultName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbKeyVaultName.Name = "cbKeyVaultName";
            this.cbKeyVaultName.Size = new System.Drawing.Size(363, 24);
            this.cbKeyVaultName.TabIndex = 23;
            this.cbKeyVaultName.DropDown += new System.EventHandler(this.CbKeyVaultName_DropDown);
            this.cbKeyVaultName.SelectedIndexChanged += new System.EventHandler(this.CbKeyVaultName_SelectedIndexChanged);
            this.cbKeyVaultName.DropDownClosed += new System.EventHandler(this.CbKeyVaultName_DropDownClosed);
            this.cbKeyVaultName.TextChanged += new System.EventHandler(this.CbKeyVaultName_TextChanged);
            this.cbKeyVaultName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CbKeyVaultName_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 74);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 17);
            this.label1.TabIndex = 24;
            this.label1.Text = "Parameter Type";
            // 
            // labelKeyVaultName
            // 
            this.labelKeyVaultName.AutoSize = true;
            this.labelKeyVaultName.Location = new System.Drawing.Point(9, 133);
            this.labelKeyVaultName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelKeyVaultName.Name = "labelKeyVaultName";
            this.labelKeyVaultName.Size = new System.Drawing.Size(109, 17);
            this.labelKeyVaultName.TabIndex = 25;
            this.labelKeyVaultName.Text = "Key Vault Name";
            this.labelKeyVaultName.Visible = false;
            // 
            // cbParameterValue
            // 
            this.cbParameterValue.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cbParameterValue.FormattingEnabled = true;
            this.cbParameterValue.Location = new System.Drawing.Point(171, 167);
            this.cbParameterValue.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbParameterValue.Name = "cbParameterValue";
            this.cbParameterValue.Size = new System.Drawing.Size(363, 24);
            this.cbParameterValue.TabIndex = 26;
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
            // checkBoxKeyVault
            // 
            this.checkBoxKeyVault.AutoSize = true;
            this.checkBoxKeyVault.Location = new System.Drawing.Point(172, 103);
            this.checkBoxKeyVault.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.checkBoxKeyVault.Name = "checkBoxKeyVault";
            this.checkBoxKeyVault.Size = new System.Drawing.Size(244, 21);
            this.checkBoxKeyVault.TabIndex = 27;
            this.checkBoxKeyVault.Text = "Value is stored in Azure Key Vault";
            this.checkBoxKeyVault.UseVisualStyleBackColor = true;
            this.checkBoxKeyVault.CheckedChanged += new System.EventHandler(this.CheckBoxKeyVault_CheckedChanged);
            // 
            // cbIsSensitive
            // 
            this.cbIsSensitive.AutoSize = true;
            this.cbIsSensitive.Location = new System.Drawing.Point(172, 237);
            this.cbIsSensitive.Name = "cbIsSensitive";
            this.cbIsSensitive.Size = new System.Drawing.Size(18, 17);
            this.cbIsSensitive.TabIndex = 28;
            this.cbIsSensitive.UseVisualStyleBackColor = true;
            // 
            // lblIsSensitive
            // 
            this.lblIsSensitive.AutoSize = true;
            this.lblIsSensitive.Location = new System.Drawing.Point(9, 237);
            this.lblIsSensitive.Name = "lblIsSensitive";
            this.lblIsSensitive.Size = new System.Drawing.Size(79, 17);
            this.lblIsSensitive.TabIndex = 29;
            this.lblIsSensitive.Text = "Is Sensitive";
            // 
            // frmAddEditParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(551, 322);
            this.Controls.Add(this.lblIsSensitive);
            this.Controls.Add(this.cbIsSensitive);
            this.Controls.Add(this.checkBoxKeyVault);
            this.Controls.Add(this.cbParameterValue);
            this.Controls.Add(this.labelKeyVaultName);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbKeyVaultName);
            this.Controls.Add(this.cbParameterType);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnClone);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.labelParameterReference);
            this.Controls.Add(this.labelParameterValue);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtReference);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.txtParameterName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.HelpButton = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(569, 369);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(569, 369);
            this.Name = "frmAddEditParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Parameter";
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FrmAddEditParameter_HelpButtonClicked);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAddEditParameter_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label labelParameterReference;
        private System.Windows.Forms.Label labelParameterValue;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.TextBox txtReference;
        private System.Windows.Forms.TextBox txtValue;
        private System.Windows.Forms.TextBox txtParameterName;
        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.ComboBox cbParameterType;
        private System.Windows.Forms.ComboBox cbKeyVaultName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelKeyVaultName;
        private System.Windows.Forms.ComboBox cbParameterValue;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox checkBoxKeyVault;
        private System.Windows.Forms.CheckBox cbIsSensitive;
        private System.Windows.Forms.Label lblIsSensitive;
    }
}
