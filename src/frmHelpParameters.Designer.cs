using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmHelpParameters
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblTitle;
        private TextBox txtHelp;
        private Button btnAddSecret;
        private Button btnLogin;
        private Button btnClose;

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
            this.txtHelp = new TextBox();
            this.btnAddSecret = new Button();
            this.btnLogin = new Button();
            this.btnClose = new Button();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.Location = new Point(8, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Text = "Parameters";
            // 
            // txtHelp
            // 
            this.txtHelp.BackColor = Color.White;
            this.txtHelp.Location = new Point(12, 37);
            this.txtHelp.Multiline = true;
            this.txtHelp.Name = "txtHelp";
            this.txtHelp.ReadOnly = true;
            this.txtHelp.Size = new Size(600, 170);
            this.txtHelp.TabStop = false;
            // 
            // btnAddSecret
            // 
            this.btnAddSecret.BackColor = Color.FromArgb(19, 132, 214);
            this.btnAddSecret.FlatStyle = FlatStyle.Flat;
            this.btnAddSecret.ForeColor = SystemColors.ControlLightLight;
            this.btnAddSecret.Location = new Point(12, 216);
            this.btnAddSecret.Name = "btnAddSecret";
            this.btnAddSecret.Size = new Size(140, 23);
            this.btnAddSecret.TabIndex = 0;
            this.btnAddSecret.Text = "Add Key Vault Secret";
            this.btnAddSecret.UseVisualStyleBackColor = false;
            this.btnAddSecret.Click += new System.EventHandler(this.btnAddSecret_Click);
            // 
            // btnLogin
            // 
            this.btnLogin.BackColor = Color.FromArgb(19, 132, 214);
            this.btnLogin.FlatStyle = FlatStyle.Flat;
            this.btnLogin.ForeColor = SystemColors.ControlLightLight;
            this.btnLogin.Location = new Point(158, 216);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new Size(140, 23);
            this.btnLogin.TabIndex = 1;
            this.btnLogin.Text = "Sign in to Azure";
            this.btnLogin.UseVisualStyleBackColor = false;
            this.btnLogin.Click += new System.EventHandler(this.btnLogin_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(19, 132, 214);
            this.btnClose.DialogResult = DialogResult.Cancel;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.ForeColor = SystemColors.ControlLightLight;
            this.btnClose.Location = new Point(543, 216);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(69, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = false;
            // 
            // frmHelpParameters
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnClose;
            this.ClientSize = new Size(624, 250);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.txtHelp);
            this.Controls.Add(this.btnAddSecret);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmHelpParameters";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Help";
            this.FormClosing += new FormClosingEventHandler(this.frmHelpParameters_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
