using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmPackageExecuteProcess
    {
        private System.ComponentModel.IContainer components = null;
        private TextBox txtPackageQualifier, txtPackageName, txtExecutable, txtArguments, txtWorkingDirectory, txtQueryConfiguration, txtSourceQuery, txtPackageSourceControl;
        private TextBox txtVariableName, txtVariableValue, txtVariableReference;
        private CheckBox chbPlaceValuesInEltData, chbEvaluateAsExpression;
        private ListBox lbVariables;
        private Button btnDimTableMerge, btnSaveVariable, btnEvaluateExp, btnRuntimeCommand, btnRun, btnClone, btnDelete, btnSave, btnCancel;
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

        private void AddLabel(string text, int left, int top)
        {
            Controls.Add(new Label { AutoSize = true, Location = new Point(left, top + 3), Text = text });
        }

        private TextBox AddTextBox(string name, int left, int top, int width, bool readOnly = false)
        {
            var box = new TextBox { Location = new Point(left, top), Name = name, ReadOnly = readOnly, Size = new Size(width, 20), TabStop = !readOnly };
            Controls.Add(box);
            return box;
        }

        private Button AddButton(string name, string text, int left, int top, int width, System.EventHandler click)
        {
            var button = new Button
            {
                BackColor = Color.FromArgb(19, 132, 214),
                FlatStyle = FlatStyle.Flat,
                ForeColor = SystemColors.ControlLightLight,
                Location = new Point(left, top),
                Name = name,
                Size = new Size(width, 23),
                Text = text,
                UseVisualStyleBackColor = false,
            };
            button.Click += click;
            Controls.Add(button);
            return button;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Controls.Add(new Label { AutoSize = true, Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold), Location = new Point(8, 9), Text = "Execute Process Package" });
            AddLabel("Package Qualifier", 8, 40);
            this.txtPackageQualifier = AddTextBox("txtPackageQualifier", 160, 40, 520);
            this.txtPackageQualifier.KeyUp += new KeyEventHandler(this.ValidateInput);
            AddLabel("Package Name", 8, 66);
            this.txtPackageName = AddTextBox("txtPackageName", 160, 66, 520, true);
            AddLabel("Executable", 8, 92);
            this.txtExecutable = AddTextBox("txtExecutable", 160, 92, 520);
            this.txtExecutable.KeyUp += new KeyEventHandler(this.ValidateInput);
            AddLabel("Arguments", 8, 118);
            this.txtArguments = AddTextBox("txtArguments", 160, 118, 520);
            AddLabel("Working Directory", 8, 144);
            this.txtWorkingDirectory = AddTextBox("txtWorkingDirectory", 160, 144, 520);
            AddLabel("Place Values in ELT Data", 8, 170);
            this.chbPlaceValuesInEltData = new CheckBox { Location = new Point(160, 170), Name = "chbPlaceValuesInEltData", Size = new Size(20, 20) };
            Controls.Add(this.chbPlaceValuesInEltData);
            AddLabel("Query Configuration", 8, 196);
            this.txtQueryConfiguration = AddTextBox("txtQueryConfiguration", 160, 196, 360, true);
            this.btnDimTableMerge = AddButton("btnDimTableMerge", "Dim Table Merge", 526, 194, 154, this.btnDimTableMerge_Click);
            AddLabel("Source Query", 8, 222);
            this.txtSourceQuery = AddTextBox("txtSourceQuery", 160, 222, 520);
            this.txtSourceQuery.Multiline = true;
            this.txtSourceQuery.ScrollBars = ScrollBars.Vertical;
            this.txtSourceQuery.Size = new Size(520, 90);
            AddLabel("Package Source Control", 8, 318);
            this.txtPackageSourceControl = AddTextBox("txtPackageSourceControl", 160, 318, 520, true);

            AddLabel("Process Variables", 8, 350);
            this.lbVariables = new ListBox { Location = new Point(11, 370), Name = "lbVariables", Size = new Size(140, 108) };
            this.lbVariables.SelectedIndexChanged += new System.EventHandler(this.lbVariables_SelectedIndexChanged);
            Controls.Add(this.lbVariables);
            AddLabel("Name", 160, 370);
            this.txtVariableName = AddTextBox("txtVariableName", 260, 370, 420);
            AddLabel("Value", 160, 396);
            this.txtVariableValue = AddTextBox("txtVariableValue", 260, 396, 420);
            AddLabel("Reference", 160, 422);
            this.txtVariableReference = AddTextBox("txtVariableReference", 260, 422, 420, true);
            AddLabel("Evaluate as Expression", 160, 448);
            this.chbEvaluateAsExpression = new CheckBox { Location = new Point(300, 448), Name = "chbEvaluateAsExpression", Size = new Size(20, 20) };
            Controls.Add(this.chbEvaluateAsExpression);
            this.btnSaveVariable = AddButton("btnSaveVariable", "Save Variable", 580, 446, 100, this.btnSaveVariable_Click);

            this.btnEvaluateExp = AddButton("btnEvaluateExp", "Evaluate Expression", 11, 492, 120, this.btnEvaluateExp_Click);
            this.btnRuntimeCommand = AddButton("btnRuntimeCommand", "Runtime Command", 137, 492, 115, this.btnRuntimeCommand_Click);
            this.btnRuntimeCommand.Visible = false;
            this.btnRun = AddButton("btnRun", "Run", 258, 492, 69, this.btnRun_Click);
            this.btnClone = AddButton("btnClone", "Clone", 333, 492, 69, this.btnClone_Click);
            this.btnClone.Visible = false;
            this.btnDelete = AddButton("btnDelete", "Delete", 408, 492, 69, this.btnDelete_Click);
            this.btnDelete.DialogResult = DialogResult.OK;
            this.btnDelete.Visible = false;
            this.btnSave = AddButton("btnSave", "Save", 536, 492, 69, this.btnSave_Click);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnCancel = AddButton("btnCancel", "Close", 611, 492, 69, this.btnCancel_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;

            this.toolStripStatusLabel = new ToolStripStatusLabel { ForeColor = Color.Red, Name = "toolStripStatusLabel" };
            this.statusStrip1 = new StatusStrip { Name = "statusStrip1", SizingGrip = false };
            this.statusStrip1.Items.Add(this.toolStripStatusLabel);
            Controls.Add(this.statusStrip1);
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(692, 548);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPackageExecuteProcess";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Execute Process Package";
            this.FormClosing += new FormClosingEventHandler(this.frmPackageExecuteProcess_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
