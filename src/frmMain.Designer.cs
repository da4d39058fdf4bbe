namespace ELTSnapDeveloper
{
    partial class frmMain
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.projectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemShowPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.meniItemAddNewProject = new System.Windows.Forms.ToolStripMenuItem();
            this.projectDependenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meniItemPreviewOleDB = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.meniItemAddOledbConnection = new System.Windows.Forms.ToolStripMenuItem();
            this.SMTPConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddSmtp = new System.Windows.Forms.ToolStripMenuItem();
            this.parameterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.packageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.packageConfigDataFlowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeSQLPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executeProcessPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addForeachExecuteSQLPackageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.environmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEnvironment = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddEnvironment = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemEnvironmentParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.previewToolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuItemAddEnvironmentParameter = new System.Windows.Forms.ToolStripMenuItem();
            this.metadataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.technicalSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.registerProductToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnMoveRight = new System.Windows.Forms.PictureBox();
            this.btnMoveLeft = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnEnvironemntParams = new System.Windows.Forms.Button();
            this.btnConfigure = new System.Windows.Forms.Button();
            this.lbProjectData = new System.Windows.Forms.ListBox();
            this.lblProjectData = new System.Windows.Forms.Label();
            this.lblHeader = new System.Windows.Forms.Label();
            this.btnSequenceNumber = new System.Windows.Forms.Button();
            this.panel14 = new System.Windows.Forms.Panel();
            this.cbNotUsedInAnyProject = new System.Windows.Forms.CheckBox();
            this.lblAvailableData = new System.Windows.Forms.Label();
            this.lbAvailableData = new System.Windows.Forms.ListBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.subMenu = new System.Windows.Forms.MenuStrip();
            this.oleDbConnections = new System.Windows.Forms.ToolStripMenuItem();
            this.SMTPConnections = new System.Windows.Forms.ToolStripMenuItem();
            this.parameters = new System.Windows.Forms.ToolStripMenuItem();
            this.packages = new System.Windows.Forms.ToolStripMenuItem();
            this.environments = new System.Windows.Forms.ToolStripMenuItem();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gbRun = new System.Windows.Forms.GroupBox();
            this.btnRunSnap = new System.Windows.Forms.Button();
            this.btnRuntimeCommand = new System.Windows.Forms.Button();
            this.btnRun = new System.Windows.Forms.Button();
            this.cbEnvironments = new System.Windows.Forms.ComboBox();
            this.cbTemplateGroup = new System.Windows.Forms.ComboBox();
            this.cbProjects = new System.Windows.Forms.ComboBox();
            this.lblProject = new System.Windows.Forms.Label();
            this.lblEnvironmet = new System.Windows.Forms.Label();
            this.lblTemplateGroup = new System.Windows.Forms.Label();
            this.gbProgress = new System.Windows.Forms.GroupBox();
            this.txtProgress = new System.Windows.Forms.RichTextBox();
            this.btnDeploy = new System.Windows.Forms.Button();
            this.txtConnectionString = new System.Windows.Forms.TextBox();
            this.lblConnected = new System.Windows.Forms.Label();
            this.btnChangeConn = new System.Windows.Forms.Button();
            this.cmsConfigureProjectPackage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDependenciesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.runToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsConfigureAvailablePackage = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDependenciesToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.addToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmsShowDependencies = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.showDependenciesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.connectionModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.frmMainBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel14.SuspendLayout();
            this.panel3.SuspendLayout();
            this.subMenu.SuspendLayout();
            this.panel5.SuspendLayout();
            this.gbRun.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.cmsConfigureProjectPackage.SuspendLayout();
            this.cmsConfigureAvailablePackage.SuspendLayout();
            this.cmsShowDependencies.SuspendLayout();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMainBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.projectToolStripMenuItem,
            this.connectionToolStripMenuItem,
            this.parameterToolStripMenuItem,
            this.packageToolStripMenuItem,
            this.environmentToolStripMenuItem,
            this.metadataToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 5);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(4, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(832, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // projectToolStripMenuItem
            // 
            this.projectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemShowPreview,
            this.meniItemAddNewProject,
            this.projectDependenciesToolStripMenuItem});
            this.projectToolStripMenuItem.Name = "projectToolStripMenuItem";
            this.projectToolStripMenuItem.Size = new System.Drawing.Size(56, 20);
            this.projectToolStripMenuItem.Text = "Project";
            // 
            // menuItemShowPreview
            // 
            this.menuItemShowPreview.Name = "menuItemShowPreview";
            this.menuItemShowPreview.Size = new System.Drawing.Size(148, 22);
            this.menuItemShowPreview.Text = "Open Projects";
            this.menuItemShowPreview.Click += new System.EventHandler(this.menuItemShowPreview_Click);
            // 
            // meniItemAddNewProject
            // 
            this.meniItemAddNewProject.Name = "meniItemAddNewProject";
            this.meniItemAddNewProject.Size = new System.Drawing.Size(148, 22);
            this.meniItemAddNewProject.Text = "Add New";
            this.meniItemAddNewProject.Click += new System.EventHandler(this.meniItemAddNewProject_Click);
            // 
            // projectDependenciesToolStripMenuItem
            // 
            this.projectDependenciesToolStripMenuItem.Name = "projectDependenciesToolStripMenuItem";
            this.projectDependenciesToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.projectDependenciesToolStripMenuItem.Text = "Project Rules";
            this.projectDependenciesToolStripMenuItem.Click += new System.EventHandler(this.projectDependenciesToolStripMenuItem_Click);
            // 
            // connectionToolStripMenuItem
            // 
            this.connectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.meniItemPreviewOleDB,
            this.SMTPConnectionToolStripMenuItem});
            this.connectionToolStripMenuItem.Name = "connectionToolStripMenuItem";
            this.connectionToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.connectionToolStripMenuItem.Text = "Connection";
            // 
            // meniItemPreviewOleDB
            // 
            this.meniItemPreviewOleDB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewToolStripMenuItem1,
            this.meniItemAddOledbConnection});
            this.meniItemPreviewOleDB.Name = "meniItemPreviewOleDB";
            this.meniItemPreviewOleDB.Size = new System.Drawing.Size(169, 22);
            this.meniItemPreviewOleDB.Text = "Data Connection";
            // 
            // previewToolStripMenuItem1
            // 
            this.previewToolStripMenuItem1.Name = "previewToolStripMenuItem1";
            this.previewToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.previewToolStripMenuItem1.Text = "Open Data Connections";
            this.previewToolStripMenuItem1.Click += new System.EventHandler(this.meniItemPreviewOleDB_Click);
            // 
            // meniItemAddOledbConnection
            // 
            this.meniItemAddOledbConnection.Name = "meniItemAddOledbConnection";
            this.meniItemAddOledbConnection.Size = new System.Drawing.Size(200, 22);
            this.meniItemAddOledbConnection.Text = "Add New";
            this.meniItemAddOledbConnection.Click += new System.EventHandler(this.meniItemAddOledbConnection_Click);
            // 
            // SMTPConnectionToolStripMenuItem
            // 
            this.SMTPConnectionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewToolStripMenuItem2,
            this.menuItemAddSmtp});
            this.SMTPConnectionToolStripMenuItem.Name = "SMTPConnectionToolStripMenuItem";
            this.SMTPConnectionToolStripMenuItem.Size = new System.Drawing.Size(169, 22);
            this.SMTPConnectionToolStripMenuItem.Text = "SMTP Connection";
            // 
            // previewToolStripMenuItem2
            // 
            this.previewToolStripMenuItem2.Name = "previewToolStripMenuItem2";
            this.previewToolStripMenuItem2.Size = new System.Drawing.Size(206, 22);
            this.previewToolStripMenuItem2.Text = "Open SMTP Connections";
            this.previewToolStripMenuItem2.Click += new System.EventHandler(this.SMTPConnectionToolStripMenuItem_Click);
            // 
            // menuItemAddSmtp
            // 
            this.menuItemAddSmtp.Name = "menuItemAddSmtp";
            this.menuItemAddSmtp.Size = new System.Drawing.Size(206, 22);
            this.menuItemAddSmtp.Text = "Add New";
            this.menuItemAddSmtp.Click += new System.EventHandler(this.menuItemAddSmtp_Click);
            // 
            // parameterToolStripMenuItem
            // 
            this.parameterToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemParameter,
            this.menuItemAddParameter});
            this.parameterToolStripMenuItem.Name = "parameterToolStripMenuItem";
            this.parameterToolStripMenuItem.Size = new System.Drawing.Size(73, 20);
            this.parameterToolStripMenuItem.Text = "Parameter";
            // 
            // menuItemParameter
            // 
            this.menuItemParameter.Name = "menuItemParameter";
            this.menuItemParameter.Size = new System.Drawing.Size(165, 22);
            this.menuItemParameter.Text = "Open Parameters";
            this.menuItemParameter.Click += new System.EventHandler(this.menuItemParameter_Click);
            // 
            // menuItemAddParameter
            // 
            this.menuItemAddParameter.Name = "menuItemAddParameter";
            this.menuItemAddParameter.Size = new System.Drawing.Size(165, 22);
            this.menuItemAddParameter.Text = "Add New";
            this.menuItemAddParameter.Click += new System.EventHandler(this.menuItemAddParameter_Click);
            // 
            // packageToolStripMenuItem
            // 
            this.packageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.packageConfigDataFlowToolStripMenuItem,
            this.executeSQLPackageToolStripMenuItem,
            this.executeProcessPackageToolStripMenuItem,
            this.addForeachExecuteSQLPackageToolStripMenuItem});
            this.packageToolStripMenuItem.Name = "packageToolStripMenuItem";
            this.packageToolStripMenuItem.Size = new System.Drawing.Size(63, 20);
            this.packageToolStripMenuItem.Text = "Package";
            // 
            // packageConfigDataFlowToolStripMenuItem
            // 
            this.packageConfigDataFlowToolStripMenuItem.Name = "packageConfigDataFlowToolStripMenuItem";
            this.packageConfigDataFlowToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.packageConfigDataFlowToolStripMenuItem.Text = "Add Data Flow Package";
            this.packageConfigDataFlowToolStripMenuItem.Click += new System.EventHandler(this.packageConfigDataFlowToolStripMenuItem_Click);
            // 
            // executeSQLPackageToolStripMenuItem
            // 
            this.executeSQLPackageToolStripMenuItem.Name = "executeSQLPackageToolStripMenuItem";
            this.executeSQLPackageToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.executeSQLPackageToolStripMenuItem.Text = "Add Execute SQL Package";
            this.executeSQLPackageToolStripMenuItem.Click += new System.EventHandler(this.executeSQLPackageToolStripMenuItem_Click);
            // 
            // executeProcessPackageToolStripMenuItem
            // 
            this.executeProcessPackageToolStripMenuItem.Name = "executeProcessPackageToolStripMenuItem";
            this.executeProcessPackageToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.executeProcessPackageToolStripMenuItem.Text = "Add Execute Process Package";
            this.executeProcessPackageToolStripMenuItem.Click += new System.EventHandler(this.executeProcessPackageToolStripMenuItem_Click);
            // 
            // addForeachExecuteSQLPackageToolStripMenuItem
            // 
            this.addForeachExecuteSQLPackageToolStripMenuItem.Name = "addForeachExecuteSQLPackageToolStripMenuItem";
            this.addForeachExecuteSQLPackageToolStripMenuItem.Size = new System.Drawing.Size(230, 22);
            this.addForeachExecuteSQLPackageToolStripMenuItem.Text = "Add Foreach Execute SQL Package";
            this.addForeachExecuteSQLPackageToolStripMenuItem.Click += new System.EventHandler(this.addForeachExecuteSQLPackageToolStripMenuItem_Click);
            // 
            // environmentToolStripMenuItem
            // 
            this.environmentToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemEnvironment,
            this.menuItemEnvironmentParameter});
            this.environmentToolStripMenuItem.Name = "environmentToolStripMenuItem";
            this.environmentToolStripMenuItem.Size = new System.Drawing.Size(87, 20);
            this.environmentToolStripMenuItem.Text = "Environment";
            // 
            // menuItemEnvironment
            // 
            this.menuItemEnvironment.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewToolStripMenuItem6,
            this.menuItemAddEnvironment});
            this.menuItemEnvironment.Name = "menuItemEnvironment";
            this.menuItemEnvironment.Size = new System.Drawing.Size(199, 22);
            this.menuItemEnvironment.Text = "Environment";
            // 
            // previewToolStripMenuItem6
            // 
            this.previewToolStripMenuItem6.Name = "previewToolStripMenuItem6";
            this.previewToolStripMenuItem6.Size = new System.Drawing.Size(179, 22);
            this.previewToolStripMenuItem6.Text = "Open Environments";
            this.previewToolStripMenuItem6.Click += new System.EventHandler(this.menuItemEnvironment_Click);
            // 
            // menuItemAddEnvironment
            // 
            this.menuItemAddEnvironment.Name = "menuItemAddEnvironment";
            this.menuItemAddEnvironment.Size = new System.Drawing.Size(179, 22);
            this.menuItemAddEnvironment.Text = "Add New";
            this.menuItemAddEnvironment.Click += new System.EventHandler(this.menuItemAddEnvironment_Click);
            // 
            // menuItemEnvironmentParameter
            // 
            this.menuItemEnvironmentParameter.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.previewToolStripMenuItem7,
            this.menuItemAddEnvironmentParameter});
            this.menuItemEnvironmentParameter.Name = "menuItemEnvironmentParameter";
            this.menuItemEnvironmentParameter.Size = new System.Drawing.Size(199, 22);
            this.menuItemEnvironmentParameter.Text = "Environment Parameter";
            // 
            // previewToolStripMenuItem7
            // 
            this.previewToolStripMenuItem7.Name = "previewToolStripMenuItem7";
            this.previewToolStripMenuItem7.Size = new System.Drawing.Size(236, 22);
            this.previewToolStripMenuItem7.Text = "Open Environment Parameters";
            this.previewToolStripMenuItem7.Click += new System.EventHandler(this.menuItemEnvironmentParameter_Click);
            // 
            // menuItemAddEnvironmentParameter
            // 
            this.menuItemAddEnvironmentParameter.Name = "menuItemAddEnvironmentParameter";
            this.menuItemAddEnvironmentParameter.Size = new System.Drawing.Size(236, 22);
            this.menuItemAddEnvironmentParameter.Text = "Add New";
            this.menuItemAddEnvironmentParameter.Click += new System.EventHandler(this.menuItemAddEnvironmentParameter_Click);
            // 
            // metadataToolStripMenuItem
            // 
            this.metadataToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToolStripMenuItem});
            this.metadataToolStripMenuItem.Name = "metadataToolStripMenuItem";
            this.metadataToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.metadataToolStripMenuItem.Text = "Tools";
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.uploadToolStripMenuItem.Text = "Metadata Manager";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.technicalSupportToolStripMenuItem,
            this.registerProductToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // technicalSupportToolStripMenuItem
            // 
            this.technicalSupportToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.technicalSupportToolStripMenuItem.Name = "technicalSupportToolStripMenuItem";
            this.technicalSupportToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.technicalSupportToolStripMenuItem.Text = "Contact Us";
            this.technicalSupportToolStripMenuItem.Click += new System.EventHandler(this.technicalSupportToolStripMenuItem_Click);
            // 
            // registerProductToolStripMenuItem
            // 
            this.registerProductToolStripMenuItem.Name = "registerProductToolStripMenuItem";
            this.registerProductToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.registerProductToolStripMenuItem.Text = "Register Product";
            this.registerProductToolStripMenuItem.Click += new System.EventHandler(this.registerProductToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tableLayoutPanel1);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 29);
            this.panel1.MinimumSize = new System.Drawing.Size(718, 550);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.panel1.Size = new System.Drawing.Size(832, 607);
            this.panel1.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel14, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(145, 140);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(687, 450);
            this.tableLayoutPanel1.TabIndex = 18;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.btnMoveRight, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.btnMoveLeft, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(312, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(62, 435);
            this.tableLayoutPanel2.TabIndex = 13;
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.Dock = System.Windows.Forms.DockStyle.Left;
            this.btnMoveRight.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveRight.Image")));
            this.btnMoveRight.Location = new System.Drawing.Point(33, 197);
            this.btnMoveRight.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(27, 148);
            this.btnMoveRight.TabIndex = 22;
            this.btnMoveRight.TabStop = false;
            this.btnMoveRight.Click += new System.EventHandler(this.btnMoveRight_Click);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnMoveLeft.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveLeft.Image")));
            this.btnMoveLeft.Location = new System.Drawing.Point(2, 197);
            this.btnMoveLeft.Margin = new System.Windows.Forms.Padding(2);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(27, 148);
            this.btnMoveLeft.TabIndex = 25;
            this.btnMoveLeft.TabStop = false;
            this.btnMoveLeft.Click += new System.EventHandler(this.btnMoveLeft_Click);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            this.panel2.Controls.Add(this.btnEnvironemntParams);
            this.panel2.Controls.Add(this.btnConfigure);
            this.panel2.Controls.Add(this.lbProjectData);
            this.panel2.Controls.Add(this.lblProjectData);
            this.panel2.Controls.Add(this.lblHeader);
            this.panel2.Controls.Add(this.btnSequenceNumber);
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(303, 439);
            this.panel2.TabIndex = 13;
            // 
            // btnEnvironemntParams
            // 
            this.btnEnvironemntParams.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnEnvironemntParams.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEnvironemntParams.ForeColor = System.Drawing.Color.White;
            this.btnEnvironemntParams.Location = new System.Drawing.Point(99, 36);
            this.btnEnvironemntParams.Name = "btnEnvironemntParams";
            this.btnEnvironemntParams.Size = new System.Drawing.Size(180, 23);
            this.btnEnvironemntParams.TabIndex = 10;
            this.btnEnvironemntParams.Text = "Configure Environment Parameters";
            this.btnEnvironemntParams.UseVisualStyleBackColor = false;
            this.btnEnvironemntParams.Click += new System.EventHandler(this.btnEnvironemntParams_Click);
            // 
            // btnConfigure
            // 
            this.btnConfigure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnConfigure.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnConfigure.ForeColor = System.Drawing.Color.White;
            this.btnConfigure.Location = new System.Drawing.Point(12, 36);
            this.btnConfigure.Name = "btnConfigure";
            this.btnConfigure.Size = new System.Drawing.Size(84, 23);
            this.btnConfigure.TabIndex = 7;
            this.btnConfigure.Text = "Configure";
            this.btnConfigure.UseVisualStyleBackColor = false;
            this.btnConfigure.Click += new System.EventHandler(this.btnConfigure_Click);
            // 
            // lbProjectData
            // 
            this.lbProjectData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbProjectData.FormattingEnabled = true;
            this.lbProjectData.Location = new System.Drawing.Point(2, 82);
            this.lbProjectData.Margin = new System.Windows.Forms.Padding(0);
            this.lbProjectData.MinimumSize = new System.Drawing.Size(100, 100);
            this.lbProjectData.Name = "lbProjectData";
            this.lbProjectData.Size = new System.Drawing.Size(288, 342);
            this.lbProjectData.TabIndex = 12;
            this.lbProjectData.DoubleClick += new System.EventHandler(this.lbProjectData_DoubleClick);
            this.lbProjectData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbProjectData_MouseDown);
            // 
            // lblProjectData
            // 
            this.lblProjectData.AutoSize = true;
            this.lblProjectData.Location = new System.Drawing.Point(9, 62);
            this.lblProjectData.Name = "lblProjectData";
            this.lblProjectData.Size = new System.Drawing.Size(55, 13);
            this.lblProjectData.TabIndex = 3;
            this.lblProjectData.Text = "In Project:";
            // 
            // lblHeader
            // 
            this.lblHeader.AutoSize = true;
            this.lblHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeader.Location = new System.Drawing.Point(9, 12);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Size = new System.Drawing.Size(33, 16);
            this.lblHeader.TabIndex = 5;
            this.lblHeader.Text = "test";
            // 
            // btnSequenceNumber
            // 
            this.btnSequenceNumber.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnSequenceNumber.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSequenceNumber.ForeColor = System.Drawing.Color.White;
            this.btnSequenceNumber.Location = new System.Drawing.Point(9, 36);
            this.btnSequenceNumber.Name = "btnSequenceNumber";
            this.btnSequenceNumber.Size = new System.Drawing.Size(113, 23);
            this.btnSequenceNumber.TabIndex = 8;
            this.btnSequenceNumber.Text = "Sequence Number";
            this.btnSequenceNumber.UseVisualStyleBackColor = false;
            this.btnSequenceNumber.Visible = false;
            this.btnSequenceNumber.Click += new System.EventHandler(this.btnSequenceNumber_Click);
            // 
            // panel14
            // 
            this.panel14.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel14.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.panel14.Controls.Add(this.cbNotUsedInAnyProject);
            this.panel14.Controls.Add(this.lblAvailableData);
            this.panel14.Controls.Add(this.lbAvailableData);
            this.panel14.Location = new System.Drawing.Point(380, 3);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(304, 439);
            this.panel14.TabIndex = 1;
            // 
            // cbNotUsedInAnyProject
            // 
            this.cbNotUsedInAnyProject.AutoSize = true;
            this.cbNotUsedInAnyProject.Location = new System.Drawing.Point(11, 36);
            this.cbNotUsedInAnyProject.Name = "cbNotUsedInAnyProject";
            this.cbNotUsedInAnyProject.Size = new System.Drawing.Size(139, 17);
            this.cbNotUsedInAnyProject.TabIndex = 11;
            this.cbNotUsedInAnyProject.Text = "Not Used in Any Project";
            this.cbNotUsedInAnyProject.UseVisualStyleBackColor = true;
            this.cbNotUsedInAnyProject.CheckedChanged += new System.EventHandler(this.cbNotUsedInAnyProject_CheckedChanged);
            // 
            // lblAvailableData
            // 
            this.lblAvailableData.AutoSize = true;
            this.lblAvailableData.Location = new System.Drawing.Point(8, 62);
            this.lblAvailableData.Name = "lblAvailableData";
            this.lblAvailableData.Size = new System.Drawing.Size(53, 13);
            this.lblAvailableData.TabIndex = 2;
            this.lblAvailableData.Text = "Available:";
            // 
            // lbAvailableData
            // 
            this.lbAvailableData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAvailableData.FormattingEnabled = true;
            this.lbAvailableData.Location = new System.Drawing.Point(5, 82);
            this.lbAvailableData.Margin = new System.Windows.Forms.Padding(0);
            this.lbAvailableData.MinimumSize = new System.Drawing.Size(100, 100);
            this.lbAvailableData.Name = "lbAvailableData";
            this.lbAvailableData.Size = new System.Drawing.Size(291, 342);
            this.lbAvailableData.TabIndex = 13;
            this.lbAvailableData.DoubleClick += new System.EventHandler(this.lbAvailableData_DoubleClick);
            this.lbAvailableData.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbAvailableData_MouseDown);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.subMenu);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel3.Location = new System.Drawing.Point(0, 140);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(145, 462);
            this.panel3.TabIndex = 17;
            // 
            // subMenu
            // 
            this.subMenu.BackColor = System.Drawing.Color.White;
            this.subMenu.Dock = System.Windows.Forms.DockStyle.None;
            this.subMenu.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.subMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.oleDbConnections,
            this.SMTPConnections,
            this.parameters,
            this.packages,
            this.environments});
            this.subMenu.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.subMenu.Location = new System.Drawing.Point(0, 0);
            this.subMenu.Name = "subMenu";
            this.subMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.subMenu.Size = new System.Drawing.Size(125, 153);
            this.subMenu.TabIndex = 6;
            this.subMenu.Text = "menuStrip2";
            // 
            // oleDbConnections
            // 
            this.oleDbConnections.Margin = new System.Windows.Forms.Padding(0, 12, 0, 0);
            this.oleDbConnections.Name = "oleDbConnections";
            this.oleDbConnections.Size = new System.Drawing.Size(118, 19);
            this.oleDbConnections.Text = "Data Connections";
            this.oleDbConnections.Click += new System.EventHandler(this.oleDbConnections_Click);
            this.oleDbConnections.MouseDown += new System.Windows.Forms.MouseEventHandler(this.oleDbConnections_MouseDown);
            // 
            // SMTPConnections
            // 
            this.SMTPConnections.Margin = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.SMTPConnections.Name = "SMTPConnections";
            this.SMTPConnections.Size = new System.Drawing.Size(118, 19);
            this.SMTPConnections.Text = "SMTP Connections";
            this.SMTPConnections.Click += new System.EventHandler(this.SMTPConnections_Click);
            this.SMTPConnections.MouseDown += new System.Windows.Forms.MouseEventHandler(this.SMTPConnections_MouseDown);
            // 
            // parameters
            // 
            this.parameters.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.parameters.Name = "parameters";
            this.parameters.Size = new System.Drawing.Size(118, 19);
            this.parameters.Text = "Parameters";
            this.parameters.Click += new System.EventHandler(this.parameters_Click);
            this.parameters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.parameters_MouseDown);
            // 
            // packages
            // 
            this.packages.Margin = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.packages.Name = "packages";
            this.packages.Size = new System.Drawing.Size(118, 19);
            this.packages.Text = "Packages";
            this.packages.Click += new System.EventHandler(this.packages_Click);
            this.packages.MouseDown += new System.Windows.Forms.MouseEventHandler(this.packages_MouseDown);
            // 
            // environments
            // 
            this.environments.Name = "environments";
            this.environments.Size = new System.Drawing.Size(118, 19);
            this.environments.Text = "Environments";
            this.environments.Click += new System.EventHandler(this.environments_Click);
            this.environments.MouseDown += new System.Windows.Forms.MouseEventHandler(this.environments_MouseDown);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.gbRun);
            this.panel5.Controls.Add(this.gbProgress);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(832, 140);
            this.panel5.TabIndex = 16;
            // 
            // gbRun
            // 
            this.gbRun.Controls.Add(this.btnRunSnap);
            this.gbRun.Controls.Add(this.btnRuntimeCommand);
            this.gbRun.Controls.Add(this.btnRun);
            this.gbRun.Controls.Add(this.cbEnvironments);
            this.gbRun.Controls.Add(this.cbTemplateGroup);
            this.gbRun.Controls.Add(this.cbProjects);
            this.gbRun.Controls.Add(this.lblProject);
            this.gbRun.Controls.Add(this.lblEnvironmet);
            this.gbRun.Controls.Add(this.lblTemplateGroup);
            this.gbRun.Location = new System.Drawing.Point(15, 4);
            this.gbRun.Margin = new System.Windows.Forms.Padding(2);
            this.gbRun.Name = "gbRun";
            this.gbRun.Padding = new System.Windows.Forms.Padding(2);
            this.gbRun.Size = new System.Drawing.Size(414, 134);
            this.gbRun.TabIndex = 1;
            this.gbRun.TabStop = false;
            this.gbRun.Text = "Run";
            // 
            // btnRunSnap
            // 
            this.btnRunSnap.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRunSnap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRunSnap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRunSnap.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRunSnap.Location = new System.Drawing.Point(106, 102);
            this.btnRunSnap.Margin = new System.Windows.Forms.Padding(2);
            this.btnRunSnap.Name = "btnRunSnap";
            this.btnRunSnap.Size = new System.Drawing.Size(114, 24);
            this.btnRunSnap.TabIndex = 6;
            this.btnRunSnap.Text = "Schedule";
            this.btnRunSnap.UseVisualStyleBackColor = false;
            this.btnRunSnap.Click += new System.EventHandler(this.btnRunSnap_Click);
            // 
            // btnRuntimeCommand
            // 
            this.btnRuntimeCommand.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRuntimeCommand.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnRuntimeCommand.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRuntimeCommand.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnRuntimeCommand.Location = new System.Drawing.Point(224, 102);
            this.btnRuntimeCommand.Margin = new System.Windows.Forms.Padding(2);
            this.btnRuntimeCommand.Name = "btnRuntimeCommand";
            this.btnRuntimeCommand.Size = new System.Drawing.Size(114, 24);
            this.btnRuntimeCommand.TabIndex = 4;
            this.btnRuntimeCommand.Text = "Runtime Command";
            this.btnRuntimeCommand.UseVisualStyleBackColor = false;
            this.btnRuntimeCommand.Click += new System.EventHandler(this.btnRuntimeCommand_Click);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRun.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(24)))), ((int)(((byte)(175)))), ((int)(((byte)(57)))));
            this.btnRun.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRun.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnRun.Location = new System.Drawing.Point(342, 102);
            this.btnRun.Margin = new System.Windows.Forms.Padding(2);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(68, 24);
            this.btnRun.TabIndex = 5;
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // cbEnvironments
            // 
            this.cbEnvironments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbEnvironments.BackColor = System.Drawing.SystemColors.Menu;
            this.cbEnvironments.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEnvironments.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbEnvironments.FormattingEnabled = true;
            this.cbEnvironments.Location = new System.Drawing.Point(97, 45);
            this.cbEnvironments.Margin = new System.Windows.Forms.Padding(2);
            this.cbEnvironments.MaximumSize = new System.Drawing.Size(388, 0);
            this.cbEnvironments.MinimumSize = new System.Drawing.Size(188, 0);
            this.cbEnvironments.Name = "cbEnvironments";
            this.cbEnvironments.Size = new System.Drawing.Size(313, 21);
            this.cbEnvironments.TabIndex = 3;
            this.cbEnvironments.SelectedIndexChanged += new System.EventHandler(this.CbEnvironments_SelectedIndexChanged);
            // 
            // cbTemplateGroup
            // 
            this.cbTemplateGroup.AllowDrop = true;
            this.cbTemplateGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbTemplateGroup.BackColor = System.Drawing.SystemColors.Menu;
            this.cbTemplateGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbTemplateGroup.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbTemplateGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.cbTemplateGroup.FormattingEnabled = true;
            this.cbTemplateGroup.IntegralHeight = false;
            this.cbTemplateGroup.Items.AddRange(new object[] {
            "Framework Logging",
            "Framework Logging with Alert Emails",
            "Framework Logging with Alerts and Informational Emails"});
            this.cbTemplateGroup.Location = new System.Drawing.Point(97, 73);
            this.cbTemplateGroup.Margin = new System.Windows.Forms.Padding(2);
            this.cbTemplateGroup.MaximumSize = new System.Drawing.Size(388, 0);
            this.cbTemplateGroup.MinimumSize = new System.Drawing.Size(188, 0);
            this.cbTemplateGroup.Name = "cbTemplateGroup";
            this.cbTemplateGroup.Size = new System.Drawing.Size(313, 21);
            this.cbTemplateGroup.TabIndex = 2;
            this.cbTemplateGroup.SelectionChangeCommitted += new System.EventHandler(this.cbTemplateGroup_SelectionChangeCommitted);
            // 
            // cbProjects
            // 
            this.cbProjects.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbProjects.BackColor = System.Drawing.SystemColors.Menu;
            this.cbProjects.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbProjects.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cbProjects.FormattingEnabled = true;
            this.cbProjects.IntegralHeight = false;
            this.cbProjects.Location = new System.Drawing.Point(97, 17);
            this.cbProjects.Margin = new System.Windows.Forms.Padding(2);
            this.cbProjects.MaxDropDownItems = 28;
            this.cbProjects.MaximumSize = new System.Drawing.Size(388, 0);
            this.cbProjects.MinimumSize = new System.Drawing.Size(188, 0);
            this.cbProjects.Name = "cbProjects";
            this.cbProjects.Size = new System.Drawing.Size(313, 21);
            this.cbProjects.TabIndex = 1;
            this.cbProjects.SelectionChangeCommitted += new System.EventHandler(this.cbProjects_SelectionChangeCommitted);
            // 
            // lblProject
            // 
            this.lblProject.AutoSize = true;
            this.lblProject.Location = new System.Drawing.Point(7, 20);
            this.lblProject.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblProject.Name = "lblProject";
            this.lblProject.Size = new System.Drawing.Size(43, 13);
            this.lblProject.TabIndex = 1;
            this.lblProject.Text = "Project:";
            // 
            // lblEnvironmet
            // 
            this.lblEnvironmet.AutoSize = true;
            this.lblEnvironmet.Location = new System.Drawing.Point(7, 48);
            this.lblEnvironmet.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblEnvironmet.Name = "lblEnvironmet";
            this.lblEnvironmet.Size = new System.Drawing.Size(69, 13);
            this.lblEnvironmet.TabIndex = 3;
            this.lblEnvironmet.Text = "Environment:";
            // 
            // lblTemplateGroup
            // 
            this.lblTemplateGroup.AutoSize = true;
            this.lblTemplateGroup.Location = new System.Drawing.Point(7, 76);
            this.lblTemplateGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblTemplateGroup.Name = "lblTemplateGroup";
            this.lblTemplateGroup.Size = new System.Drawing.Size(86, 13);
            this.lblTemplateGroup.TabIndex = 2;
            this.lblTemplateGroup.Text = "Template Group:";
            // 
            // gbProgress
            // 
            this.gbProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbProgress.Controls.Add(this.txtProgress);
            this.gbProgress.Location = new System.Drawing.Point(434, 4);
            this.gbProgress.Margin = new System.Windows.Forms.Padding(2);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Padding = new System.Windows.Forms.Padding(2);
            this.gbProgress.Size = new System.Drawing.Size(387, 134);
            this.gbProgress.TabIndex = 8;
            this.gbProgress.TabStop = false;
            this.gbProgress.Text = "Progress";
            // 
            // txtProgress
            // 
            this.txtProgress.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtProgress.Location = new System.Drawing.Point(16, 18);
            this.txtProgress.Name = "txtProgress";
            this.txtProgress.Size = new System.Drawing.Size(366, 111);
            this.txtProgress.TabIndex = 0;
            this.txtProgress.Text = "";
            // 
            // btnDeploy
            // 
            this.btnDeploy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeploy.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDeploy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnDeploy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDeploy.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnDeploy.Location = new System.Drawing.Point(753, 2);
            this.btnDeploy.Margin = new System.Windows.Forms.Padding(2);
            this.btnDeploy.Name = "btnDeploy";
            this.btnDeploy.Size = new System.Drawing.Size(68, 23);
            this.btnDeploy.TabIndex = 15;
            this.btnDeploy.Text = "Schedule";
            this.btnDeploy.UseVisualStyleBackColor = false;
            this.btnDeploy.Visible = false;
            this.btnDeploy.Click += new System.EventHandler(this.btnDeploy_Click);
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtConnectionString.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.txtConnectionString.Location = new System.Drawing.Point(94, 2);
            this.txtConnectionString.Margin = new System.Windows.Forms.Padding(2);
            this.txtConnectionString.Multiline = true;
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.ReadOnly = true;
            this.txtConnectionString.Size = new System.Drawing.Size(601, 21);
            this.txtConnectionString.TabIndex = 12;
            this.txtConnectionString.TabStop = false;
            // 
            // lblConnected
            // 
            this.lblConnected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblConnected.AutoSize = true;
            this.lblConnected.Location = new System.Drawing.Point(12, 9);
            this.lblConnected.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.lblConnected.Name = "lblConnected";
            this.lblConnected.Size = new System.Drawing.Size(74, 13);
            this.lblConnected.TabIndex = 11;
            this.lblConnected.Text = "Connected to:";
            // 
            // btnChangeConn
            // 
            this.btnChangeConn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnChangeConn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChangeConn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(19)))), ((int)(((byte)(132)))), ((int)(((byte)(214)))));
            this.btnChangeConn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChangeConn.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.btnChangeConn.Location = new System.Drawing.Point(699, 2);
            this.btnChangeConn.Margin = new System.Windows.Forms.Padding(2);
            this.btnChangeConn.Name = "btnChangeConn";
            this.btnChangeConn.Size = new System.Drawing.Size(128, 23);
            this.btnChangeConn.TabIndex = 14;
            this.btnChangeConn.Text = "Change Connection";
            this.btnChangeConn.UseVisualStyleBackColor = false;
            this.btnChangeConn.Click += new System.EventHandler(this.btnChangeConn_Click);
            // 
            // cmsConfigureProjectPackage
            // 
            this.cmsConfigureProjectPackage.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsConfigureProjectPackage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDependenciesToolStripMenuItem1,
            this.runToolStripMenuItem,
            this.addToolStripMenuItem,
            this.editToolStripMenuItem,
            this.deleteToolStripMenuItem5});
            this.cmsConfigureProjectPackage.Name = "cmsConfigurePackage";
            this.cmsConfigureProjectPackage.Size = new System.Drawing.Size(181, 114);
            // 
            // showDependenciesToolStripMenuItem1
            // 
            this.showDependenciesToolStripMenuItem1.Name = "showDependenciesToolStripMenuItem1";
            this.showDependenciesToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.showDependenciesToolStripMenuItem1.Text = "Show Dependencies";
            this.showDependenciesToolStripMenuItem1.Click += new System.EventHandler(this.showDependenciesToolStripPackages_Click);
            // 
            // runToolStripMenuItem
            // 
            this.runToolStripMenuItem.Name = "runToolStripMenuItem";
            this.runToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.runToolStripMenuItem.Text = "Run";
            this.runToolStripMenuItem.Click += new System.EventHandler(this.runToolStripMenuItem_Click);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.addToolStripMenuItem.Text = "Add";
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.editToolStripMenuItem.Text = "Edit";
            this.editToolStripMenuItem.Click += new System.EventHandler(this.editToolStripMenuItem_Click);
            // 
            // deleteToolStripMenuItem5
            // 
            this.deleteToolStripMenuItem5.Name = "deleteToolStripMenuItem5";
            this.deleteToolStripMenuItem5.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem5.Text = "Delete";
            this.deleteToolStripMenuItem5.Click += new System.EventHandler(this.deleteToolStripMenuItem5_Click);
            // 
            // cmsConfigureAvailablePackage
            // 
            this.cmsConfigureAvailablePackage.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsConfigureAvailablePackage.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDependenciesToolStripMenuItem2,
            this.addToolStripMenuItem1,
            this.editToolStripMenuItem1,
            this.editToolStripMenuItem2,
            this.deleteToolStripMenuItem6});
            this.cmsConfigureAvailablePackage.Name = "cmsConfigureAvailablePackage";
            this.cmsConfigureAvailablePackage.Size = new System.Drawing.Size(181, 114);
            // 
            // showDependenciesToolStripMenuItem2
            // 
            this.showDependenciesToolStripMenuItem2.Name = "showDependenciesToolStripMenuItem2";
            this.showDependenciesToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.showDependenciesToolStripMenuItem2.Text = "Show Dependencies";
            this.showDependenciesToolStripMenuItem2.Click += new System.EventHandler(this.showDependenciesToolStripAvailablePackages_Click);
            // 
            // addToolStripMenuItem1
            // 
            this.addToolStripMenuItem1.Name = "addToolStripMenuItem1";
            this.addToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.addToolStripMenuItem1.Text = "Run";
            this.addToolStripMenuItem1.Click += new System.EventHandler(this.addToolStripMenuItem1_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            this.editToolStripMenuItem1.Text = "Add";
            this.editToolStripMenuItem1.Click += new System.EventHandler(this.editToolStripMenuItem1_Click);
            // 
            // editToolStripMenuItem2
            // 
            this.editToolStripMenuItem2.Name = "editToolStripMenuItem2";
            this.editToolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            this.editToolStripMenuItem2.Text = "Edit";
            this.editToolStripMenuItem2.Click += new System.EventHandler(this.editToolStripMenuItem2_Click);
            // 
            // deleteToolStripMenuItem6
            // 
            this.deleteToolStripMenuItem6.Name = "deleteToolStripMenuItem6";
            this.deleteToolStripMenuItem6.Size = new System.Drawing.Size(180, 22);
            this.deleteToolStripMenuItem6.Text = "Delete";
            this.deleteToolStripMenuItem6.Click += new System.EventHandler(this.deleteToolStripMenuItem6_Click);
            // 
            // cmsShowDependencies
            // 
            this.cmsShowDependencies.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.cmsShowDependencies.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showDependenciesToolStripMenuItem});
            this.cmsShowDependencies.Name = "cmsShowDependencies";
            this.cmsShowDependencies.Size = new System.Drawing.Size(181, 26);
            // 
            // showDependenciesToolStripMenuItem
            // 
            this.showDependenciesToolStripMenuItem.Name = "showDependenciesToolStripMenuItem";
            this.showDependenciesToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.showDependenciesToolStripMenuItem.Text = "Show Dependencies";
            this.showDependenciesToolStripMenuItem.Click += new System.EventHandler(this.showDependenciesToolStripConnParamsEnv_Click);
            // 
            // panel4
            // 
            this.panel4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel4.Controls.Add(this.txtConnectionString);
            this.panel4.Controls.Add(this.btnChangeConn);
            this.panel4.Controls.Add(this.btnDeploy);
            this.panel4.Controls.Add(this.lblConnected);
            this.panel4.Location = new System.Drawing.Point(0, 613);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panel4.Size = new System.Drawing.Size(832, 27);
            this.panel4.TabIndex = 16;
            // 
            // connectionModelBindingSource
            // 
            this.connectionModelBindingSource.DataSource = typeof(ConnectionModel);
            // 
            // frmMainBindingSource
            // 
            this.frmMainBindingSource.DataSource = typeof(ELTSnapDeveloper.frmMain);
            // 
            // frmMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.ClientSize = new System.Drawing.Size(832, 641);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(630, 650);
            this.Name = "frmMain";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ELTSnap";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnMoveLeft)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.subMenu.ResumeLayout(false);
            this.subMenu.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.gbRun.ResumeLayout(false);
            this.gbRun.PerformLayout();
            this.gbProgress.ResumeLayout(false);
            this.cmsConfigureProjectPackage.ResumeLayout(false);
            this.cmsConfigureAvailablePackage.ResumeLayout(false);
            this.cmsShowDependencies.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.connectionModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.frmMainBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem projectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem parameterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem packageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem environmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metadataToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemShowPreview;
        private System.Windows.Forms.ToolStripMenuItem meniItemAddNewProject;
        private System.Windows.Forms.ToolStripMenuItem meniItemPreviewOleDB;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem meniItemAddOledbConnection;
        private System.Windows.Forms.ToolStripMenuItem SMTPConnectionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddSmtp;
        private System.Windows.Forms.ToolStripMenuItem menuItemParameter;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddParameter;
        private System.Windows.Forms.ToolStripMenuItem packageConfigDataFlowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeSQLPackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem executeProcessPackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addForeachExecuteSQLPackageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemEnvironment;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddEnvironment;
        private System.Windows.Forms.ToolStripMenuItem menuItemEnvironmentParameter;
        private System.Windows.Forms.ToolStripMenuItem menuItemAddEnvironmentParameter;
        private System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem technicalSupportToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbRun;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.Button btnDeploy;
        private System.Windows.Forms.ComboBox cbEnvironments;
        private System.Windows.Forms.ComboBox cbTemplateGroup;
        private System.Windows.Forms.ComboBox cbProjects;
        private System.Windows.Forms.Label lblProject;
        private System.Windows.Forms.Label lblEnvironmet;
        private System.Windows.Forms.Label lblTemplateGroup;
        private System.Windows.Forms.TextBox txtConnectionString;
        private System.Windows.Forms.Label lblConnected;
        private System.Windows.Forms.Button btnChangeConn;
        private System.Windows.Forms.MenuStrip subMenu;
        private System.Windows.Forms.ToolStripMenuItem oleDbConnections;
        private System.Windows.Forms.ToolStripMenuItem SMTPConnections;
        private System.Windows.Forms.ToolStripMenuItem parameters;
        private System.Windows.Forms.ToolStripMenuItem packages;
        private System.Windows.Forms.ToolStripMenuItem environments;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem previewToolStripMenuItem7;
        private System.Windows.Forms.ListBox lbProjectData;
        private System.Windows.Forms.Button btnConfigure;
        private System.Windows.Forms.Label lblProjectData;
        private System.Windows.Forms.Button btnSequenceNumber;
        private System.Windows.Forms.BindingSource connectionModelBindingSource;
        private System.Windows.Forms.BindingSource frmMainBindingSource;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Button btnEnvironemntParams;
        private System.Windows.Forms.ContextMenuStrip cmsConfigureProjectPackage;
        private System.Windows.Forms.ToolStripMenuItem runToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem5;
        private System.Windows.Forms.ContextMenuStrip cmsConfigureAvailablePackage;
        private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem6;
        private System.Windows.Forms.Button btnRuntimeCommand;
        private System.Windows.Forms.ToolStripMenuItem registerProductToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.GroupBox gbProgress;
        private System.Windows.Forms.RichTextBox txtProgress;
        private System.Windows.Forms.ContextMenuStrip cmsShowDependencies;
        private System.Windows.Forms.ToolStripMenuItem showDependenciesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showDependenciesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem showDependenciesToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem projectDependenciesToolStripMenuItem;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.PictureBox btnMoveRight;
        private System.Windows.Forms.CheckBox cbNotUsedInAnyProject;
        private System.Windows.Forms.Label lblAvailableData;
        private System.Windows.Forms.ListBox lbAvailableData;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.PictureBox btnMoveLeft;
        private System.Windows.Forms.Button btnRunSnap;
    }
}
