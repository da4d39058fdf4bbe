namespace ELTSnapDeveloper
{
    partial class frmPackageExecuteSQL
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnClone = new System.Windows.Forms.Button();
            this.chbReturnRowCount = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.btnHistory = new System.Windows.Forms.Button();
            this.gbFlatFileSource = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOpenQueryConfigTableDimTableMerge = new System.Windows.Forms.Button();
            this.btnOpenQueryConfigTableFactTableSwitch = new System.Windows.Forms.Button();
            this.btnOpenQueryConfigTableFactTablePartition = new System.Windows.Forms.Button();
            this.btnOpenQueryConfigTableFactTableMerge = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.btnQueryConfiguration = new System.Windows.Forms.Button();
            this.txtQueryConfiguration = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.cbSourceConnection = new System.Windows.Forms.ComboBox();
            this.txtPackageQualifier = new System.Windows.Forms.TextBox();
            this.txtPackageName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.txtSourceQuery = new System.Windows.Forms.TextBox();
            this.btnRuntimeCommand = new System.Windows.Forms.Button();
            this.btnEvaluateExp = new System.Windows.Forms.Button();
            this.panelDropDown = new System.Windows.Forms.Panel();
            this.lbVariables = new System.Windows.Forms.ListBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbParameters = new System.Windows.Forms.ListBox();
            this.label10 = new System.Windows.Forms.Label();
            this.plBtnControl = new System.Windows.Forms.Panel();
            this.plBtnEvaluateExp = new System.Windows.Forms.Panel();
            this.panelMainForm = new System.Windows.Forms.Panel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.txtPackageSourceControl = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gbFlatFileSource.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelDropDown.SuspendLayout();
            this.plBtnControl.SuspendLayout();
            this.plBtnEvaluateExp.SuspendLayout();
            this.panelMainForm.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClone
            // 
            this.btnClone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClone.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnClone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClone.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnClone.Location = new System.Drawing.Point(238, 10);
            this.btnClone.Name = "btnClone";
            this.btnClone.Size = new System.Drawing.Size(75, 23);
            this.btnClone.TabIndex = 13;
            this.btnClone.Text = "Clone";
            this.btnClone.UseVisualStyleBackColor = false;
            this.btnClone.Visible = false;
            this.btnClone.Click += new System.EventHandler(this.btnClone_Click);
            // 
            // chbReturnRowCount
            // 
            this.chbReturnRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbReturnRowCount.AutoSize = true;
            this.chbReturnRowCount.Location = new System.Drawing.Point(156, 339);
            this.chbReturnRowCount.Name = "chbReturnRowCount";
            this.chbReturnRowCount.Size = new System.Drawing.Size(15, 14);
            this.chbReturnRowCount.TabIndex = 6;
            this.chbReturnRowCount.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 42);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(81, 13);
            this.label8.TabIndex = 136;
            this.label8.Text = "Package Name";
            // 
            // btnHistory
            // 
            this.btnHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHistory.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnHistory.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnHistory.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHistory.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnHistory.Location = new System.Drawing.Point(540, 3);
            this.btnHistory.Name = "btnHistory";
            this.btnHistory.Size = new System.Drawing.Size(97, 23);
            this.btnHistory.TabIndex = 5;
            this.btnHistory.Text = "Query History";
            this.btnHistory.UseVisualStyleBackColor = false;
            this.btnHistory.Click += new System.EventHandler(this.btnHistory_Click);
            // 
            // gbFlatFileSource
            // 
            this.gbFlatFileSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFlatFileSource.Controls.Add(this.tableLayoutPanel1);
            this.gbFlatFileSource.Location = new System.Drawing.Point(8, 385);
            this.gbFlatFileSource.Name = "gbFlatFileSource";
            this.gbFlatFileSource.Size = new System.Drawing.Size(643, 107);
            this.gbFlatFileSource.TabIndex = 8;
            this.gbFlatFileSource.TabStop = false;
            this.gbFlatFileSource.Text = "Link Query Configuration (Code Generator)";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.btnOpenQueryConfigTableDimTableMerge, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenQueryConfigTableFactTableSwitch, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenQueryConfigTableFactTablePartition, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnOpenQueryConfigTableFactTableMerge, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(637, 88);
            this.tableLayoutPanel1.TabIndex = 12;
            // 
            // btnOpenQueryConfigTableDimTableMerge
            // 
            this.btnOpenQueryConfigTableDimTableMerge.BackColor = System.Drawing.Color.FromArgb(87, 146, 194);
            this.btnOpenQueryConfigTableDimTableMerge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenQueryConfigTableDimTableMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenQueryConfigTableDimTableMerge.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenQueryConfigTableDimTableMerge.Location = new System.Drawing.Point(3, 3);
            this.btnOpenQueryConfigTableDimTableMerge.Name = "btnOpenQueryConfigTableDimTableMerge";
            this.btnOpenQueryConfigTableDimTableMerge.Size = new System.Drawing.Size(312, 38);
            this.btnOpenQueryConfigTableDimTableMerge.TabIndex = 8;
            this.btnOpenQueryConfigTableDimTableMerge.Text = "Query Config - Dim Table Merge (Standard)";
            this.btnOpenQueryConfigTableDimTableMerge.UseVisualStyleBackColor = false;
            this.btnOpenQueryConfigTableDimTableMerge.Click += new System.EventHandler(this.btnOpenQueryConfigTableDimTableMerge_Click);
            // 
            // btnOpenQueryConfigTableFactTableSwitch
            // 
            this.btnOpenQueryConfigTableFactTableSwitch.BackColor = System.Drawing.Color.FromArgb(87, 146, 194);
            this.btnOpenQueryConfigTableFactTableSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenQueryConfigTableFactTableSwitch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenQueryConfigTableFactTableSwitch.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenQueryConfigTableFactTableSwitch.Location = new System.Drawing.Point(321, 47);
            this.btnOpenQueryConfigTableFactTableSwitch.Name = "btnOpenQueryConfigTableFactTableSwitch";
            this.btnOpenQueryConfigTableFactTableSwitch.Size = new System.Drawing.Size(313, 38);
            this.btnOpenQueryConfigTableFactTableSwitch.TabIndex = 11;
            this.btnOpenQueryConfigTableFactTableSwitch.Text = "Query Config - Fact Table Switch (Standard)";
            this.btnOpenQueryConfigTableFactTableSwitch.UseVisualStyleBackColor = false;
            this.btnOpenQueryConfigTableFactTableSwitch.Click += new System.EventHandler(this.btnOpenQueryConfigTableFactTableSwitch_Click);
            // 
            // btnOpenQueryConfigTableFactTablePartition
            // 
            this.btnOpenQueryConfigTableFactTablePartition.BackColor = System.Drawing.Color.FromArgb(87, 146, 194);
            this.btnOpenQueryConfigTableFactTablePartition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenQueryConfigTableFactTablePartition.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenQueryConfigTableFactTablePartition.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenQueryConfigTableFactTablePartition.Location = new System.Drawing.Point(321, 3);
            this.btnOpenQueryConfigTableFactTablePartition.Name = "btnOpenQueryConfigTableFactTablePartition";
            this.btnOpenQueryConfigTableFactTablePartition.Size = new System.Drawing.Size(313, 38);
            this.btnOpenQueryConfigTableFactTablePartition.TabIndex = 9;
            this.btnOpenQueryConfigTableFactTablePartition.Text = "Query Config - Fact Table Partition (Standard)";
            this.btnOpenQueryConfigTableFactTablePartition.UseVisualStyleBackColor = false;
            this.btnOpenQueryConfigTableFactTablePartition.Click += new System.EventHandler(this.btnOpenQueryConfigTableFactTablePartition_Click);
            // 
            // btnOpenQueryConfigTableFactTableMerge
            // 
            this.btnOpenQueryConfigTableFactTableMerge.BackColor = System.Drawing.Color.FromArgb(87, 146, 194);
            this.btnOpenQueryConfigTableFactTableMerge.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOpenQueryConfigTableFactTableMerge.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnOpenQueryConfigTableFactTableMerge.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnOpenQueryConfigTableFactTableMerge.Location = new System.Drawing.Point(3, 47);
            this.btnOpenQueryConfigTableFactTableMerge.Name = "btnOpenQueryConfigTableFactTableMerge";
            this.btnOpenQueryConfigTableFactTableMerge.Size = new System.Drawing.Size(312, 38);
            this.btnOpenQueryConfigTableFactTableMerge.TabIndex = 10;
            this.btnOpenQueryConfigTableFactTableMerge.Text = "Query Config - Fact Table Merge (Basic)";
            this.btnOpenQueryConfigTableFactTableMerge.UseVisualStyleBackColor = false;
            this.btnOpenQueryConfigTableFactTableMerge.Click += new System.EventHandler(this.btnOpenQueryConfigTableFactTableMerge_Click);
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 339);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(106, 13);
            this.label7.TabIndex = 134;
            this.label7.Text = "Return Row Counts?";
            // 
            // btnQueryConfiguration
            // 
            this.btnQueryConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQueryConfiguration.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnQueryConfiguration.Enabled = false;
            this.btnQueryConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnQueryConfiguration.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnQueryConfiguration.Location = new System.Drawing.Point(488, 358);
            this.btnQueryConfiguration.Name = "btnQueryConfiguration";
            this.btnQueryConfiguration.Size = new System.Drawing.Size(156, 23);
            this.btnQueryConfiguration.TabIndex = 7;
            this.btnQueryConfiguration.Text = "Open Query Configuration Table";
            this.btnQueryConfiguration.UseVisualStyleBackColor = false;
            this.btnQueryConfiguration.Click += new System.EventHandler(this.btnQueryConfiguration_Click);
            // 
            // txtQueryConfiguration
            // 
            this.txtQueryConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQueryConfiguration.Location = new System.Drawing.Point(156, 360);
            this.txtQueryConfiguration.Name = "txtQueryConfiguration";
            this.txtQueryConfiguration.ReadOnly = true;
            this.txtQueryConfiguration.Size = new System.Drawing.Size(327, 20);
            this.txtQueryConfiguration.TabIndex = 132;
            this.txtQueryConfiguration.TabStop = false;
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(8, 360);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 13);
            this.label6.TabIndex = 131;
            this.label6.Text = "Query Configuration";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 148);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 13);
            this.label2.TabIndex = 130;
            this.label2.Text = "Query";
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnDelete.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDelete.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDelete.Location = new System.Drawing.Point(319, 10);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 14;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Visible = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCancel.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnCancel.Location = new System.Drawing.Point(562, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 17;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnSave.Location = new System.Drawing.Point(481, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 16;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cbSourceConnection
            // 
            this.cbSourceConnection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSourceConnection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSourceConnection.FormattingEnabled = true;
            this.cbSourceConnection.Location = new System.Drawing.Point(156, 118);
            this.cbSourceConnection.Name = "cbSourceConnection";
            this.cbSourceConnection.Size = new System.Drawing.Size(489, 21);
            this.cbSourceConnection.TabIndex = 1;
            this.cbSourceConnection.DropDown += new System.EventHandler(this.CbSourceConnection_DropDown);
            this.cbSourceConnection.SelectionChangeCommitted += new System.EventHandler(this.cbSourceConnection_SelectionChangeCommitted);
            this.cbSourceConnection.DropDownClosed += new System.EventHandler(this.CbSourceConnection_DropDownClosed);
            this.cbSourceConnection.TextChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // Mono raises no TextChanged when a drop-down list's selection changes.
            this.cbSourceConnection.SelectedIndexChanged += new System.EventHandler(this.CbSourceConnection_TextChanged);
            // 
            // txtPackageQualifier
            // 
            this.txtPackageQualifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageQualifier.Location = new System.Drawing.Point(156, 92);
            this.txtPackageQualifier.Name = "txtPackageQualifier";
            this.txtPackageQualifier.Size = new System.Drawing.Size(489, 20);
            this.txtPackageQualifier.TabIndex = 0;
            this.txtPackageQualifier.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtPackageQualifier_KeyUp);
            this.txtPackageQualifier.Leave += new System.EventHandler(this.txtPackageQualifier_Leave);
            // 
            // txtPackageName
            // 
            this.txtPackageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageName.Location = new System.Drawing.Point(156, 40);
            this.txtPackageName.Name = "txtPackageName";
            this.txtPackageName.ReadOnly = true;
            this.txtPackageName.Size = new System.Drawing.Size(489, 20);
            this.txtPackageName.TabIndex = 129;
            this.txtPackageName.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 121);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(98, 13);
            this.label4.TabIndex = 123;
            this.label4.Text = "Source Connection";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 95);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 122;
            this.label3.Text = "Package Qualifier";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(299, 24);
            this.label1.TabIndex = 118;
            this.label1.Text = "Package Config (Execute SQL)";
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(24, 175, 57);
            this.btnRun.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRun.Location = new System.Drawing.Point(400, 10);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(75, 23);
            this.btnRun.TabIndex = 15;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // txtSourceQuery
            // 
            this.txtSourceQuery.AllowDrop = true;
            this.txtSourceQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSourceQuery.Location = new System.Drawing.Point(156, 145);
            this.txtSourceQuery.Multiline = true;
            this.txtSourceQuery.Name = "txtSourceQuery";
            this.txtSourceQuery.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSourceQuery.Size = new System.Drawing.Size(489, 156);
            this.txtSourceQuery.TabIndex = 3;
            this.txtSourceQuery.DragDrop += new System.Windows.Forms.DragEventHandler(this.txtSourceQuery_DragDrop);
            this.txtSourceQuery.DragEnter += new System.Windows.Forms.DragEventHandler(this.txtSourceQuery_DragEnter);
            this.txtSourceQuery.DragOver += new System.Windows.Forms.DragEventHandler(this.txtSourceQery_DragOver);
            this.txtSourceQuery.Enter += new System.EventHandler(this.txtSourceQuery_Enter);
            this.txtSourceQuery.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TxtSourceQery_KeyUp);
            this.txtSourceQuery.Leave += new System.EventHandler(this.txtSourceQuery_Leave);
            // 
            // btnRuntimeCommand
            // 
            this.btnRuntimeCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuntimeCommand.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnRuntimeCommand.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRuntimeCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRuntimeCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRuntimeCommand.Location = new System.Drawing.Point(157, 10);
            this.btnRuntimeCommand.Name = "btnRuntimeCommand";
            this.btnRuntimeCommand.Size = new System.Drawing.Size(75, 23);
            this.btnRuntimeCommand.TabIndex = 12;
            this.btnRuntimeCommand.Text = "Runtime Command";
            this.btnRuntimeCommand.UseVisualStyleBackColor = false;
            this.btnRuntimeCommand.Visible = false;
            this.btnRuntimeCommand.Click += new System.EventHandler(this.btnRuntimeCommand_Click);
            // 
            // btnEvaluateExp
            // 
            this.btnEvaluateExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnEvaluateExp.BackColor = System.Drawing.Color.FromArgb(19, 132, 214);
            this.btnEvaluateExp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEvaluateExp.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnEvaluateExp.Location = new System.Drawing.Point(415, 3);
            this.btnEvaluateExp.Margin = new System.Windows.Forms.Padding(2);
            this.btnEvaluateExp.Name = "btnEvaluateExp";
            this.btnEvaluateExp.Size = new System.Drawing.Size(120, 23);
            this.btnEvaluateExp.TabIndex = 4;
            this.btnEvaluateExp.Text = "Evaluate Expression";
            this.btnEvaluateExp.UseVisualStyleBackColor = false;
            this.btnEvaluateExp.Click += new System.EventHandler(this.btnEvaluateExp_Click);
            // 
            // panelDropDown
            // 
            this.panelDropDown.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDropDown.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.panelDropDown.Controls.Add(this.lbVariables);
            this.panelDropDown.Controls.Add(this.label9);
            this.panelDropDown.Controls.Add(this.lbParameters);
            this.panelDropDown.Controls.Add(this.label10);
            this.panelDropDown.Location = new System.Drawing.Point(645, 0);
            this.panelDropDown.Margin = new System.Windows.Forms.Padding(2);
            this.panelDropDown.Name = "panelDropDown";
            this.panelDropDown.Size = new System.Drawing.Size(8, 563);
            this.panelDropDown.TabIndex = 366;
            this.panelDropDown.Visible = false;
            // 
            // lbVariables
            // 
            this.lbVariables.AllowDrop = true;
            this.lbVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVariables.FormattingEnabled = true;
            this.lbVariables.Location = new System.Drawing.Point(5, 307);
            this.lbVariables.Margin = new System.Windows.Forms.Padding(2);
            this.lbVariables.Name = "lbVariables";
            this.lbVariables.Size = new System.Drawing.Size(1, 251);
            this.lbVariables.TabIndex = 1;
            this.lbVariables.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbVariables_DragEnter);
            this.lbVariables.Enter += new System.EventHandler(this.lbVariables_Enter);
            this.lbVariables.Leave += new System.EventHandler(this.lbVariables_Leave);
            this.lbVariables.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbVariables_MouseDown);
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(2, 286);
            this.label9.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(254, 17);
            this.label9.TabIndex = 2;
            this.label9.Text = "System Variables (Use Drag and Drop)";
            // 
            // lbParameters
            // 
            this.lbParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbParameters.FormattingEnabled = true;
            this.lbParameters.Location = new System.Drawing.Point(5, 25);
            this.lbParameters.Margin = new System.Windows.Forms.Padding(2);
            this.lbParameters.Name = "lbParameters";
            this.lbParameters.Size = new System.Drawing.Size(1, 251);
            this.lbParameters.TabIndex = 0;
            this.lbParameters.DragEnter += new System.Windows.Forms.DragEventHandler(this.lbParameters_DragEnter);
            this.lbParameters.Enter += new System.EventHandler(this.lbParameters_Enter);
            this.lbParameters.Leave += new System.EventHandler(this.lbParameters_Leave);
            this.lbParameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbParameters_MouseDown);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(2, 4);
            this.label10.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(281, 17);
            this.label10.TabIndex = 0;
            this.label10.Text = "Parameters in Project (Use Drag and Drop)";
            // 
            // plBtnControl
            // 
            this.plBtnControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnControl.Controls.Add(this.btnRuntimeCommand);
            this.plBtnControl.Controls.Add(this.btnSave);
            this.plBtnControl.Controls.Add(this.btnCancel);
            this.plBtnControl.Controls.Add(this.btnDelete);
            this.plBtnControl.Controls.Add(this.btnClone);
            this.plBtnControl.Controls.Add(this.btnRun);
            this.plBtnControl.Location = new System.Drawing.Point(8, 494);
            this.plBtnControl.Name = "plBtnControl";
            this.plBtnControl.Size = new System.Drawing.Size(643, 39);
            this.plBtnControl.TabIndex = 12;
            // 
            // plBtnEvaluateExp
            // 
            this.plBtnEvaluateExp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.plBtnEvaluateExp.Controls.Add(this.btnEvaluateExp);
            this.plBtnEvaluateExp.Controls.Add(this.btnHistory);
            this.plBtnEvaluateExp.Location = new System.Drawing.Point(8, 307);
            this.plBtnEvaluateExp.Name = "plBtnEvaluateExp";
            this.plBtnEvaluateExp.Size = new System.Drawing.Size(643, 29);
            this.plBtnEvaluateExp.TabIndex = 368;
            // 
            // panelMainForm
            // 
            this.panelMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMainForm.Controls.Add(this.label5);
            this.panelMainForm.Controls.Add(this.txtPackageSourceControl);
            this.panelMainForm.Controls.Add(this.label1);
            this.panelMainForm.Controls.Add(this.plBtnControl);
            this.panelMainForm.Controls.Add(this.gbFlatFileSource);
            this.panelMainForm.Controls.Add(this.label8);
            this.panelMainForm.Controls.Add(this.plBtnEvaluateExp);
            this.panelMainForm.Controls.Add(this.label3);
            this.panelMainForm.Controls.Add(this.btnQueryConfiguration);
            this.panelMainForm.Controls.Add(this.label7);
            this.panelMainForm.Controls.Add(this.txtQueryConfiguration);
            this.panelMainForm.Controls.Add(this.chbReturnRowCount);
            this.panelMainForm.Controls.Add(this.label6);
            this.panelMainForm.Controls.Add(this.label4);
            this.panelMainForm.Controls.Add(this.txtSourceQuery);
            this.panelMainForm.Controls.Add(this.label2);
            this.panelMainForm.Controls.Add(this.txtPackageName);
            this.panelMainForm.Controls.Add(this.txtPackageQualifier);
            this.panelMainForm.Controls.Add(this.cbSourceConnection);
            this.panelMainForm.Location = new System.Drawing.Point(0, 0);
            this.panelMainForm.Margin = new System.Windows.Forms.Padding(2);
            this.panelMainForm.Name = "panelMainForm";
            this.panelMainForm.Size = new System.Drawing.Size(652, 533);
            this.panelMainForm.TabIndex = 0;
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 542);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new System.Windows.Forms.Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new System.Drawing.Size(656, 22);
            this.statusStrip1.TabIndex = 367;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // txtPackageSourceControl
            // 
            this.txtPackageSourceControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPackageSourceControl.Location = new System.Drawing.Point(156, 66);
            this.txtPackageSourceControl.Name = "txtPackageSourceControl";
            this.txtPackageSourceControl.ReadOnly = true;
            this.txtPackageSourceControl.Size = new System.Drawing.Size(489, 20);
            this.txtPackageSourceControl.TabIndex = 369;
            this.txtPackageSourceControl.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 370;
            this.label5.Text = "Package Source Control";
            // 
            // frmPackageExecuteSQL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(656, 564);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panelMainForm);
            this.Controls.Add(this.panelDropDown);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(672, 580);
            this.Name = "frmPackageExecuteSQL";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Package Config - Execute SQL";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmPackageExecuteSQL_FormClosing);
            this.gbFlatFileSource.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.panelDropDown.ResumeLayout(false);
            this.panelDropDown.PerformLayout();
            this.plBtnControl.ResumeLayout(false);
            this.plBtnEvaluateExp.ResumeLayout(false);
            this.panelMainForm.ResumeLayout(false);
            this.panelMainForm.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnClone;
        private System.Windows.Forms.CheckBox chbReturnRowCount;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnHistory;
        private System.Windows.Forms.GroupBox gbFlatFileSource;
        private System.Windows.Forms.Button btnOpenQueryConfigTableFactTableSwitch;
        private System.Windows.Forms.Button btnOpenQueryConfigTableFactTablePartition;
        private System.Windows.Forms.Button btnOpenQueryConfigTableFactTableMerge;
        private System.Windows.Forms.Button btnOpenQueryConfigTableDimTableMerge;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button btnQueryConfiguration;
        private System.Windows.Forms.TextBox txtQueryConfiguration;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ComboBox cbSourceConnection;
        private System.Windows.Forms.TextBox txtPackageQualifier;
        private System.Windows.Forms.TextBox txtPackageName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.TextBox txtSourceQuery;
        private System.Windows.Forms.Button btnRuntimeCommand;
        private System.Windows.Forms.Button btnEvaluateExp;
        private System.Windows.Forms.Panel panelDropDown;
        private System.Windows.Forms.ListBox lbVariables;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ListBox lbParameters;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel plBtnControl;
        private System.Windows.Forms.Panel plBtnEvaluateExp;
        private System.Windows.Forms.Panel panelMainForm;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtPackageSourceControl;
    }
}
