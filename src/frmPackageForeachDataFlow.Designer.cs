namespace ELTSnapDeveloper
{
    partial class frmPackageForeachDataFlow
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
            this.btnClone = new System.Windows.Forms.Button();
            this.btnHistory = new System.Windows.Forms.Button();
            this.btnForeachHistory = new System.Windows.Forms.Button();
            this.chbIdentityInsert = new System.Windows.Forms.CheckBox();
            this.chbTruncateDestination = new System.Windows.Forms.CheckBox();
            this.lblTruncate = new System.Windows.Forms.Label();
            this.lblUserIdentity = new System.Windows.Forms.Label();
            this.cbDestinationTable = new System.Windows.Forms.ComboBox();
            this.lblDestTable = new System.Windows.Forms.Label();
            this.cbDestinationSchema = new System.Windows.Forms.ComboBox();
            this.lblDestSchema = new System.Windows.Forms.Label();
            this.cbDestinationConnection = new System.Windows.Forms.ComboBox();
            this.lblDestConnection = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblSourceQuery = new System.Windows.Forms.Label();
            this.cbSourceConnection = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lbForeachQuery = new System.Windows.Forms.Label();
            this.cbForEachConnection = new System.Windows.Forms.ComboBox();
            this.txtPackageQualifier = new System.Windows.Forms.TextBox();
            this.txtPackageName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtForeachQueryExpression = new System.Windows.Forms.TextBox();
            this.txtSourceQueryExpression = new System.Windows.Forms.TextBox();
            this.btnRuntimeCommand = new System.Windows.Forms.Button();
            this.btnEvaluateForeach = new System.Windows.Forms.Button();
            this.btnEvaluateExp = new System.Windows.Forms.Button();
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.lbVariables = new System.Windows.Forms.ListBox();
            this.label6 = new System.Windows.Forms.Label();
            this.lbParameters = new System.Windows.Forms.ListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.plBtnControl = new System.Windows.Forms.Panel();
            this.plBtnExp = new System.Windows.Forms.Panel();
            this.plBtnForeach = new System.Windows.Forms.Panel();
            this.panelMainForm = new System.Windows.Forms.Panel();
            this.txtBatchSize = new System.Windows.Forms.TextBox();
            this.cbUseBulkCopy = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.panelDropDown.SuspendLayout();
            this.plBtnControl.SuspendLayout();
            this.plBtnExp.SuspendLayout();
            this.plBtnForeach.SuspendLayout();
            this.panelMainForm.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClone
            // 
            this.btnClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnClone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClone.Location = new System.Drawing.Point(242, 4);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(75, 23);
            this.btnClone.TabIndex = 15;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnHistory.Location = new System.Drawing.Point(542, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(98, 23);
            this.btnHistory.TabIndex = 8;
            this.btnHistory.Text = "Query History";
            this.btnHistory.UseVisualStyleBackColor = false;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // btnForeachHistory
            // 
            this.btnForeachHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnForeachHistory.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnForeachHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnForeachHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnForeachHistory.Location = new System.Drawing.Point(542, 3);
            this.btnForeachHistory.Name = "btnForeachHistory";
            this.btnForeachHistory.Size = new System.Drawing.Size(98, 23);
            this.btnForeachHistory.TabIndex = 4;
            this.btnForeachHistory.Text = "Query History";
            this.btnForeachHistory.UseVisualStyleBackColor = false;
            this.btnForeachHistory.Click += new System.EventHandler(this.btnForeachHistory_Click);
            // 
            // chbIdentityInsert
            // 
            this.chbIdentityInsert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbIdentityInsert.AutoSize = true;
            this.chbIdentityInsert.Location = new System.Drawing.Point(599, 430);
            this.chbIdentityInsert.Name = "chbIdentityInsert";
            this.chbIdentityInsert.Size = new System.Drawing.Size(15, 14);
            this.chbIdentityInsert.TabIndex = 13;
            this.chbIdentityInsert.UseVisualStyleBackColor = true;
            // 
            // chbTruncateDestination
            // 
            this.chbTruncateDestination.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.chbTruncateDestination.AutoSize = true;
            this.chbTruncateDestination.Location = new System.Drawing.Point(599, 411);
            this.chbTruncateDestination.Name = "chbTruncateDestination";
            this.chbTruncateDestination.Size = new System.Drawing.Size(15, 14);
            this.chbTruncateDestination.TabIndex = 12;
            this.chbTruncateDestination.UseVisualStyleBackColor = true;
            // 
            // lblTruncate
            // 
            this.lblTruncate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTruncate.AutoSize = true;
            this.lblTruncate.Location = new System.Drawing.Point(422, 411);
            this.lblTruncate.Name = "lblTruncate";
            this.lblTruncate.Size = new System.Drawing.Size(112, 13);
            this.lblTruncate.TabIndex = 363;
            this.lblTruncate.Text = "Truncate Destination?";
            // 
            // lblUserIdentity
            // 
            this.lblUserIdentity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblUserIdentity.AutoSize = true;
            this.lblUserIdentity.Location = new System.Drawing.Point(422, 431);
            this.lblUserIdentity.Name = "lblUserIdentity";
            this.lblUserIdentity.Size = new System.Drawing.Size(169, 13);
            this.lblUserIdentity.TabIndex = 364;
            this.lblUserIdentity.Text = "Use Identity Insert on Destination?";
            // 
            // cbDestinationTable
            // 
            this.cbDestinationTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDestinationTable.FormattingEnabled = true;
            this.cbDestinationTable.Location = new System.Drawing.Point(153, 385);
            this.cbDestinationTable.Name = "cbDestinationTable";
            this.cbDestinationTable.Size = new System.Drawing.Size(488, 21);
            this.cbDestinationTable.TabIndex = 11;
            this.cbDestinationTable.DropDown += new System.EventHandler(this.CbDestinationTable_DropDown);
            this.cbDestinationTable.SelectedIndexChanged += new System.EventHandler(this.cbDestinationTable_SelectedIndexChanged);
            this.cbDestinationTable.DropDownClosed += new System.EventHandler(this.CbDestinationTable_DropDownClosed);
            this.cbDestinationTable.TextChanged += new System.EventHandler(this.CbDestinationTable_TextChanged);
            this.cbDestinationTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CbDestinationTable_KeyUp);
            this.cbDestinationTable.Leave += new System.EventHandler(this.cbDestinationTable_Leave);
            // 
            // lblDestTable
            // 
            this.lblDestTable.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDestTable.AutoSize = true;
            this.lblDestTable.Location = new System.Drawing.Point(8, 388);
            this.lblDestTable.Name = "lblDestTable";
            this.lblDestTable.Size = new System.Drawing.Size(90, 13);
            this.lblDestTable.TabIndex = 359;
            this.lblDestTable.Text = "Destination Table";
            // 
            // cbDestinationSchema
            // 
            this.cbDestinationSchema.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDestinationSchema.FormattingEnabled = true;
            this.cbDestinationSchema.Location = new System.Drawing.Point(153, 359);
            this.cbDestinationSchema.Name = "cbDestinationSchema";
            this.cbDestinationSchema.Size = new System.Drawing.Size(488, 21);
            this.cbDestinationSchema.TabIndex = 10;
            this.cbDestinationSchema.DropDown += new System.EventHandler(this.CbDestinationSchema_DropDown);
            this.cbDestinationSchema.SelectionChangeCommitted += new System.EventHandler(this.cbDestinationSchema_SelectionChangeCommitted);
            this.cbDestinationSchema.DropDownClosed += new System.EventHandler(this.CbDestinationSchema_DropDownClosed);
            this.cbDestinationSchema.TextChanged += new System.EventHandler(this.CbDestinationSchema_TextChanged);
            // 
            // lblDestSchema
            // 
            this.lblDestSchema.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDestSchema.AutoSize = true;
            this.lblDestSchema.Location = new System.Drawing.Point(8, 362);
            this.lblDestSchema.Name = "lblDestSchema";
            this.lblDestSchema.Size = new System.Drawing.Size(102, 13);
            this.lblDestSchema.TabIndex = 357;
            this.lblDestSchema.Text = "Destination Schema";
            // 
            // cbDestinationConnection
            // 
            this.cbDestinationConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDestinationConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDestinationConnection.FormattingEnabled = true;
            this.cbDestinationConnection.Location = new System.Drawing.Point(153, 334);
            this.cbDestinationConnection.Name = "cbDestinationConnection";
            this.cbDestinationConnection.Size = new System.Drawing.Size(488, 21);
            this.cbDestinationConnection.TabIndex = 9;
            this.cbDestinationConnection.DropDown += new System.EventHandler(this.CbDestinationConnection_DropDown);
            this.cbDestinationConnection.SelectedIndexChanged += new System.EventHandler(this.cbDestinationConnection_SelectedIndexChanged);
            this.cbDestinationConnection.SelectionChangeCommitted += new System.EventHandler(this.cbDestinationConnection_SelectionChangeCommitted);
            this.cbDestinationConnection.DropDownClosed += new System.EventHandler(this.CbDestinationConnection_DropDownClosed);
            this.cbDestinationConnection.TextChanged += new System.EventHandler(this.CbDestinationConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbDestinationConnection.SelectedIndexChanged += new System.EventHandler(this.CbDestinationConnection_TextChanged);
            // 
            // lblDestConnection
            // 
            this.lblDestConnection.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDestConnection.AutoSize = true;
            this.lblDestConnection.Location = new System.Drawing.Point(8, 337);
            this.lblDestConnection.Name = "lblDestConnection";
            this.lblDestConnection.Size = new System.Drawing.Size(117, 13);
            this.lblDestConnection.TabIndex = 355;
            this.lblDestConnection.Text = "Destination Connection";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(322, 4);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 16;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(566, 4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 19;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(484, 4);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 18;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // lblSourceQuery
            // 
            this.lblSourceQuery.AutoSize = true;
            this.lblSourceQuery.Location = new System.Drawing.Point(8, 245);
            this.lblSourceQuery.Name = "lblSourceQuery";
            this.lblSourceQuery.Size = new System.Drawing.Size(126, 13);
            this.lblSourceQuery.TabIndex = 348;
            this.lblSourceQuery.Text = "Source Query Expression";
            // 
            // cbSourceConnection
            // 
            this.cbSourceConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSourceConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceConnection.FormattingEnabled = true;
            this.cbSourceConnection.Location = new System.Drawing.Point(153, 216);
            this.cbSourceConnection.Name = "cbSourceConnection";
            this.cbSourceConnection.Size = new System.Drawing.Size(488, 21);
            this.cbSourceConnection.TabIndex = 5;
            this.cbSourceConnection.DropDown += new System.EventHandler(this.CbSourceConnection_DropDown);
            this.cbSourceConnection.SelectionChangeCommitted += new System.EventHandler(this.cbSourceConnection_SelectionChangeCommitted);
            this.cbSourceConnection.DropDownClosed += new System.EventHandler(this.CbSourceConnection_DropDownClosed);
            this.cbSourceConnection.TextChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbSourceConnection.SelectedIndexChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 219);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(98, 13);
            this.label5.TabIndex = 345;
            this.label5.Text = "Source Connection";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 43);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 341;
            this.label8.Text = "Package Name";
            // 
            // lbForeachQuery
            // 
            this.lbForeachQuery.AutoSize = true;
            this.lbForeachQuery.Location = new System.Drawing.Point(8, 118);
            this.lbForeachQuery.Name = "lbForeachQuery";
            this.lbForeachQuery.Size = new System.Drawing.Size(135, 13);
            this.lbForeachQuery.TabIndex = 340;
            this.lbForeachQuery.Text = "For Each Query Expression";
            // 
            // cbForEachConnection
            // 
            this.cbForEachConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbForEachConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbForEachConnection.FormattingEnabled = true;
            this.cbForEachConnection.Location = new System.Drawing.Point(153, 89);
            this.cbForEachConnection.Name = "cbForEachConnection";
            this.cbForEachConnection.Size = new System.Drawing.Size(488, 21);
            this.cbForEachConnection.TabIndex = 1;
            this.cbForEachConnection.DropDown += new System.EventHandler(this.CbForEachConnection_DropDown);
            this.cbForEachConnection.SelectionChangeCommitted += new System.EventHandler(this.cbForEachConnection_SelectionChangeCommitted);
            this.cbForEachConnection.DropDownClosed += new System.EventHandler(this.CbForEachConnection_DropDownClosed);
            this.cbForEachConnection.TextChanged += new System.EventHandler(this.CbForEachConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbForEachConnection.SelectedIndexChanged += new System.EventHandler(this.CbForEachConnection_TextChanged);
            // 
            // txtPackageQualifier
            // 
            this.txtPackageQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageQualifier.Location = new System.Drawing.Point(153, 65);
            this.txtPackageQualifier.Name = "txtPackageQualifier";
            this.txtPackageQualifier.Size = new System.Drawing.Size(488, 20);
            this.txtPackageQualifier.TabIndex = 0;
            this.txtPackageQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPackageQualifier_KeyUp);
            this.txtPackageQualifier.Leave += new System.EventHandler(this.txtPackageQualifier_Leave);
            // 
            // txtPackageName
            // 
            this.txtPackageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageName.Location = new System.Drawing.Point(153, 41);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.ReadOnly = true;
            this.txtPackageName.Size = new System.Drawing.Size(488, 20);
            this.txtPackageName.TabIndex = 339;
            this.txtPackageName.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 92);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 13);
            this.label4.TabIndex = 337;
            this.label4.Text = "For Each Connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 336;
            this.label3.Text = "Package Qualifier";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(352, 24);
            this.label1.TabIndex = 333;
            this.label1.Text = "Package Config (Foreach Data Flow)";
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(175)))), ((int)(((byte)(57)))));
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRun.Location = new System.Drawing.Point(404, 4);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 17;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtForeachQueryExpression
            // 
            this.txtForeachQueryExpression.AllowDrop = true;
            this.txtForeachQueryExpression.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtForeachQueryExpression.Location = new System.Drawing.Point(153, 115);
            this.txtForeachQueryExpression.Multiline = true;
            this.txtForeachQueryExpression.Name = "txtForeachQueryExpression";
            this.txtForeachQueryExpression.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtForeachQueryExpression.Size = new System.Drawing.Size(488, 60);
            this.txtForeachQueryExpression.TabIndex = 2;
            this.txtForeachQueryExpression.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtForeachQuery_DragDrop);
            this.txtForeachQueryExpression.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtForeachQuery_DragEnter);
            this.txtForeachQueryExpression.DragOver += new System.Windows.Forms.DragEventHandler(this.txtForeachQueryExpression_DragOver);
            this.txtForeachQueryExpression.Enter += new System.EventHandler(this.txtForeachQuery_Enter);
            this.txtForeachQueryExpression.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtForeachQueryExpression_KeyUp);
            this.txtForeachQueryExpression.Leave += new System.EventHandler(this.txtForeachQuery_Leave);
            // 
            // txtSourceQueryExpression
            // 
            this.txtSourceQueryExpression.AllowDrop = true;
            this.txtSourceQueryExpression.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceQueryExpression.Location = new System.Drawing.Point(153, 242);
            this.txtSourceQueryExpression.Multiline = true;
            this.txtSourceQueryExpression.Name = "txtSourceQueryExpression";
            this.txtSourceQueryExpression.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSourceQueryExpression.Size = new System.Drawing.Size(488, 54);
            this.txtSourceQueryExpression.TabIndex = 6;
            this.txtSourceQueryExpression.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtQuery_DragDrop);
            this.txtSourceQueryExpression.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtQuery_DragEnter);
            this.txtSourceQueryExpression.DragOver += new System.Windows.Forms.DragEventHandler(this.txtSourceQueryExpression_DragOver);
            this.txtSourceQueryExpression.Enter += new System.EventHandler(this.txtQuery_Enter);
            this.txtSourceQueryExpression.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSourceQueryExpression_KeyUp);
            this.txtSourceQueryExpression.Leave += new System.EventHandler(this.txtQuery_Leave);
            // 
            // btnRuntimeCommand
            // 
            this.btnRuntimeCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuntimeCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRuntimeCommand.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRuntimeCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRuntimeCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRuntimeCommand.Location = new System.Drawing.Point(160, 4);
            this.btnRuntimeCommand.Name = "btnRuntimeCommand";
            this.btnRuntimeCommand.Size = new System.Drawing.Size(75, 23);
            this.btnRuntimeCommand.TabIndex = 14;
            this.btnRuntimeCommand.Text = "Runtime Command";
            this.btnRuntimeCommand.UseVisualStyleBackColor = false;
            this.btnRuntimeCommand.Visible = false;
            this.btnRuntimeCommand.Click += new System.EventHandler(this.btnRuntimeCommand_Click);
            // 
            // btnEvaluateForeach
            // 
            this.btnEvaluateForeach.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateForeach.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnEvaluateForeach.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateForeach.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateForeach.Location = new System.Drawing.Point(425, 3);
            this.btnEvaluateForeach.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnEvaluateForeach.Name = "btnEvaluateForeach";
            this.btnEvaluateForeach.Size = new System.Drawing.Size(112, 23);
            this.btnEvaluateForeach.TabIndex = 3;
            this.btnEvaluateForeach.Text = "Evaluate Expession";
            this.btnEvaluateForeach.UseVisualStyleBackColor = false;
            this.btnEvaluateForeach.Click += new System.EventHandler(this.btnEvaluateForeach_Click);
            // 
            // btnEvaluateExp
            // 
            this.btnEvaluateExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateExp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnEvaluateExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateExp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateExp.Location = new System.Drawing.Point(425, 3);
            this.btnEvaluateExp.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnEvaluateExp.Name = "btnEvaluateExp";
            this.btnEvaluateExp.Size = new System.Drawing.Size(112, 23);
            this.btnEvaluateExp.TabIndex = 7;
            this.btnEvaluateExp.Text = "Evaluate Expession";
            this.btnEvaluateExp.UseVisualStyleBackColor = false;
            this.btnEvaluateExp.Click += new System.EventHandler(this.btnEvaluateExp_Click);
            // 
            // panelDropDown
            // 
            this.panelDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDropDown.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelDropDown.Controls.Add(this.lbVariables);
            this.panelDropDown.Controls.Add(this.label6);
            this.panelDropDown.Controls.Add(this.lbParameters);
            this.panelDropDown.Controls.Add(this.label7);
            this.panelDropDown.Location = new System.Drawing.Point(644, 0);
            this.panelDropDown.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(8, 508);
            this.panelDropDown.TabIndex = 365;
            this.panelDropDown.Visible = false;
            // 
            // lbVariables
            // 
            this.lbVariables.AllowDrop = true;
            this.lbVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVariables.FormattingEnabled = true;
            this.lbVariables.Location = new System.Drawing.Point(5, 369);
            this.lbVariables.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbVariables.Name = "lbVariables";
            this.lbVariables.Size = new System.Drawing.Size(1, 134);
            this.lbVariables.TabIndex = 1;
            this.lbVariables.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbVariables_DragEnter);
            this.lbVariables.Enter += new System.EventHandler(this.lbVariables_Enter);
            this.lbVariables.Leave += new System.EventHandler(this.lbVariables_Leave);
            this.lbVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbVariables_MouseDown);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(2, 347);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(254, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "System Variables (Use Drag and Drop)";
            // 
            // lbParameters
            // 
            this.lbParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbParameters.FormattingEnabled = true;
            this.lbParameters.Location = new System.Drawing.Point(5, 25);
            this.lbParameters.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.Size = new System.Drawing.Size(1, 303);
            this.lbParameters.TabIndex = 0;
            this.lbParameters.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbParameters_DragEnter);
            this.lbParameters.Enter += new System.EventHandler(this.lbParameters_Enter);
            this.lbParameters.Leave += new System.EventHandler(this.lbParameters_Leave);
            this.lbParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbParameters_MouseDown);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(2, 4);
            this.label7.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(281, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "Parameters in Project (Use Drag and Drop)";
            // 
            // plBtnControl
            // 
            this.plBtnControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnControl.Controls.Add(this.btnCancel);
            this.plBtnControl.Controls.Add(this.btnSave);
            this.plBtnControl.Controls.Add(this.btnDelete);
            this.plBtnControl.Controls.Add(this.btnClone);
            this.plBtnControl.Controls.Add(this.btnRuntimeCommand);
            this.plBtnControl.Controls.Add(this.btnRun);
            this.plBtnControl.Location = new System.Drawing.Point(0, 454);
            this.plBtnControl.Name = "plBtnControl";
            this.plBtnControl.Size = new System.Drawing.Size(650, 31);
            this.plBtnControl.TabIndex = 14;
            // 
            // plBtnExp
            // 
            this.plBtnExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnExp.Controls.Add(this.btnHistory);
            this.plBtnExp.Controls.Add(this.btnEvaluateExp);
            this.plBtnExp.Location = new System.Drawing.Point(0, 302);
            this.plBtnExp.Name = "plBtnExp";
            this.plBtnExp.Size = new System.Drawing.Size(650, 29);
            this.plBtnExp.TabIndex = 7;
            // 
            // plBtnForeach
            // 
            this.plBtnForeach.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnForeach.Controls.Add(this.btnForeachHistory);
            this.plBtnForeach.Controls.Add(this.btnEvaluateForeach);
            this.plBtnForeach.Location = new System.Drawing.Point(0, 180);
            this.plBtnForeach.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.plBtnForeach.Name = "plBtnForeach";
            this.plBtnForeach.Size = new System.Drawing.Size(650, 29);
            this.plBtnForeach.TabIndex = 3;
            // 
            // panelMainForm
            // 
            this.panelMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainForm.Controls.Add(this.txtBatchSize);
            this.panelMainForm.Controls.Add(this.cbUseBulkCopy);
            this.panelMainForm.Controls.Add(this.label9);
            this.panelMainForm.Controls.Add(this.label2);
            this.panelMainForm.Controls.Add(this.label1);
            this.panelMainForm.Controls.Add(this.plBtnForeach);
            this.panelMainForm.Controls.Add(this.label8);
            this.panelMainForm.Controls.Add(this.plBtnExp);
            this.panelMainForm.Controls.Add(this.cbSourceConnection);
            this.panelMainForm.Controls.Add(this.label3);
            this.panelMainForm.Controls.Add(this.plBtnControl);
            this.panelMainForm.Controls.Add(this.cbDestinationConnection);
            this.panelMainForm.Controls.Add(this.cbDestinationSchema);
            this.panelMainForm.Controls.Add(this.cbDestinationTable);
            this.panelMainForm.Controls.Add(this.label4);
            this.panelMainForm.Controls.Add(this.lbForeachQuery);
            this.panelMainForm.Controls.Add(this.txtSourceQueryExpression);
            this.panelMainForm.Controls.Add(this.label5);
            this.panelMainForm.Controls.Add(this.txtForeachQueryExpression);
            this.panelMainForm.Controls.Add(this.lblSourceQuery);
            this.panelMainForm.Controls.Add(this.cbForEachConnection);
            this.panelMainForm.Controls.Add(this.chbIdentityInsert);
            this.panelMainForm.Controls.Add(this.txtPackageQualifier);
            this.panelMainForm.Controls.Add(this.lblDestConnection);
            this.panelMainForm.Controls.Add(this.txtPackageName);
            this.panelMainForm.Controls.Add(this.lblUserIdentity);
            this.panelMainForm.Controls.Add(this.chbTruncateDestination);
            this.panelMainForm.Controls.Add(this.lblDestSchema);
            this.panelMainForm.Controls.Add(this.lblTruncate);
            this.panelMainForm.Controls.Add(this.lblDestTable);
            this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            this.panelMainForm.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.panelMainForm.Name = "panelMainForm";
            this.panelMainForm.Size = new System.Drawing.Size(650, 485);
            this.panelMainForm.TabIndex = 0;
            // 
            // txtBatchSize
            // 
            this.txtBatchSize.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBatchSize.Enabled = false;
            this.txtBatchSize.Location = new System.Drawing.Point(153, 430);
            this.txtBatchSize.Name = "txtBatchSize";
            this.txtBatchSize.Size = new System.Drawing.Size(244, 20);
            this.txtBatchSize.TabIndex = 368;
            // 
            // cbUseBulkCopy
            // 
            this.cbUseBulkCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbUseBulkCopy.AutoSize = true;
            this.cbUseBulkCopy.Location = new System.Drawing.Point(153, 413);
            this.cbUseBulkCopy.Name = "cbUseBulkCopy";
            this.cbUseBulkCopy.Size = new System.Drawing.Size(15, 14);
            this.cbUseBulkCopy.TabIndex = 367;
            this.cbUseBulkCopy.UseVisualStyleBackColor = true;
            this.cbUseBulkCopy.CheckedChanged += new System.EventHandler(this.cbBulkCopy_CheckedChanged);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 433);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(58, 13);
            this.label9.TabIndex = 366;
            this.label9.Text = "Batch Size";
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 412);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 365;
            this.label2.Text = "Use Bulk Copy?";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 490);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(650, 22);
            this.statusStrip1.TabIndex = 366;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // frmPackageForeachDataFlow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(650, 512);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelMainForm);
            this.Controls.Add(this.panelDropDown);
            this.MinimumSize = new System.Drawing.Size(600, 545);
            this.Name = "frmPackageForeachDataFlow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Package Config - Foreach Data Flow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPackageForeachDataFlow_FormClosing);
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            this.plBtnControl.ResumeLayout(false);
            this.plBtnExp.ResumeLayout(false);
            this.plBtnForeach.ResumeLayout(false);
            this.panelMainForm.ResumeLayout(false);
            this.panelMainForm.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.Button btnForeachHistory;
        private System.Windows.Forms.CheckBox chbIdentityInsert;
        private System.Windows.Forms.CheckBox chbTruncateDestination;
        private System.Windows.Forms.Label lblTruncate;
        private System.Windows.Forms.Label lblUserIdentity;
        private System.Windows.Forms.ComboBox cbDestinationTable;
        private System.Windows.Forms.Label lblDestTable;
        private System.Windows.Forms.ComboBox cbDestinationSchema;
        private System.Windows.Forms.Label lblDestSchema;
        private System.Windows.Forms.ComboBox cbDestinationConnection;
        private System.Windows.Forms.Label lblDestConnection;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lblSourceQuery;
        private System.Windows.Forms.ComboBox cbSourceConnection;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbForeachQuery;
        private System.Windows.Forms.ComboBox cbForEachConnection;
        private System.Windows.Forms.TextBox txtPackageQualifier;
        private System.Windows.Forms.TextBox txtPackageName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtForeachQueryExpression;
        private System.Windows.Forms.TextBox txtSourceQueryExpression;
        private System.Windows.Forms.Button btnRuntimeCommand;
        private System.Windows.Forms.Button btnEvaluateForeach;
        private System.Windows.Forms.Button btnEvaluateExp;
        private System.Windows.Forms.Panel panelDropDown;
        private System.Windows.Forms.ListBox lbVariables;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox lbParameters;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel plBtnControl;
        private System.Windows.Forms.Panel plBtnExp;
        private System.Windows.Forms.Panel plBtnForeach;
        private System.Windows.Forms.Panel panelMainForm;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TextBox txtBatchSize;
        private System.Windows.Forms.CheckBox cbUseBulkCopy;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label2;
    }
}
