using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Registers the product with a subscription key and tells whether the key is valid.
    /// </summary>
    public class frmRegister : Form
    {
        protected TextBox txtKey;
        protected Label lblMessage;
        protected Button btnRegister;
        private Button btnCancel;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel;
        private Controller.ValidationController _validation;

        public frmRegister()
        {
            InitializeComponent();
            _validation = new Controller.ValidationController(1, toolStripStatusLabel);
        }

        /// <summary>Registers the key typed; true when it is a valid one.</summary>
        protected bool Register()
        {
            // Surrounding spaces, such as from pasting, are not sent as part of the key.
            bool valid = new CheckLicenceController().RegisterProduct(txtKey.Text.Trim());
            MessageBox.Show(valid ? "The product is registered." : "The subscription key is not valid.", "Message", MessageBoxButtons.OK, valid ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
            return valid;
        }

        protected virtual void btnRegister_Click(object sender, EventArgs e)
        {
            // Only a valid key closes the dialog with OK. An invalid one leaves it open for
            // another try.
            if (Register())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void txtKey_KeyUp(object sender, KeyEventArgs e)
        {
            // The Register button starts disabled and is re-enabled or disabled by the length
            // check after every key.
            btnRegister.Enabled = _validation.ValidateLength(txtKey, 0);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel has DialogResult.Cancel, so closing here returns Cancel to the caller.
            Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.lblMessage = new Label { Location = new Point(8, 9), Name = "lblMessage", Size = new Size(560, 40), Text = "Please enter your subscription key." };
            var label = new Label { AutoSize = true, Location = new Point(8, 58), Text = "Subscription Key" };
            this.txtKey = new TextBox { Location = new Point(143, 55), MaxLength = 64, Name = "txtKey", Size = new Size(427, 20) };
            this.txtKey.KeyUp += new KeyEventHandler(this.txtKey_KeyUp);
            this.btnRegister = new Button { Enabled = false, Location = new Point(426, 86), Name = "btnRegister", Text = "Register" };
            this.btnRegister.Click += new EventHandler(this.btnRegister_Click);
            this.btnCancel = new Button { DialogResult = DialogResult.Cancel, Location = new Point(501, 86), Name = "btnCancel", Text = "Close" };
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            foreach (var button in new[] { this.btnRegister, this.btnCancel })
            {
                button.BackColor = Color.FromArgb(19, 132, 214);
                button.FlatStyle = FlatStyle.Flat;
                button.ForeColor = SystemColors.ControlLightLight;
                button.Size = new Size(69, 23);
                button.UseVisualStyleBackColor = false;
            }
            this.toolStripStatusLabel = new ToolStripStatusLabel { ForeColor = Color.Red, Name = "toolStripStatusLabel" };
            this.statusStrip1 = new StatusStrip { Name = "statusStrip1", SizingGrip = false };
            this.statusStrip1.Items.Add(this.toolStripStatusLabel);
            this.Controls.AddRange(new Control[] { this.lblMessage, label, this.txtKey, this.btnRegister, this.btnCancel, this.statusStrip1 });
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(584, 142);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRegister";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Register Product";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
