using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    partial class frmCommand
    {
        private Label lblCommand;
        private TextBox txtCommand;
        private Button btnCopy;
        private Button btnRun;
        private Label lblParameters;
        private DataGridView dgParameters;

        private void InitializeCommand()
        {
            this.lblCommand = new Label();
            this.txtCommand = new TextBox();
            this.btnCopy = new Button();
            this.btnRun = new Button();
            this.lblParameters = new Label();
            this.dgParameters = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).BeginInit();
            this.pnlTop.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCommand
            // 
            this.lblCommand.AutoSize = true;
            this.lblCommand.Location = new Point(9, 9);
            this.lblCommand.Name = "lblCommand";
            this.lblCommand.Text = "Runtime command";
            // 
            // txtCommand
            // 
            this.txtCommand.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtCommand.BackColor = Color.White;
            this.txtCommand.Location = new Point(12, 27);
            this.txtCommand.Name = "txtCommand";
            this.txtCommand.ReadOnly = true;
            this.txtCommand.Size = new Size(526, 20);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCopy.BackColor = Color.FromArgb(19, 132, 214);
            this.btnCopy.FlatStyle = FlatStyle.Flat;
            this.btnCopy.ForeColor = SystemColors.ControlLightLight;
            this.btnCopy.Location = new Point(544, 25);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new Size(69, 23);
            this.btnCopy.Text = "Copy";
            this.btnCopy.UseVisualStyleBackColor = false;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnRun
            // 
            this.btnRun.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnRun.BackColor = Color.FromArgb(19, 132, 214);
            this.btnRun.FlatStyle = FlatStyle.Flat;
            this.btnRun.ForeColor = SystemColors.ControlLightLight;
            this.btnRun.Location = new Point(619, 25);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new Size(69, 23);
            this.btnRun.Text = "Run";
            this.btnRun.UseVisualStyleBackColor = false;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // lblParameters
            // 
            this.lblParameters.AutoSize = true;
            this.lblParameters.Location = new Point(9, 56);
            this.lblParameters.Name = "lblParameters";
            this.lblParameters.Text = "Parameter values of the run";
            // 
            // dgParameters
            // 
            this.dgParameters.AllowUserToAddRows = false;
            this.dgParameters.AllowUserToDeleteRows = false;
            this.dgParameters.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dgParameters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgParameters.BackgroundColor = Color.White;
            this.dgParameters.Location = new Point(12, 74);
            this.dgParameters.Name = "dgParameters";
            this.dgParameters.ReadOnly = true;
            this.dgParameters.RowHeadersVisible = false;
            this.dgParameters.Size = new Size(676, 120);
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.lblCommand);
            this.pnlTop.Controls.Add(this.txtCommand);
            this.pnlTop.Controls.Add(this.btnCopy);
            this.pnlTop.Controls.Add(this.btnRun);
            this.pnlTop.Controls.Add(this.lblParameters);
            this.pnlTop.Controls.Add(this.dgParameters);
            this.pnlTop.Size = new Size(700, 202);
            // 
            // frmCommand
            // 
            this.ClientSize = new Size(700, 460);
            this.Name = "frmCommand";
            this.Text = "Runtime Command";
            ((System.ComponentModel.ISupportInitialize)(this.dgParameters)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
