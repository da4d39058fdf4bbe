/*
 * Shows an SMTP connection dialog whose controls are built in code. It saves, deletes or clones
 * the connection through ConnectionController and frmCloneConnection, and asks for confirmation
 * through frmWarningConnection. A null ConnectionName means a new connection; otherwise the fields
 * are filled, the name is locked, and Delete and Clone appear. Each action first sets DialogResult
 * to Ignore, which FormClosing turns into a cancelled close, and switches to OK only once the
 * action has gone ahead.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
	/// <summary>
	/// Adds an SMTP connection (no name given) or edits, deletes and clones one: its server, user
	/// name and password. The sibling of frmAddEditOleDbConnection; returns OK after a save or delete.
	/// </summary>
	public class frmAddEditSmtpConnection : Form
	{
		int _projectID;
		bool _isNew;
		string _oldConnectionName;
		Controller.ValidationController _validation;

		private Button btnDelete;
		private Button btnSave;
		private Button btnCancel;
		private Button btnClone;
		private TextBox txtConnectionName;
		private TextBox txtServerName;
		private TextBox txtUsername;
		private TextBox txtPassword;
		private TextBox txtExpression;
		private Label lblTitle;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel;

		public frmAddEditSmtpConnection(ConnectionModel model)
		{
			InitializeComponent();
			_validation = new Controller.ValidationController(2, toolStripStatusLabel);
			_projectID = model.ProjectId;
			_isNew = model.ConnectionName == null;
			if (!_isNew)
			{
				_validation.Edit();
				_oldConnectionName = model.ConnectionName;
				txtConnectionName.Text = model.ConnectionName;
				// The name is what Delete and Clone pass on and what Save sends in the model, so
				// an existing connection cannot be renamed here.
				txtConnectionName.ReadOnly = true;
				txtServerName.Text = model.ServerName;
				txtUsername.Text = model.SMTPUsername;
				txtPassword.Text = model.SMTPPassword;
				txtExpression.Text = model.ConnectionExpression;
				btnDelete.Visible = btnClone.Visible = true;
				lblTitle.Text = "Edit SMTP Connection";
				btnSave.Enabled = true;
			}
			else
			{
				btnCancel.Text = "Cancel";
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// Ignore keeps the dialog open until the save has gone through.
			DialogResult = DialogResult.Ignore;
			var model = new ConnectionModel
			{
				ConnectionName = txtConnectionName.Text,
				ServerName = txtServerName.Text,
				SMTPUsername = txtUsername.Text,
				SMTPPassword = txtPassword.Text,
				ProjectId = _projectID,
			};
			if (!_isNew)
			{
				using (var warningForm = new frmWarningConnection("Are you sure you want to save changes for selected connection?", txtConnectionName.Text, ArgumentTypeEnum.SMTP, null))
				{
					// Declining the confirmation returns with DialogResult still at Ignore, so the
					// dialog stays open with the edits intact. New connections are saved without
					// asking.
					if (warningForm.ShowDialog() != DialogResult.OK)
						return;
				}
			}
			new ConnectionController().SaveSmtpConnection(model);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Ignore;
			using (var warningForm = new frmWarningConnection("Are you sure you want to delete selected connection?", txtConnectionName.Text, ArgumentTypeEnum.SMTP, null))
			{
				if (warningForm.ShowDialog() != DialogResult.OK)
					return;
			}
			new ConnectionController().DeleteConnection(txtConnectionName.Text, ArgumentTypeEnum.SMTP, _projectID);
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnClone_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Ignore;
			// If the clone dialog does not return OK, DialogResult stays Ignore and this dialog
			// stays open. An OK from the clone dialog closes this one with OK too.
			using (var cloneForm = new frmCloneConnection(txtConnectionName.Text, "SMTP", _projectID))
			{
				if (cloneForm.ShowDialog() == DialogResult.OK)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmAddEditSmtpConnection_FormClosing(object sender, FormClosingEventArgs e)
		{
			e.Cancel = DialogResult == DialogResult.Ignore;
		}

		private void ValidateInput(object sender, KeyEventArgs e)
		{
			// The name a connection already has is not checked against itself.
			if (sender == txtConnectionName || _validation.FirstKey[0])
				_ = _validation.KeyUp(txtConnectionName, 0) && (txtConnectionName.Text == _oldConnectionName || _validation.UniqueConnectionName(txtConnectionName, 0));
			if (sender == txtServerName || _validation.FirstKey[1])
				_validation.KeyUp(txtServerName, 1);
			btnSave.Enabled = !_validation.ValidControl.Contains(false);
		}

		private Label NewLabel(string text, int top)
		{
			var label = new Label { AutoSize = true, Location = new Point(8, top), Text = text };
			Controls.Add(label);
			return label;
		}

		private TextBox NewTextBox(string name, int top, int maxLength)
		{
			var box = new TextBox { Location = new Point(143, top), MaxLength = maxLength, Name = name, Size = new Size(427, 20) };
			Controls.Add(box);
			return box;
		}

		/// <summary>
		/// All buttons sit on one row at top 167; only their left position, text, DialogResult and
		/// click handler differ.
		/// </summary>
		private Button NewButton(string name, string text, int left, DialogResult result, EventHandler click)
		{
			var button = new Button
			{
				BackColor = Color.FromArgb(19, 132, 214),
				DialogResult = result,
				FlatStyle = FlatStyle.Flat,
				ForeColor = SystemColors.ControlLightLight,
				Location = new Point(left, 167),
				Name = name,
				Size = new Size(69, 23),
				Text = text,
				UseVisualStyleBackColor = false,
			};
			button.Click += click;
			Controls.Add(button);
			return button;
		}

		/// <summary>
		/// Labels and text boxes share tops from 37 to 141 in steps of 26, so each label lines up
		/// with its box. The name box takes up to 63 characters, the server, user and password
		/// boxes 127, and the read-only expression box 1023.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.lblTitle = NewLabel("Add SMTP Connection", 9);
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			NewLabel("Connection Name", 37);
			NewLabel("Server Name", 63);
			NewLabel("User Name", 89);
			NewLabel("Password", 115);
			NewLabel("Connection Expression", 141);
			this.txtConnectionName = NewTextBox("txtConnectionName", 37, 63);
			this.txtConnectionName.KeyUp += new KeyEventHandler(this.ValidateInput);
			this.txtServerName = NewTextBox("txtServerName", 63, 127);
			this.txtServerName.KeyUp += new KeyEventHandler(this.ValidateInput);
			this.txtUsername = NewTextBox("txtUsername", 89, 127);
			this.txtPassword = NewTextBox("txtPassword", 115, 127);
			this.txtPassword.UseSystemPasswordChar = true;
			this.txtExpression = NewTextBox("txtExpression", 141, 1023);
			this.txtExpression.ReadOnly = true;
			this.txtExpression.TabStop = false;
			this.btnClone = NewButton("btnClone", "Clone", 270, DialogResult.None, this.btnClone_Click);
			this.btnClone.Visible = false;
			this.btnDelete = NewButton("btnDelete", "Delete", 345, DialogResult.OK, this.btnDelete_Click);
			this.btnDelete.Visible = false;
			this.btnSave = NewButton("btnSave", "Save", 420, DialogResult.OK, this.btnSave_Click);
			this.btnSave.Enabled = false;
			this.btnCancel = NewButton("btnCancel", "Close", 501, DialogResult.Cancel, this.btnCancel_Click);
			this.toolStripStatusLabel = new ToolStripStatusLabel { ForeColor = Color.Red, Name = "toolStripStatusLabel" };
			this.statusStrip1 = new StatusStrip { Name = "statusStrip1", SizingGrip = false };
			this.statusStrip1.Items.Add(this.toolStripStatusLabel);
			this.Controls.Add(this.statusStrip1);
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(584, 222);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddEditSmtpConnection";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "SMTP Connection";
			this.FormClosing += new FormClosingEventHandler(this.frmAddEditSmtpConnection_FormClosing);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
