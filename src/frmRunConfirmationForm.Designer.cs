using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmRunConfirmationForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblMessage;
        private Label lblParameters;
        private DataGridView dgParameters;
        private Button btnRunPackages;
        private Button btnOk;
        private Button btnCancel;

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
            this.lblMessage = new Label();
            this.lblParameters = new Label();
            this.dgParameters = new DataGridView();
            this.btnRunPackages = new Button();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).BeginInit();
            this.SuspendLayout();
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new Point(9, 9);
            this.lblMessage.Name = "lblMessage";
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new Point(9, 38);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Text = "Parameter values of the run";
            // 
            // dgParameters
            // 
            this.dgParameters.AllowUserToAddRows = false;
            this.dgParameters.AllowUserToDeleteRows = false;
            this.dgParameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgParameters.BackgroundColor = Color.White;
            this.dgParameters.Location = new Point(12, 56);
            this.dgParameters.Name = "dgParameters";
            this.dgParameters.ReadOnly = true;
            this.dgParameters.RowHeadersVisible = false;
            this.dgParameters.Size = new Size(520, 180);
            // 
            // btnRunPackages
            // 
            this.btnRunPackages.BackColor = Color.FromArgb(19, 132, 214);
            this.btnRunPackages.DialogResult = DialogResult.Yes;
            this.btnRunPackages.FlatStyle = FlatStyle.Flat;
            this.btnRunPackages.ForeColor = SystemColors.ControlLightLight;
            this.btnRunPackages.Location = new Point(216, 246);
            this.btnRunPackages.Name = "btnRunPackages";
            this.btnRunPackages.Size = new Size(150, 23);
            this.btnRunPackages.TabIndex = 0;
            this.btnRunPackages.Text = "Run Selected Packages";
            this.btnRunPackages.UseVisualStyleBackColor = false;
            // 
            // btnOk
            // 
            this.btnOk.BackColor = Color.FromArgb(19, 132, 214);
            this.btnOk.DialogResult = DialogResult.OK;
            this.btnOk.FlatStyle = FlatStyle.Flat;
            this.btnOk.ForeColor = SystemColors.ControlLightLight;
            this.btnOk.Location = new Point(372, 246);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(85, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "OK";
            this.btnOk.UseVisualStyleBackColor = false;
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatStyle = FlatStyle.Flat;
            this.btnCancel.ForeColor = SystemColors.ControlLightLight;
            this.btnCancel.Location = new Point(463, 246);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(69, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // frmRunConfirmationForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(544, 280);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblParameters);
            this.Controls.Add(this.dgParameters);
            this.Controls.Add(this.btnRunPackages);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRunConfirmationForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Run";
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
