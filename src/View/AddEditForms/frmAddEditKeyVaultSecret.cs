/*
 * Adds a secret to an Azure key vault through a small dialog. The constructor starts a background
 * worker that logs in and collects vault names off the UI thread. When the worker finishes, its
 * completion handler runs on the UI thread and either fills the vault combo box or reports the
 * failure in the status strip. Edits to the vault, name and value fields pass through
 * ValidateInput, which checks them with the shared ValidationController and enables Save only when
 * every tracked control is valid. Save sends all four fields, including the unchecked content
 * type, to KeyVaultController.AddSecret.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ELTSnapDeveloper.Controller;

namespace ELTSnapDeveloper.View.AddEditForms
{
    public class frmAddEditKeyVaultSecret : Form
    {
        private ValidationController _validation;
        /// <summary>
        /// Written by GetKeyVaults on the worker thread and read only in the completion handler,
        /// after DoWork has returned.
        /// </summary>
        private readonly List<string> _keyVaults = new List<string>();
        private KeyVaultController _keyVault;
        private bool _successfullyConnectedToAzure;

        private IContainer components;
        private BackgroundWorker backgroundWorker1;
        private Label labelKeyVaultName;
        private ComboBox cbKeyVaultName;
        private ToolStripStatusLabel toolStripStatusLabel;
        private StatusStrip statusStrip1;
        private Button btnCancel;
        private Button btnSave;
        private Label labelParameterReference;
        private Label labelParameterValue;
        private Label lblTitle;
        private TextBox txtName;
        private TextBox txtValue;
        private TextBox txtType;
        private Label label1;

        public frmAddEditKeyVaultSecret()
        {
            InitializeComponent();
            // The count of 3 matches the tracked indices used below: 0 is the vault combo, 1 is
            // the secret name and 2 is the secret value.
            _validation = new ValidationController(3, toolStripStatusLabel);
            _keyVault = new KeyVaultController();
            // Save stays disabled until ValidateInput finds no invalid control.
            btnSave.Enabled = false;

            toolStripStatusLabel.Text = @"Searching for key vaults...";

            if (!backgroundWorker1.IsBusy)
            {
                Application.EnableVisualStyles();
                backgroundWorker1.RunWorkerAsync();
            }
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Only a true result gives feedback here; a false result shows no message from this
            // form.
            if (_keyVault.AddSecret(cbKeyVaultName.Text, txtName.Text, txtValue.Text, txtType.Text))
                MessageBox.Show(@"Secret successfully saved!", @"Message", MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            GetKeyVaults();
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (_successfullyConnectedToAzure)
            {
                toolStripStatusLabel.Text = @"Key vaults successfully found!";

                // Clearing first means the list holds exactly the names GetKeyVaults collected.
                cbKeyVaultName.Items.Clear();
                foreach (var keyVault in _keyVaults)
                {
                    cbKeyVaultName.Items.Add(keyVault);
                }
            }
            else
            {
                toolStripStatusLabel.Text = @"Connection to Azure could not be established.";
            }
        }

        /// <summary>
        /// Runs on the worker thread, so it touches no controls and leaves its results in fields
        /// for the completion handler.
        /// </summary>
        private void GetKeyVaults()
        {
            var isLoggedIn = _keyVault.Login(false);

            if (!isLoggedIn)
            {
                _successfullyConnectedToAzure = false;
                return;
            }

            var azureKeyVaults = _keyVault.GetAllKeyVaults();

            foreach (var azureKeyVault in azureKeyVaults)
            {
                _keyVaults.Add(azureKeyVault);
            }

            _successfullyConnectedToAzure = true;
        }


        /// <summary>
        /// Walks the three controls in a ring, starting at controlNumber, for at most three steps.
        /// A control not yet touched (FirstKey false) or one that passes is skipped, and the walk
        /// stops at the first touched control that fails. For example, starting at 1 with a valid
        /// name and an untouched value, the walk moves to 2 and then wraps to 0 to check the vault
        /// combo.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            for (var i = 0; i < 3; i++)
            {
                if (controlNumber == 0)
                {
                    if (!_validation.FirstKey[0] ||
                        _validation.TextChanged(cbKeyVaultName, 0, "Please select a key vault name."))
                    {
                        controlNumber += 1;
                        continue;
                    }

                    break;
                }

                if (controlNumber == 1)
                {
                    if (!_validation.FirstKey[1] || _validation.KeyUp(txtName, 1))
                    {
                        controlNumber += 1;
                        continue;
                    }

                    break;
                }

                if (controlNumber != 2) continue;
                if (!_validation.FirstKey[2] || _validation.KeyUp(txtValue, 2))
                {
                    controlNumber = 0;
                    continue;
                }

                break;
            }

            // Save is enabled only when the controller lists no control as invalid.
            if (!_validation.ValidControl.Contains(false))
            {
                btnSave.Enabled = true;
                return;
            }

            btnSave.Enabled = false;
        }

        private void CbKeyVaultName_TextChanged(object sender, EventArgs e)
        {
            _validation.TextChanged(cbKeyVaultName, 0, "Please select a key vault name.");
            ValidateInput(0);
        }

        private void CbKeyVaultName_DropDown(object sender, EventArgs e)
        {
            cbKeyVaultName.BackColor = Color.White;
        }

        private void CbKeyVaultName_DropDownClosed(object sender, EventArgs e)
        {
            // Closing the list re-validates only after FirstKey[0] has been set.
            if (_validation.FirstKey[0])
                ValidateInput(0);
        }

        private void TxtName_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks the name as touched so that ValidateInput checks it from now on.
            _validation.FirstKey[1] = true;
            ValidateInput(1);
        }

        private void TxtValue_KeyUp(object sender, KeyEventArgs e)
        {
            _validation.FirstKey[2] = true;
            ValidateInput(2);
        }

        private void CbKeyVaultName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key press as handled blocks typing, so the vault name can come only
            // from the list.
            e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Save and Close both carry a DialogResult, so either button also closes the dialog when
        /// it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            this.backgroundWorker1 = new BackgroundWorker();
            this.labelKeyVaultName = new Label();
            this.cbKeyVaultName = new ComboBox();
            this.toolStripStatusLabel = new ToolStripStatusLabel();
            this.statusStrip1 = new StatusStrip();
            this.btnCancel = new Button();
            this.btnSave = new Button();
            this.labelParameterReference = new Label();
            this.labelParameterValue = new Label();
            this.lblTitle = new Label();
            this.txtName = new TextBox();
            this.txtValue = new TextBox();
            this.txtType = new TextBox();
            this.label1 = new Label();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // labelKeyVaultName
            // 
            this.labelKeyVaultName.AutoSize = true;
            this.labelKeyVaultName.Location = new Point(17, 46);
            this.labelKeyVaultName.Name = "labelKeyVaultName";
            this.labelKeyVaultName.Size = new Size(83, 13);
            this.labelKeyVaultName.TabIndex = 42;
            this.labelKeyVaultName.Text = "Key Vault Name";
            // 
            // cbKeyVaultName
            // 
            this.cbKeyVaultName.FlatStyle = FlatStyle.System;
            this.cbKeyVaultName.FormattingEnabled = true;
            this.cbKeyVaultName.Location = new Point(142, 43);
            this.cbKeyVaultName.Margin = new Padding(2, 2, 2, 2);
            this.cbKeyVaultName.Name = "cbKeyVaultName";
            this.cbKeyVaultName.Size = new Size(194, 21);
            this.cbKeyVaultName.TabIndex = 40;
            this.cbKeyVaultName.DropDown += new EventHandler(this.CbKeyVaultName_DropDown);
            this.cbKeyVaultName.DropDownClosed += new EventHandler(this.CbKeyVaultName_DropDownClosed);
            this.cbKeyVaultName.TextChanged += new EventHandler(this.CbKeyVaultName_TextChanged);
            this.cbKeyVaultName.KeyPress += new KeyPressEventHandler(this.CbKeyVaultName_KeyPress);
            // 
            // toolStripStatusLabel
            // 
            this.toolStripStatusLabel.ForeColor = Color.Red;
            this.toolStripStatusLabel.Name = "toolStripStatusLabel";
            this.toolStripStatusLabel.Size = new Size(0, 17);
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new Size(20, 20);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel });
            this.statusStrip1.Location = new Point(0, 199);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Padding = new Padding(1, 0, 10, 0);
            this.statusStrip1.Size = new Size(356, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 38;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(261, 160);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 33;
            this.btnCancel.Text = "Close";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new EventHandler(this.BtnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
            this.btnSave.DialogResult = DialogResult.OK;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.ForeColor = SystemColors.ControlLightLight;
            this.btnSave.Location = new Point(178, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.BtnSave_Click);
            // 
            // labelParameterReference
            // 
            this.labelParameterReference.AutoSize = true;
            this.labelParameterReference.Location = new Point(18, 99);
            this.labelParameterReference.Name = "labelParameterReference";
            this.labelParameterReference.Size = new Size(68, 13);
            this.labelParameterReference.TabIndex = 37;
            this.labelParameterReference.Text = "Secret Value";
            // 
            // labelParameterValue
            // 
            this.labelParameterValue.AutoSize = true;
            this.labelParameterValue.Location = new Point(17, 73);
            this.labelParameterValue.Name = "labelParameterValue";
            this.labelParameterValue.Size = new Size(69, 13);
            this.labelParameterValue.TabIndex = 36;
            this.labelParameterValue.Text = "Secret Name";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(10, 7);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(180, 20);
            this.lblTitle.TabIndex = 34;
            this.lblTitle.Text = "Add Key Vault Secret";
            // 
            // txtName
            // 
            this.txtName.Location = new Point(142, 73);
            this.txtName.Name = "txtName";
            this.txtName.Size = new Size(194, 20);
            this.txtName.TabIndex = 28;
            this.txtName.KeyUp += new KeyEventHandler(this.TxtName_KeyUp);
            // 
            // txtValue
            // 
            this.txtValue.Location = new Point(142, 99);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new Size(194, 20);
            this.txtValue.TabIndex = 38;
            this.txtValue.KeyUp += new KeyEventHandler(this.TxtValue_KeyUp);
            // 
            // txtType
            // 
            this.txtType.Location = new Point(142, 128);
            this.txtType.Name = "txtType";
            this.txtType.Size = new Size(194, 20);
            this.txtType.TabIndex = 39;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(17, 128);
            this.label1.Name = "label1";
            this.label1.Size = new Size(71, 13);
            this.label1.TabIndex = 40;
            this.label1.Text = "Content Type";
            // 
            // frmAddEditKeyVaultSecret
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(356, 221);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtType);
            this.Controls.Add(this.labelKeyVaultName);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.cbKeyVaultName);
            this.Controls.Add(this.labelParameterValue);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.labelParameterReference);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblTitle);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Margin = new Padding(2, 2, 2, 2);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(372, 260);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(372, 260);
            this.Name = "frmAddEditKeyVaultSecret";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Azure Key Vault Secret";
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
