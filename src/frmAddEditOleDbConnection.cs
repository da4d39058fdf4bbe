/*
 * A Windows Forms dialog adds or edits an OLE DB connection for one project and saves it through
 * ConnectionController. The incoming model picks the mode: a null ConnectionName means add, and a
 * filled one loads the form for editing. In edit mode the fields are filled from stored parameters
 * named after the connection plus a suffix (_Server, _Database, _Provider, _ConnectString),
 * falling back to the model. The Secret button adds or edits such a parameter.
 * ValidationController tracks four controls and gates the Save button. Handlers set DialogResult
 * to Ignore, and FormClosing cancels closing on Ignore, which keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
	public class frmAddEditOleDbConnection : Form
	{
		/// <summary>
		/// Project of this connection; copied into the saved model, into new parameter models and
		/// into the delete call.
		/// </summary>
		int _projectID;
		/// <summary>
		/// True only when the incoming ConnectionName is null. It decides between a direct save and
		/// a confirmed update, and it lets an unchanged name skip the uniqueness check.
		/// </summary>
		bool _isNew;
		/// <summary>
		/// Name the form opened with in edit mode; ValidateInput compares the current text against
		/// it.
		/// </summary>
		string _oldConnectionName;
		/// <summary>
		/// Set only in edit mode; FetchParameters falls back to its values for any suffix with no
		/// stored parameter.
		/// </summary>
		ConnectionModel _model;
		/// <summary>
		/// Tracks controls 0 to 3 (name, server, database, provider); its FirstKey and ValidControl
		/// arrays use the same indexes, and its messages go to the status label.
		/// </summary>
		Controller.ValidationController _validation;
		/// <summary>
		/// Filled by AddSecret from its controlNumber: 1 server, 2 database, 3 provider, 4
		/// connection string.
		/// </summary>
		ParameterModel _serverParameter, _databaseParameter, _providerParameter, _connectionStringParameter;

		private System.ComponentModel.IContainer components = null;
		private ComboBox cbProvider;
		private Button btnDelete;
		private Button btnSave;
		private Button btnCancel;
		private TextBox txtExpression;
		private TextBox txtConnectionString;
		private TextBox txtDatabaseName;
		private TextBox txtServerName;
		private TextBox txtConnectionName;
		private Label label7;
		private Label label6;
		private Label label5;
		private Label label4;
		private Label label3;
		private Label label2;
		private Label lblTitle;
		private Button btnClone;
		private StatusStrip statusStrip1;
		private ToolStripStatusLabel toolStripStatusLabel;
		private Button buttonSecretConnectionString;

		public frmAddEditOleDbConnection(ConnectionModel model)
		{
			InitializeComponent();
			// Must exist before cbProvider.Text is set, because setting Text raises
			// CbProvider_TextChanged, which calls into _validation.
			_validation = new Controller.ValidationController(4, toolStripStatusLabel);
			cbProvider.Items.Add("SQL Server Native Client 11.0");
			cbProvider.Text = "SQL Server Native Client 11.0";
			_projectID = model.ProjectId;
			_isNew = model.ConnectionName == null ? true : false;
			if (!string.IsNullOrWhiteSpace(model.ConnectionName))
			{
				_validation.Edit();
				_model = model;
				buttonSecretConnectionString.Enabled = true;
				_oldConnectionName = model.ConnectionName;
				// The name has to be in the text box before FetchParameters, which builds every
				// parameter lookup from it.
				txtConnectionName.Text = model.ConnectionName;
				txtConnectionString.Text = model.CustomConnectString;
				txtExpression.Text = model.ConnectionExpression;
				try
				{
					FetchParameters();
				}
				catch
				{
					// If any parameter lookup throws, the fields are filled straight from the
					// model instead.
					txtServerName.Text = model.ServerName;
					txtDatabaseName.Text = model.DatabaseName;
					cbProvider.Text = model.Provider;
				}
				btnDelete.Visible = true;
				btnClone.Visible = true;
				lblTitle.Text = "Edit Data Connection";
				// The name stays fixed while editing; stored parameter names are built from it.
				txtConnectionName.ReadOnly = true;
				this.ActiveControl = txtServerName;
				btnSave.Enabled = true;
			}
			else//Add mode
			{
				btnCancel.Text = "Cancel";
				// Save stays disabled until ValidateInput finds no invalid tracked control.
				btnSave.Enabled = false;
			}
		}

		private void btnSave_Click(object sender, EventArgs e)
		{
			// The Save button's DialogResult is OK, which would close the dialog once this handler
			// returns. Ignore stays in place if the update is declined, so FormClosing keeps the
			// form open.
			DialogResult = DialogResult.Ignore;
			ConnectionController controller = new ConnectionController();
			ConnectionModel model = new ConnectionModel();
			model.ConnectionName = txtConnectionName.Text;
			model.ServerName = txtServerName.Text;
			model.DatabaseName = txtDatabaseName.Text;
			model.Provider = cbProvider.Text;
			model.CustomConnectString = txtConnectionString.Text;
			model.ProjectId = _projectID;
			if (_isNew)//save new connection
			{
				controller.SaveOledbConnection(model);
				DialogResult = DialogResult.OK;
				MessageBox.Show("Create or update connection will be propagated to the associated ‘parameter’ entries!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Close();
			}
			else//update connection
			{
				// Updates need confirmation first; new connections are saved without asking.
				using (var warningForm = new frmWarningConnection("Are you sure you want to save changes for selected connection?", txtConnectionName.Text, ArgumentTypeEnum.OleDb, null))
				{
					var result = warningForm.ShowDialog();
					if (result == DialogResult.OK)
					{
						controller.SaveOledbConnection(model);
						DialogResult = DialogResult.OK;
						MessageBox.Show("Create or update connection will be propagated to the associated ‘parameter’ entries!", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
						Close();
					}
				}
			}
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			using (var warningForm = new frmWarningConnection("Are you sure you want to delete selected connection?", txtConnectionName.Text, ArgumentTypeEnum.OleDb, null))
			{
				var result = warningForm.ShowDialog();
				if (result == DialogResult.OK)
				{
					ConnectionController controller = new ConnectionController();
					// On confirm, the Delete button's own DialogResult of OK is left in place, so
					// the dialog closes after deleting.
					controller.DeleteConnection(txtConnectionName.Text, ArgumentTypeEnum.OleDb, _projectID);
				}
				else
				{
					// Ignore makes FormClosing cancel the close, so a declined delete leaves the
					// form open.
					DialogResult = DialogResult.Ignore;
				}
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void frmAddEditOleDbConnection_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Ignore is the handlers' signal to stay open; any other result lets the form close.
			e.Cancel = DialogResult == DialogResult.Ignore ? true : false;
		}

		private void btnClone_Click(object sender, EventArgs e)//Clone Connection
		{
			// The Clone button's DialogResult of OK is not reset, so this dialog closes after the
			// clone dialog returns.
			using (frmCloneConnection cloneForm = new frmCloneConnection(txtConnectionName.Text, "OleDB", _projectID))
			{
				cloneForm.ShowDialog();
			}
		}
		private void ButtonSecretServer_Click(object sender, EventArgs e)
		{
			ParameterController controller = new ParameterController();
			// No stored "<name>_Server" row means the secret is new and is created with
			// controlNumber 1; otherwise the existing row is edited.
			if (controller.GetSelectedParameter(txtConnectionName.Text + "_Server").Tables[0].Rows.Count < 1)
				AddSecret("_Server", 1);
			else
				EditSecret("_Server");
			DialogResult = DialogResult.Ignore;
		}
		private void ButtonSecretDatabase_Click(object sender, EventArgs e)
		{
			ParameterController controller = new ParameterController();
			if (controller.GetSelectedParameter(txtConnectionName.Text + "_Database").Tables[0].Rows.Count < 1)
				AddSecret("_Database", 2);
			else
				EditSecret("_Database");
			DialogResult = DialogResult.Ignore;
		}
		private void ButtonSecretConnectionString_Click(object sender, EventArgs e)
		{
			ParameterController controller = new ParameterController();
			// The Secret button carries DialogResult OK; setting Ignore afterwards keeps this form
			// open after the parameter dialog.
			if (controller.GetSelectedParameter(txtConnectionName.Text + "_ConnectString").Tables[0].Rows.Count < 1)
				AddSecret("_ConnectString", 4);
			else
				EditSecret("_ConnectString");
			DialogResult = DialogResult.Ignore;
		}
		/// <summary>
		/// For each suffix, a stored row supplies column 1 as the shown value. A non-blank column 4
		/// disables the control, and a blank one enables it. With no row, _model's value is used,
		/// and in add mode _model is null so nothing changes. Setting Text here fires the
		/// TextChanged validation handlers.
		/// </summary>
		private void FetchParameters()
		{
			ParameterController controller = new ParameterController();
			var serverTable = controller.GetSelectedParameter(txtConnectionName.Text + "_Server");
			if (serverTable.Tables[0].Rows.Count > 0)
			{
				txtServerName.Text = serverTable.Tables[0].Rows[0][1].ToString();
				if (!string.IsNullOrWhiteSpace(serverTable.Tables[0].Rows[0][4].ToString()))
					txtServerName.Enabled = false;
				else
					txtServerName.Enabled = true;
			}
			else
			{
				// The control's Enabled state is left as it was when no parameter row exists.
				if (_model != null)
					txtServerName.Text = _model.ServerName;
			}
			var databaseTable = controller.GetSelectedParameter(txtConnectionName.Text + "_Database");
			if (databaseTable.Tables[0].Rows.Count > 0)
			{
				txtDatabaseName.Text = databaseTable.Tables[0].Rows[0][1].ToString();
				if (!string.IsNullOrWhiteSpace(databaseTable.Tables[0].Rows[0][4].ToString()))
					txtDatabaseName.Enabled = false;
				else
					txtDatabaseName.Enabled = true;
			}
			else
			{
				if (_model != null)
					txtDatabaseName.Text = _model.DatabaseName;
			}
			var providerTable = controller.GetSelectedParameter(txtConnectionName.Text + "_Provider");
			if (providerTable.Tables[0].Rows.Count > 0)
			{
				// The value is added to the list as well, once, so that setting Text shows it even
				// when it is not one of the preset providers.
				if (!cbProvider.Items.Contains(providerTable.Tables[0].Rows[0][1].ToString()))
					cbProvider.Items.Add(providerTable.Tables[0].Rows[0][1].ToString());
				cbProvider.Text = providerTable.Tables[0].Rows[0][1].ToString();
				if (!string.IsNullOrWhiteSpace(providerTable.Tables[0].Rows[0][4].ToString()))
					cbProvider.Enabled = false;
				else
					cbProvider.Enabled = true;
			}
			else
			{
				if (_model != null)
				{
					// The model's provider is added to the list once, as the stored value is
					// above, so it can be shown.
					if (!cbProvider.Items.Contains(_model.Provider))
						cbProvider.Items.Add(_model.Provider);
					cbProvider.Text = _model.Provider;
				}
			}
			var connectStringTable = controller.GetSelectedParameter(txtConnectionName.Text + "_ConnectString");
			if (connectStringTable.Tables[0].Rows.Count > 0)
			{
				txtConnectionString.Text = connectStringTable.Tables[0].Rows[0][1].ToString();
				if (!string.IsNullOrWhiteSpace(connectStringTable.Tables[0].Rows[0][4].ToString()))
					txtConnectionString.Enabled = false;
				else
					txtConnectionString.Enabled = true;
			}
			else
			{
				if (_model != null)
					txtConnectionString.Text = _model.CustomConnectString;
			}
		}
		/// <summary>
		/// Opens the parameter dialog on a new model named connection name plus tag. Unless that
		/// dialog returns Cancel, it refreshes the fields and reloads the stored row into the field
		/// chosen by controlNumber. Values outside 1 to 4 store nothing.
		/// </summary>
		private void AddSecret(string parameterTag, int controlNumber)
		{
			ParameterController parameterController = new ParameterController();
			ParameterModel parameterModel = new ParameterModel();
			parameterModel.ParameterName = txtConnectionName.Text + parameterTag;
			parameterModel.ProjectId = _projectID;
			using (frmAddEditParameter secretForm = new frmAddEditParameter(parameterModel))
			{
				var result = secretForm.ShowDialog();
				if (result != DialogResult.Cancel)
				{
					// Runs before BuildParameterModel so the form shows the newly stored value,
					// and so a locked secret disables its control.
					FetchParameters();
					//Get new secret parameter model
					parameterModel = BuildParameterModel(parameterTag);
					switch (controlNumber)
					{
						case 1:
							_serverParameter = parameterModel;
							break;
						case 2:
							_databaseParameter = parameterModel;
							break;
						case 3:
							_providerParameter = parameterModel;
							break;
						case 4:
							_connectionStringParameter = parameterModel;
							break;
						default:
							break;
					}
				}
			}
		}
		/// <summary>
		/// Expects at least one row for the name; an empty result throws on Rows[0]. Columns read:
		/// 0 name, 1 value, 2 reference, 3 type, 4 key vault name.
		/// </summary>
		private ParameterModel BuildParameterModel(string parameterTag)
		{
			ParameterController parameterController = new ParameterController();
			ParameterModel parameterModel = new ParameterModel();
			var workTable = parameterController.GetSelectedParameter(txtConnectionName.Text + parameterTag);
			parameterModel.ParameterName = workTable.Tables[0].Rows[0][0].ToString();
			parameterModel.ParameterValue = workTable.Tables[0].Rows[0][1].ToString();
			parameterModel.ParameterReference = workTable.Tables[0].Rows[0][2].ToString();
			parameterModel.ParameterType = workTable.Tables[0].Rows[0][3].ToString();
			// Connection string secrets are always typed as String, whatever column 3 holds.
			if (parameterModel.ParameterName.EndsWith("_ConnectString"))
				parameterModel.ParameterType = "String";
			parameterModel.KeyVaultName = workTable.Tables[0].Rows[0][4].ToString();
			// The project comes from the form, not from the row.
			parameterModel.ProjectId = _projectID;
			return parameterModel;
		}
		private void EditSecret(string parameterTag)
		{
			// Loads the stored row, so the parameter dialog opens on the current values; the
			// fields are refreshed unless it returns Cancel.
			ParameterModel parameterModel = BuildParameterModel(parameterTag);
			using (frmAddEditParameter secretForm = new frmAddEditParameter(parameterModel))
			{
				var result = secretForm.ShowDialog();
				if (result != DialogResult.Cancel)
				{
					FetchParameters();
				}
			}
		}

		/// <summary>
		/// Each pass starts at controlNumber, checks through 3 and wraps to 0. A check runs only
		/// when that control's FirstKey flag is set, so untouched fields are not flagged, and the
		/// first failed check ends the whole loop. Example: ValidateInput(2) checks 2, 3, 0, 1 and
		/// so on for up to four passes.
		/// </summary>
		private void ValidateInput(int controlNumber)
		{
			//testNumber used to test for first key pressed on each control
			for (int testNumber = 0; testNumber < 4; testNumber++)
			{
				if (controlNumber == 0)
				{
					bool checkUnique = true;
					//True if connection name is already in list and hasn't been changed
					if (_isNew == false && txtConnectionName.Text == _oldConnectionName)
						checkUnique = false;
					if (_validation.FirstKey[0])
						if (!_validation.KeyUp(txtConnectionName, 0) 
							|| (checkUnique	//Only check if connection name is unique if it's a new name
							&& !_validation.UniqueConnectionName(txtConnectionName, 0)))//Check if new connection name is already in use
							break;
					controlNumber++;
				}
				if (controlNumber == 1)
				{
					if (_validation.FirstKey[1])
						if (!_validation.KeyUp(txtServerName, 1))
							break;
					controlNumber++;
				}
				if (controlNumber == 2)
				{
					if (_validation.FirstKey[2])
						if (!_validation.KeyUp(txtDatabaseName, 2))
							break;
					controlNumber++;
				}
				if (controlNumber == 3)
				{
					if (_validation.FirstKey[3])
						if (!_validation.TextChanged(cbProvider, 3, "Please select or insert a connection provider."))
							break;
					controlNumber = 0;
				}
			}
			// Save is enabled only when no entry of ValidControl is false, which also counts
			// controls not checked in this call.
			if (!_validation.ValidControl.Contains(false))
				btnSave.Enabled = true;
			else
				btnSave.Enabled = false;
		}

		private void TxtConnectionName_KeyUp(object sender, KeyEventArgs e)
		{
			_validation.FirstKey[0] = true;
			// The Secret button follows the name's validity, since the parameter name is built
			// from it.
			if (_validation.KeyUp((TextBox)sender, 0))
				buttonSecretConnectionString.Enabled = true;
			else
				buttonSecretConnectionString.Enabled = false;
			ValidateInput(0);
		}
		private void TxtServerName_KeyUp(object sender, KeyEventArgs e)
		{
			_validation.FirstKey[1] = true;
			ValidateInput(1);
		}

		/// <summary>
		/// TextChanged also catches values set by code, such as FetchParameters' fills, which raise
		/// no KeyUp.
		/// </summary>
		private void TxtServerName_TextChanged(object sender, EventArgs e)
		{
			_validation.FirstKey[1] = true;
			ValidateInput(1);
		}

		private void TxtDatabaseName_KeyUp(object sender, KeyEventArgs e)
		{
			_validation.FirstKey[2] = true;
			ValidateInput(2);
		}

		private void TxtDatabaseName_TextChanged(object sender, EventArgs e)
		{
			_validation.FirstKey[2] = true;
			ValidateInput(2);
		}
		private void CbProvider_TextChanged(object sender, EventArgs e)
		{
			//Needs to be on text changed instead of drop down closed (user mainly types in the input parameter in this control and doesn't select from the drop down menu.
			_validation.TextChanged(cbProvider, 3, "Please select or insert a connection provider.");
			// The provider was just checked above; ValidateInput then checks it again along with
			// the others.
			ValidateInput(3);
		}

		private void CbProvider_DropDown(object sender, EventArgs e)
		{
			cbProvider.BackColor = System.Drawing.Color.White;
		}
		private void CbProvider_DropDownClosed(object sender, EventArgs e)
		{
			// Revalidates after a list choice only once the provider has already been marked as
			// touched.
			if (_validation.FirstKey[3])
				ValidateInput(3);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Save, Delete, Clone and Secret carry DialogResult OK and Cancel carries Cancel. For Save
		/// and Secret the Click handlers set the result to Ignore, and for Delete they set it when
		/// the delete is declined; the FormClosing handler keeps the form open on Ignore.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbProvider = new ComboBox();
			this.btnDelete = new Button();
			this.btnSave = new Button();
			this.btnCancel = new Button();
			this.txtExpression = new TextBox();
			this.txtConnectionString = new TextBox();
			this.txtDatabaseName = new TextBox();
			this.txtServerName = new TextBox();
			this.txtConnectionName = new TextBox();
			this.label7 = new Label();
			this.label6 = new Label();
			this.label5 = new Label();
			this.label4 = new Label();
			this.label3 = new Label();
			this.label2 = new Label();
			this.lblTitle = new Label();
			this.btnClone = new Button();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel = new ToolStripStatusLabel();
			this.buttonSecretConnectionString = new Button();
			this.statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// cbProvider
			// 
			this.cbProvider.FormattingEnabled = true;
			this.cbProvider.Location = new Point(143, 115);
			this.cbProvider.MaxLength = 63;
			this.cbProvider.Name = "cbProvider";
			this.cbProvider.Size = new Size(427, 21);
			this.cbProvider.TabIndex = 3;
			this.cbProvider.DropDown += new EventHandler(this.CbProvider_DropDown);
			this.cbProvider.DropDownClosed += new EventHandler(this.CbProvider_DropDownClosed);
			this.cbProvider.TextChanged += new EventHandler(this.CbProvider_TextChanged);
			// 
			// btnDelete
			// 
			this.btnDelete.BackColor = Color.FromArgb(19, 132, 214);
			this.btnDelete.DialogResult = DialogResult.OK;
			this.btnDelete.FlatStyle = FlatStyle.Flat;
			this.btnDelete.ForeColor = SystemColors.ControlLightLight;
			this.btnDelete.Location = new Point(424, 193);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(69, 23);
			this.btnDelete.TabIndex = 6;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = false;
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			// 
			// btnSave
			// 
			this.btnSave.BackColor = Color.FromArgb(19, 132, 214);
			this.btnSave.DialogResult = DialogResult.OK;
			this.btnSave.FlatStyle = FlatStyle.Flat;
			this.btnSave.ForeColor = SystemColors.ControlLightLight;
			this.btnSave.Location = new Point(500, 193);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(69, 23);
			this.btnSave.TabIndex = 7;
			this.btnSave.Text = "Save";
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = Color.FromArgb(19, 132, 214);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatStyle = FlatStyle.Flat;
			this.btnCancel.ForeColor = SystemColors.ControlLightLight;
			this.btnCancel.Location = new Point(574, 193);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(69, 23);
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Close";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			// 
			// txtExpression
			// 
			this.txtExpression.Location = new Point(143, 167);
			this.txtExpression.Name = "txtExpression";
			this.txtExpression.ReadOnly = true;
			this.txtExpression.Size = new Size(500, 20);
			this.txtExpression.TabIndex = 19;
			this.txtExpression.TabStop = false;
			// 
			// txtConnectionString
			// 
			this.txtConnectionString.Location = new Point(143, 141);
			this.txtConnectionString.MaxLength = 1023;
			this.txtConnectionString.Name = "txtConnectionString";
			this.txtConnectionString.Size = new Size(427, 20);
			this.txtConnectionString.TabIndex = 4;
			// 
			// txtDatabaseName
			// 
			this.txtDatabaseName.Location = new Point(143, 89);
			this.txtDatabaseName.MaxLength = 127;
			this.txtDatabaseName.Name = "txtDatabaseName";
			this.txtDatabaseName.Size = new Size(427, 20);
			this.txtDatabaseName.TabIndex = 2;
			this.txtDatabaseName.TextChanged += new EventHandler(this.TxtDatabaseName_TextChanged);
			this.txtDatabaseName.KeyUp += new KeyEventHandler(this.TxtDatabaseName_KeyUp);
			// 
			// txtServerName
			// 
			this.txtServerName.Location = new Point(143, 63);
			this.txtServerName.MaxLength = 127;
			this.txtServerName.Name = "txtServerName";
			this.txtServerName.Size = new Size(426, 20);
			this.txtServerName.TabIndex = 1;
			this.txtServerName.TextChanged += new EventHandler(this.TxtServerName_TextChanged);
			this.txtServerName.KeyUp += new KeyEventHandler(this.TxtServerName_KeyUp);
			// 
			// txtConnectionName
			// 
			this.txtConnectionName.Location = new Point(143, 37);
			this.txtConnectionName.MaxLength = 63;
			this.txtConnectionName.Name = "txtConnectionName";
			this.txtConnectionName.Size = new Size(500, 20);
			this.txtConnectionName.TabIndex = 0;
			this.txtConnectionName.KeyUp += new KeyEventHandler(this.TxtConnectionName_KeyUp);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new Point(8, 167);
			this.label7.Name = "label7";
			this.label7.Size = new Size(115, 13);
			this.label7.TabIndex = 26;
			this.label7.Text = "Connection Expression";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new Point(8, 141);
			this.label6.Name = "label6";
			this.label6.Size = new Size(129, 13);
			this.label6.TabIndex = 24;
			this.label6.Text = "Custom Connection String";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new Point(8, 115);
			this.label5.Name = "label5";
			this.label5.Size = new Size(77, 13);
			this.label5.TabIndex = 22;
			this.label5.Text = "Provider Name";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new Point(8, 89);
			this.label4.Name = "label4";
			this.label4.Size = new Size(84, 13);
			this.label4.TabIndex = 20;
			this.label4.Text = "Database Name";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new Point(8, 63);
			this.label3.Name = "label3";
			this.label3.Size = new Size(69, 13);
			this.label3.TabIndex = 19;
			this.label3.Text = "Server Name";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new Point(8, 37);
			this.label2.Name = "label2";
			this.label2.Size = new Size(92, 13);
			this.label2.TabIndex = 17;
			this.label2.Text = "Connection Name";
			// 
			// lblTitle
			// 
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.Location = new Point(8, 9);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new Size(181, 20);
			this.lblTitle.TabIndex = 15;
			this.lblTitle.Text = "Add Data Connection";
			// 
			// btnClone
			// 
			this.btnClone.BackColor = Color.FromArgb(19, 132, 214);
			this.btnClone.DialogResult = DialogResult.OK;
			this.btnClone.FlatStyle = FlatStyle.Flat;
			this.btnClone.ForeColor = SystemColors.ControlLightLight;
			this.btnClone.Location = new Point(343, 193);
			this.btnClone.Name = "btnClone";
			this.btnClone.Size = new Size(75, 23);
			this.btnClone.TabIndex = 5;
			this.btnClone.Text = "Clone";
			this.btnClone.UseVisualStyleBackColor = false;
			this.btnClone.Visible = false;
			this.btnClone.Click += new EventHandler(this.btnClone_Click);
			// 
			// statusStrip1
			// 
			this.statusStrip1.ImageScalingSize = new Size(20, 20);
			this.statusStrip1.Items.AddRange(new ToolStripItem[] {
			this.toolStripStatusLabel});
			this.statusStrip1.Location = new Point(0, 227);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new Padding(1, 0, 10, 0);
			this.statusStrip1.Size = new Size(655, 22);
			this.statusStrip1.SizingGrip = false;
			this.statusStrip1.TabIndex = 27;
			this.statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel
			// 
			this.toolStripStatusLabel.ForeColor = Color.Red;
			this.toolStripStatusLabel.Name = "toolStripStatusLabel";
			this.toolStripStatusLabel.Size = new Size(0, 17);
			// 
			// buttonSecretConnectionString
			// 
			this.buttonSecretConnectionString.BackColor = Color.FromArgb(19, 132, 214);
			this.buttonSecretConnectionString.DialogResult = DialogResult.OK;
			this.buttonSecretConnectionString.Enabled = false;
			this.buttonSecretConnectionString.FlatStyle = FlatStyle.Flat;
			this.buttonSecretConnectionString.ForeColor = SystemColors.ControlLightLight;
			this.buttonSecretConnectionString.Location = new Point(574, 139);
			this.buttonSecretConnectionString.Name = "buttonSecretConnectionString";
			this.buttonSecretConnectionString.Size = new Size(69, 23);
			this.buttonSecretConnectionString.TabIndex = 31;
			this.buttonSecretConnectionString.Text = "Secret";
			this.buttonSecretConnectionString.UseVisualStyleBackColor = false;
			this.buttonSecretConnectionString.Click += new EventHandler(this.ButtonSecretConnectionString_Click);
			// 
			// frmAddEditOleDbConnection
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(655, 249);
			this.Controls.Add(this.buttonSecretConnectionString);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.btnClone);
			this.Controls.Add(this.cbProvider);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.txtExpression);
			this.Controls.Add(this.txtConnectionString);
			this.Controls.Add(this.txtDatabaseName);
			this.Controls.Add(this.txtServerName);
			this.Controls.Add(this.txtConnectionName);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lblTitle);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Margin = new Padding(2);
			this.MaximizeBox = false;
			this.MaximumSize = new Size(768, 300);
			this.MinimizeBox = false;
			this.MinimumSize = new Size(671, 288);
			this.Name = "frmAddEditOleDbConnection";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Data Connection";
			this.FormClosing += new FormClosingEventHandler(this.frmAddEditOleDbConnection_FormClosing);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
