using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ELTSnapDeveloper.Controller;
using ELTSnapDeveloper.View.AddEditForms;

namespace ELTSnapDeveloper
{
    public partial class frmAddEditParameter : Form
    {
        /// <summary>
        /// Project of the parameter, copied from the incoming model in both modes; it is stamped on
        /// saved models and passed to the clone dialog.
        /// </summary>
        private int _projectID;
        /// <summary>
        /// Decides whether Save asks for confirmation and may update a connection, or saves
        /// straight away as a new parameter.
        /// </summary>
        private bool _isNew;
        /// <summary>
        /// Set only in edit mode, so it is null when adding; ValidateInput tests for null before
        /// comparing names, and LoadData and the completion handler read its stored vault and
        /// secret.
        /// </summary>
        private ParameterModel _model;
        /// <summary>
        /// Holds per-slot FirstKey (touched) and ValidControl (valid) flags; slots are 0 name, 1
        /// type, 2 secret name, 3 key vault name.
        /// </summary>
        private ValidationController _validation;
        private KeyVaultController _keyVault;
        /// <summary>
        /// While false, the TextChanged handlers, ValidateInput, the secret lookup and the vault
        /// reload do nothing; it is false only from the edit constructor's key vault branch until
        /// the background load completes.
        /// </summary>
        private bool _validateFields = true;

        /// <summary>
        /// Filled on the worker thread by LoadData and copied into the combo boxes only by the
        /// completion handler on the UI thread.
        /// </summary>
        private List<string> _clientKeyVaults = new List<string>();
        private List<string> _clientSecrets = new List<string>();
        /// <summary>
        /// Stored vault and secret that were missing from the loaded lists; while a combo box shows
        /// exactly this text its font is kept gray.
        /// </summary>
        private string _invalidKeyVault = "";
        private string _invalidSecret = "";

        /// <summary>
        /// Taken from the DoWork sender so the timer ticks can report progress through it.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker;
        /// <summary>
        /// A System.Timers timer, so its ticks run on a thread-pool thread rather than the UI
        /// thread.
        /// </summary>
        private System.Timers.Timer _timer;

        /// <summary>
        /// Initializes an instance of frmAddEditParameter class to add/edit/delete parameters.
        /// <param name="model"> Reference to model of closed form that must have same value as selected parameter from grid.
        /// For adding a new parameter model must have project ID from main form. </param>
        /// </summary>
        public frmAddEditParameter(ParameterModel model)
        {
            InitializeComponent();
            // Four slots, one per validated control; messages go to the red status label.
            _validation = new ValidationController(4,toolStripStatusLabel); // Number of controls.

            // Specify if form is for adding/editing parameter and controls its visibility.
            if (!String.IsNullOrWhiteSpace(model.ParameterName)) /// EDITING/DELETING PARAMETER
            {
                /// SET VALIDATION TRUE
                _validation.Edit();

                // Assign currently selected parameter model to member model to use later in save click event.
                _model = model;

                btnDelete.Visible = true;
                btnClone.Visible = true;
                lblTitle.Text = "Edit Parameter";

                txtParameterName.Text = model.ParameterName;
                txtReference.Text = model.ParameterReference;
                cbIsSensitive.Checked = model.IsSensitive;
                txtParameterName.ReadOnly = true;

                // Name, type and secret slots count as already touched, so later changes
                // revalidate them at once; Save starts enabled for the stored parameter.
                _validation.FirstKey[0] =_validation.FirstKey[1] = _validation.FirstKey[2] = true;
                btnSave.Enabled = true;

                if (String.IsNullOrWhiteSpace(_model.KeyVaultName))
                {
                    txtValue.Text = model.ParameterValue;
                    cbParameterType.Text = model.ParameterType;
                    _validation.ValidControl[3] = true;
                    
                    DisableKeyVaultControls();
                }
                else
                {
                    // Used by CbKeyVaultName_SelectedIndexChanged when the user picks another
                    // vault; LoadData later replaces it with its own instance.
                    _keyVault = new KeyVaultController();
                    // Turned off before the key vault layout is shown, so EnableKeyVaultControls
                    // skips its synchronous vault lookup and the handlers ignore text set while
                    // loading; the completion handler turns it back on.
                    _validateFields = false;

                    EnableKeyVaultControls();
                    cbParameterType.Text = model.ParameterType;

                    // Lists are fetched off the UI thread; backgroundWorker1_RunWorkerCompleted
                    // fills the combo boxes and restores validation.
                    if (!backgroundWorker1.IsBusy)
                    {
                        Application.EnableVisualStyles();
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
            }
            else /// ADDING A NEW PARAMETER
            {
                 // User increases security key by adding a parameter while working on connections so its a good practice to validate controls before adding.
                btnCancel.Text = "Cancel";
                // Save stays disabled until ValidateInput finds all four slots valid.
                btnSave.Enabled = false;

                if (!String.IsNullOrWhiteSpace(model.ParameterName))
                {
                    txtParameterName.Text = model.ParameterName;
                    txtParameterName.Enabled = false;
                    _validation.FirstKey[0] = _validation.ValidControl[0] = true;
                }

                // Only the name and type must be entered for a new parameter;
                // DisableKeyVaultControls also marks the secret slot valid.
                _validation.ValidControl[3] = true;

                DisableKeyVaultControls();
            }

            _projectID = model.ProjectId;
            // A null ParameterValue marks the parameter as new; only then does Save skip the
            // confirmation and the connection update.
            _isNew = model.ParameterValue is null ? true : false;
        }

        // Close the form.
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        
        // When using ESC key to close the form the form is asking for confirmation, override form closing that deals with Escape keys only.
        private void frmAddEditParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Save and Delete set Ignore before their confirmation; if the user declines, the
            // result stays Ignore and this cancels the close so the dialog stays open. Any other
            // result, including Cancel from Close or Escape, lets it close.
            if (DialogResult == DialogResult.Ignore) // Internal closing of the form when deleting a connection.
                e.Cancel = true;
            else // User closing the form.
                e.Cancel = false;
        }

        // Save parameter.
        private void btnSave_Click(object sender, EventArgs e)
        {
            // The designer gives this button an OK result; replacing it with Ignore makes
            // FormClosing cancel the Close below unless a completed save sets OK.
            DialogResult = DialogResult.Ignore; // Don't disable due to using cbParameterValue which is disabled when creating a new parameter with secret values.

            ParameterController paramController = new ParameterController();
            ParameterModel paramModel = new ParameterModel
            {
                ParameterName = txtParameterName.Text,
                ParameterType = cbParameterType.Text,
                IsSensitive = cbIsSensitive.Checked
            };

            // The vault combo's visibility decides the storage mode: in key vault mode the secret
            // name is saved as the value together with the vault name, otherwise the typed value
            // is saved with an empty vault name.
            if (cbKeyVaultName.Visible)
            {
                paramModel.ParameterValue = cbParameterValue.Text;
                paramModel.KeyVaultName = cbKeyVaultName.Text;
            }
            else
            {
                paramModel.ParameterValue = txtValue.Text;
                paramModel.KeyVaultName = "";
            }

            paramModel.ProjectId = _projectID;

            if (!_isNew)
            {
                using (frmWarningConnection warning = new frmWarningConnection("Are you sure you want to save changes for selected parameter?",
                                                                                txtParameterName.Text, ArgumentTypeEnum.Parameter, null))
                {
                    // Declining leaves the result Ignore, so nothing is saved and the dialog stays
                    // open.
                    if(warning.ShowDialog() == DialogResult.OK)
                    {
                        paramController.SaveParameter(paramModel);

                        // Check if updating ParameterValue is necessary for connection table.
                        if (paramModel.ParameterName.Contains("_Server") || paramModel.ParameterName.Contains("_Database") ||
                            paramModel.ParameterName.Contains("_Provider") || paramModel.ParameterName.Contains("_ConnectString") ||
                            paramModel.ParameterName.Contains("_FilePath") || paramModel.ParameterName.Contains("_FileFormat")) 
                        {
                            // Only these suffixes map to connection fields; "_FilePath" and
                            // "_FileFormat" names pass this test but match no branch in
                            // UpdateConnectionData, so nothing is written for them.
                            UpdateConnectionData(paramModel);
                        }

                        DialogResult = DialogResult.OK;
                    }
                }             
            }
            else
            {
                paramController.SaveParameter(paramModel);
                DialogResult = DialogResult.OK;
            }

            // Closes with OK after a save; with Ignore, FormClosing cancels this.
            Close();
        }

        // Delete parameter.
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Same Ignore guard as Save; there is no Close call, so the dialog ends through the OK
            // result set after the deletion.
            DialogResult = DialogResult.Ignore;

            using (frmWarningConnection warning = new frmWarningConnection("Are you sure you want to delete selected parameter?",
                                                                            txtParameterName.Text, ArgumentTypeEnum.Parameter, null))
            {
                if (warning.ShowDialog() == DialogResult.OK)
                {
                    ParameterController paramController = new ParameterController();
                    // The delete is keyed only by the name in the text box.
                    paramController.DeleteParameter(txtParameterName.Text);
                    DialogResult = DialogResult.OK;
                }
            }
        }

        // Clone parameter to other projects.
        private void btnClone_Click(object sender, EventArgs e)
        {
            // The clone dialog gets the current name and project; its result is not read here.
            using (frmCloneParameter cloneParameter = new frmCloneParameter(txtParameterName.Text, _projectID))
            {
                cloneParameter.ShowDialog();
            }
        }

        #region KEY VAULT

        private void CheckBoxKeyVault_CheckedChanged(object sender, EventArgs e)
        {
            // Key vault storage is offered only for names ending in "_ConnectString", such as
            // "Sales_ConnectString"; for "Sales_Server" the box is unchecked again, which raises
            // this handler a second time through the else branch.
            if (checkBoxKeyVault.Checked && txtParameterName.Text.EndsWith("_ConnectString"))
                EnableKeyVaultControls();
            else
            {
                DisableKeyVaultControls();
                checkBoxKeyVault.Checked = false;
            }

            // Save is disabled on every switch because the layout change resets the slots, which
            // must be revalidated.
            btnSave.Enabled = false;
        }

        private void CbKeyVaultName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during the background load, so setting the stored vault does not start a
            // second lookup.
            if (_validateFields)
            {
                cbParameterValue.Items.Clear();
                btnSave.Enabled = false;

                toolStripStatusLabel.Text = "Searching for secret names...";

                // Runs synchronously on the UI thread, so the form does not respond until the
                // secret list returns.
                if (!_keyVault.Login(false))
                {
                    toolStripStatusLabel.Text = "Connection to Azure could not be established.";
                }
                else
                {
                    var secrets = _keyVault.GetAllSecrets(cbKeyVaultName.Text);
                    foreach (var item in secrets)
                        cbParameterValue.Items.Add(item);

                    toolStripStatusLabel.Text = "Secret names successfully found!";
                }

                // Leaves room for one item more than listed, each step being font size plus font
                // height; with Size 8.25 and Height 13, three items give (1 + 3) × 21.25 = 85
                // pixels.
                cbParameterValue.DropDownHeight = (int)((1 + cbParameterValue.Items.Count) * (cbParameterValue.Font.Size + cbParameterValue.Font.Height));

                /// Not needed due to user not changing user input.
                _validation.FirstKey[2] = false;
                // A different vault needs a new secret, so the secret slot stays invalid until a
                // selection revalidates it.
                _validation.ValidControl[2] = false;
            }
        }

        // Open help window.
        private void FrmAddEditParameter_HelpButtonClicked(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            using (frmHelpParameters helpParameters = new frmHelpParameters())
            {
                // When help closes with OK in key vault mode, the layout and vault list are
                // rebuilt, which also resets secret and vault validation.
                if (helpParameters.ShowDialog() == DialogResult.OK && cbKeyVaultName.Visible)
                    EnableKeyVaultControls();
            }

            // Marks the help event handled, so the default help-cursor mode does not start.
            e.Cancel = true;
        }

        /// <summary>
        /// Compact layout for a typed value: rows move up, the vault combos are hidden and the
        /// window is fixed at 431 by 278.
        /// </summary>
        private void DisableKeyVaultControls()
        {
            // Adjusting control positions.
            labelParameterValue.Location = new Point(9, 108);
            labelParameterReference.Location = new Point(9, 136);
            txtReference.Location = new Point(128, 136);

            lblIsSensitive.Location = new Point(9, 166);
            cbIsSensitive.Location = new Point(128, 166);

            btnClone.Location = new Point(82, 189);
            btnDelete.Location = new Point(163, 189);
            btnSave.Location = new Point(244, 189);
            btnCancel.Location = new Point(327, 189);

            /// VISIBILITY
            labelKeyVaultName.Visible = cbKeyVaultName.Visible = cbParameterValue.Visible = false;
            labelParameterValue.Text = "Parameter Value";

            // Slots 2 and 3 are set valid because the hidden combo boxes must not block Save.
            _validation.FirstKey[3] = true;
            _validation.ValidControl[2] = true;
            _validation.ValidControl[3] = true;

            // With the vault name blank, ValidateInput skips the secret and vault checks while the
            // plain layout is shown.
            cbKeyVaultName.Items.Clear();
            cbKeyVaultName.Text = "";

            txtValue.Visible = true;

            // Changing form size.
            MaximumSize = MinimumSize = new Size(431, 278);
            toolStripStatusLabel.Text = "";
        }

        /// <summary>
        /// Taller layout: rows below the vault combo move down and the window grows by 24 pixels to
        /// 431 by 302.
        /// </summary>
        private void EnableKeyVaultControls()
        {
            /// NO INPUT IN SELECTION CONTROLS
            _validation.FirstKey[2] = _validation.FirstKey[3] = false;
            // Both combo slots start untouched and invalid, so Save waits for a vault and a
            // secret; the typed value is cleared because it is no longer saved.
            _validation.ValidControl[2] = _validation.ValidControl[3] = false;
            txtValue.Text = "";

            // Adjusting controls positions.
            labelParameterValue.Location = new Point(9, 136);
            labelParameterReference.Location = new Point(9, 164);
            txtReference.Location = new Point(129, 164);

            lblIsSensitive.Location = new Point(9, 192);
            cbIsSensitive.Location = new Point(128, 192);

            btnClone.Location = new Point(82, 209);
            btnDelete.Location = new Point(163, 209);
            btnSave.Location = new Point(244, 209);
            btnCancel.Location = new Point(327, 209);

            /// VISIBILITY
            labelKeyVaultName.Visible = cbKeyVaultName.Visible = cbParameterValue.Visible = true;
            labelParameterValue.Text = "Secret Name";
            txtValue.Visible = false;

            // Changing form size.
            MaximumSize = MinimumSize = new Size(431, 302);

            // Skipped during the edit-mode background load, which supplies the lists itself.
            if(_validateFields)
                GetKeyVaults();

        }

        // Update TblConnectionData when user adds/edits a parameter. Function covers only Oledb and Smtp connections and parameters only based on our naming conventions.
        private void UpdateConnectionData(ParameterModel model)
        {
            // The connection name is everything before the last underscore, so "Sales_Server"
            // gives "Sales"; Oledb connections are searched first, then Smtp, and the method
            // returns if neither has a row.
            ConnectionModel connectionModel = new ConnectionModel();
            ConnectionController connectionControl = new ConnectionController();
            System.Data.DataSet data;

            // Check if the parameter is associated with any connection name.
            System.Data.DataSet valid = connectionControl.GetSelectedOledbConnection(model.ParameterName.Substring(0, model.ParameterName.LastIndexOf('_')));
            if (valid.Tables[0].Rows.Count < 1)
                valid = connectionControl.GetSelectedSmtpConnection(model.ParameterName.Substring(0, model.ParameterName.LastIndexOf('_')));

            if (valid.Tables[0].Rows.Count < 1)
                return;

            int dataType = 0; // 1 - Oledb, 2 - Smtp connection.
            int parameterType = 0; // Oledb connection: 1 - Server, 2 - Database, 3 - Provider, 4 - CustomString; Smtp connection: 1 - ServerName.

            // Matches both "_Server" and "_ServerName". Stripping seven characters turns
            // "Sales_Server" into "Sales", which picks Oledb if that connection exists and Smtp
            // otherwise; "Sales_ServerName" becomes "Sales_Ser", finds no Oledb row and is handled
            // as Smtp.
            if (model.ParameterName.Contains("_Server")) // _Server/_ServerName contains "_Server"
            {
                data = connectionControl.GetSelectedOledbConnection(model.ParameterName.Substring(0, model.ParameterName.Length - 7));
                if (data.Tables[0].Rows.Count > 0)
                    dataType = 1; // Oledb
                else
                    dataType = 2; // Smtp

                parameterType = 1;
            }
            else if (model.ParameterName.Contains("_Database"))
            {
                dataType = 1;
                parameterType = 2;
            }
            else if(model.ParameterName.Contains("_Provider"))
            {
                dataType = 1;
                parameterType = 3;
            }
            else if(model.ParameterName.Contains("_ConnectString"))
            {
                dataType = 1;
                parameterType = 4;
            }

            connectionModel.ConnectionName = model.ParameterName.Substring(0, model.ParameterName.LastIndexOf('_'));
            model.ProjectId = _projectID;

            // dataType stays 0 for names matching no branch, and the default case saves nothing.
            switch (dataType)
            {
                case 1: // ConnectionType == Oledb
                    // The stored row is re-read so unchanged fields keep their values; columns 1
                    // to 5 fill server, database, provider, custom string and expression, and only
                    // the field for this parameter is then replaced.
                    data = connectionControl.GetSelectedOledbConnection(connectionModel.ConnectionName);

                    connectionModel.ServerName = data.Tables[0].Rows[0].ItemArray[1].ToString();
                    connectionModel.DatabaseName = data.Tables[0].Rows[0].ItemArray[2].ToString();
                    connectionModel.Provider = data.Tables[0].Rows[0].ItemArray[3].ToString();
                    connectionModel.CustomConnectString = data.Tables[0].Rows[0].ItemArray[4].ToString();
                    connectionModel.ConnectionExpression = data.Tables[0].Rows[0].ItemArray[5].ToString();

                    switch (parameterType)
                    {
                        case 1:
                            connectionModel.ServerName = model.ParameterValue;
                            break;
                        case 2:
                            connectionModel.DatabaseName = model.ParameterValue;
                            break;
                        case 3:
                            connectionModel.Provider = model.ParameterValue;
                            break;
                        case 4:
                            connectionModel.CustomConnectString = model.ParameterValue;
                            break;
                        default:
                            break;
                    }

                    connectionControl.SaveOledbConnection(connectionModel);
                    break;
                case 2: // ConnectionType == Smtp
                    // For Smtp only the server name comes from the parameter; expression, username
                    // and password are copied from columns 2 to 4 of the stored row.
                    data = connectionControl.GetSelectedSmtpConnection(connectionModel.ConnectionName);

                    connectionModel.ServerName = model.ParameterValue;
                    connectionModel.ConnectionExpression = data.Tables[0].Rows[0].ItemArray[2].ToString();
                    connectionModel.SMTPUsername = data.Tables[0].Rows[0].ItemArray[3].ToString();
                    connectionModel.SMTPPassword = data.Tables[0].Rows[0].ItemArray[4].ToString();

                    connectionControl.SaveSmtpConnection(connectionModel);
                    break;
                default:
                    break;
            }

        }

        // Populating cbKeyVaultName control with all user key vaults.
        private void GetKeyVaults()
        {
            // Replaces any earlier controller and empties both combo boxes, so no secret list from
            // an earlier vault remains after the reload.
            _keyVault = new KeyVaultController();
            toolStripStatusLabel.Text = "Searching for key vaults...";
            cbKeyVaultName.Items.Clear();
            cbParameterValue.Items.Clear();

            // Login and listing run on the UI thread; on failure the vault combo stays empty and
            // the status says why.
            if (!_keyVault.Login(false))
            {
                toolStripStatusLabel.Text = "Connection to Azure could not be established.";
            }
            else
            {
                var keyVaults = _keyVault.GetAllKeyVaults();
                foreach (var item in keyVaults)
                    cbKeyVaultName.Items.Add(item);

                toolStripStatusLabel.Text = "Key vaults successfully found!";
            }

            cbKeyVaultName.DropDownHeight = (int)((1 + cbKeyVaultName.Items.Count) * (cbKeyVaultName.Font.Size + cbKeyVaultName.Font.Height));
        }

        #endregion

        #region BACKGROUND WORKER

        // Populating _clientKeyVaults and _clientSecrets lists with client data from Azure.
        private void LoadData()
        {
            // Runs on the worker thread with its own controller and only fills the two lists,
            // which the completion handler later copies into the controls.
            _keyVault = new KeyVaultController();

            if (!_keyVault.Login(false))
            {
                MessageBox.Show("Connection to Azure could not be established.");
                // On failure both lists stay empty, so the completion handler shows the stored
                // vault and secret in gray as invalid.
                return;
            }

            var keyVaults = _keyVault.GetAllKeyVaults();
            foreach (var item in keyVaults)            
                _clientKeyVaults.Add(item);
            

            // Secrets come from the stored vault only; another vault's secrets are loaded by
            // CbKeyVaultName_SelectedIndexChanged when the user picks it.
            var secrets = _keyVault.GetAllSecrets(_model.KeyVaultName);
            foreach (var item in secrets)            
                _clientSecrets.Add(item);            
            
        }

        // Load context of parameter model selected to edit in cbKeyVaultName and cbParameterValue from client's key vaults and secrets.
        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _worker = sender as System.ComponentModel.BackgroundWorker;

            // The timer starts before the load so the status blinks while Azure is queried.
            InitTimer();
            LoadData();
        }

        public void InitTimer()
        {
            // Each Elapsed event reports 1 and then 2 with half-second pauses, so the label shows
            // "Retrieving Azure data..." and then blank about once a second.
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Tick);
            _timer.Interval = 1000; // in miliseconds
            _timer.Enabled = true;
            _timer.Start();

            // This first tick runs synchronously on the worker thread, so LoadData begins about
            // one second after DoWork starts.
            timer_Tick(null, null);           
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // ProgressChanged is raised on the UI thread, where the label can be changed.
                _worker.ReportProgress(1);
                System.Threading.Thread.Sleep(500);

                _worker.ReportProgress(2);
                System.Threading.Thread.Sleep(500);
            }
            catch
            {
                // If reporting throws, the timer stops so no further ticks run.
                _timer.Stop();
            }
        }

        private void backgroundWorker1_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {

            // Progress values serve as message codes, not percentages: 1 shows the text, 2 clears
            // it.
            if (e.ProgressPercentage.ToString() == "1")
                toolStripStatusLabel.Text = "Retrieving Azure data...";
            else if (e.ProgressPercentage.ToString() == "2")
            {
                toolStripStatusLabel.Text = "";
            }

        }

        // Finishing job and populating cbKeyVaultName and cbParameterValue controls with client data.
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Error holds an exception thrown by DoWork; a failed login in LoadData returns
            // without one, so that case also shows the success text.
            toolStripStatusLabel.Text = e.Error == null ? "Data successfully retrieved!" : e.Error.Message;
            // Checking the box raises CheckBoxKeyVault_CheckedChanged, which rebuilds the key
            // vault layout and disables Save; because _validateFields is still false, no vault
            // lookup runs there.
            checkBoxKeyVault.Checked = true;
            _timer.Stop();

            // Values from key vault.
            cbKeyVaultName.Items.Clear();
            cbParameterValue.Items.Clear();

            foreach (var item in _clientKeyVaults)
                cbKeyVaultName.Items.Add(item);

            foreach (var item in _clientSecrets)
                cbParameterValue.Items.Add(item);

            // Both fields are prefilled, so they count as touched and valid: choosing the same
            // vault or secret again validates them and turns Save on.
            _validation.FirstKey[2] = _validation.FirstKey[3] = true;
            _validation.ValidControl[2] = _validation.ValidControl[3] = true;

            // A stored vault or secret that is no longer listed is still shown, in gray, and stays
            // invalid until one is chosen from the list (the combo boxes ignore typed keys).
            if (!cbKeyVaultName.Items.Contains(_model.KeyVaultName))
            {
                _invalidKeyVault = _model.KeyVaultName;
                cbKeyVaultName.ForeColor = Color.Gray;
                _validation.ValidControl[3] = false;
            }
            // _validateFields is still false, so setting the text here runs no validation and Save
            // stays disabled until the user picks a value.
            cbKeyVaultName.Text = _model.KeyVaultName;
            if (!cbParameterValue.Items.Contains(_model.ParameterValue))
            {
                _invalidSecret = _model.ParameterValue;
                cbParameterValue.ForeColor = Color.Gray;
                _validation.ValidControl[2] = false;
            }
            cbParameterValue.Text = _model.ParameterValue;

            // From here on, changes are validated again.
            _validateFields = true;
        }

        #endregion

        #region FIELD VALIDATION

        /// <summary>
        /// Validate user input for each control once or until valid and then enables Save button if all control entries are valid. 
        /// Input parameter controlNumber has the same order as List.
        /// </summary>
        private void ValidateInput(int controlNumber)
        {
            if (_validateFields)
            {
                // Visits all four slots once in cyclic order starting at controlNumber, for
                // example 2, 3, 0, 1, and stops at the first touched slot whose check fails;
                // untouched slots are passed over.
                for (int x = 0; x < 4; x++)
                {
                    if (controlNumber == 0) /// Checking Parameter Name (normal) and Key Vault (auto-check).
                    {
                        bool checkUnique = true;

                        // When editing, the unchanged stored name is not tested for uniqueness
                        // against itself.
                        if (_model != null && txtParameterName.Text == _model.ParameterName)
                            checkUnique = false;

                        if (_validation.FirstKey[0] && (!_validation.KeyUp(txtParameterName, 0) || (checkUnique && !_validation.UniqueParameterName(txtParameterName, 0))))
                            break;
                        else
                            controlNumber++;
                    }
                    else if (controlNumber == 1)
                    {
                        /// Sequence New Entry/TextChanged events - Combination of events cause this to happen!
                        /// Checking Parameter Type (always auto-check).
                        if (_validation.FirstKey[1] && !_validation.TextChanged(cbParameterType, 1, "Please select a parameter type."))
                            break;
                        else
                            controlNumber++;

                    }
                    else if (controlNumber == 2)
                    {
                        /// IF USER CHANGES ACTIVE SELECTION AS NEW ENTRY AND SELECTS THE SAME INDEX AS BEFORE NO TextChanged EVENT IS TRIGGERED! 
                        /// Checking Key Vault Value (auto-check) if cbKeyVaultName is hidden and visible. 
                        if (_validation.FirstKey[2] && String.IsNullOrWhiteSpace(cbKeyVaultName.Text)
                            || _validation.FirstKey[2] && !String.IsNullOrWhiteSpace(cbKeyVaultName.Text) && !_validation.TextChanged(cbParameterValue, 2, "Please select a secret name."))
                            break;
                        else
                            controlNumber++;
                    }
                    else if (controlNumber == 3)
                    {
                        /// IF USER CHANGES ACTIVE SELECTION AS NEW ENTRY AND SELECTS THE SAME INDEX AS BEFORE NO TextChanged EVENT IS TRIGGERED! 
                        /// Checking Key Vault Name (auto-check) only when user enables check box.
                        if (_validation.FirstKey[3] && !String.IsNullOrWhiteSpace(cbKeyVaultName.Text) && !_validation.TextChanged(cbKeyVaultName, 3, "Please select a key vault name."))
                            break;
                        else
                            controlNumber = 0;
                    }
                }

                // Save depends on the flags alone, so an early stop in the walk does not by itself
                // disable it; a blank vault name, for instance, stops the walk at the secret slot
                // while both combo slots are already valid.
                if (!_validation.ValidControl.Contains(false))                
                    btnSave.Enabled = true;                
                else
                    btnSave.Enabled = false;
            }
        }

        private void TxtParameterName_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release marks the name as touched, so the first keystroke starts the name
            // checks.
            _validation.FirstKey[0] = true;
            ValidateInput(0);
        }

        private void CbParameterType_TextChanged(object sender, EventArgs e)
        {
            if (_validateFields)
            {
                // The type is checked here and again as slot 1 inside ValidateInput.
                _validation.TextChanged(cbParameterType, 1, "Please select a parameter type.");
                ValidateInput(1);
            }
        }

        private void CbParameterType_DropDown(object sender, EventArgs e)
        {
            cbParameterType.BackColor = Color.White;
        }

        private void CbParameterType_DropDownClosed(object sender, EventArgs e)
        {
            // Reselecting the current item raises no TextChanged, so closing the list revalidates
            // a touched slot.
            if (_validation.FirstKey[1])
                ValidateInput(1);
        }

        private void CbKeyVaultName_TextChanged(object sender, EventArgs e)
        {
            if (_validateFields)
            {
                // Gray marks the stored vault that was not in the loaded list; any other choice
                // turns the text black.
                if (cbKeyVaultName.Text != _invalidKeyVault)
                    cbKeyVaultName.ForeColor = Color.Black;
                else
                    cbKeyVaultName.ForeColor = Color.Gray;

                _validation.TextChanged(cbKeyVaultName, 3, "Please select a key vault name.");
                ValidateInput(3);
            }
        }

        private void CbKeyVaultName_DropDown(object sender, EventArgs e)
        {
            cbKeyVaultName.BackColor = Color.White;
            // The open list is drawn in black even for a missing stored vault; DropDownClosed
            // restores gray if that text is still shown.
            cbKeyVaultName.ForeColor = Color.Black;
        }

        private void CbKeyVaultName_DropDownClosed(object sender, EventArgs e)
        {
            if (cbKeyVaultName.Text != _invalidKeyVault)
                cbKeyVaultName.ForeColor = Color.Black;
            else
                cbKeyVaultName.ForeColor = Color.Gray;

            if (_validation.FirstKey[3])
                ValidateInput(3);
        }

        private void CbParameterValue_TextChanged(object sender, EventArgs e)
        {
            if (_validateFields)
            {
                // Gray marks the stored secret that was not in the loaded list; any other choice
                // turns the text black.
                if (cbParameterValue.Text != _invalidSecret)
                    cbParameterValue.ForeColor = Color.Black;
                else
                    cbParameterValue.ForeColor = Color.Gray;

                _validation.TextChanged(cbParameterValue, 2, "Please select a secret name.");
                ValidateInput(2);
            }
        }

        private void CbParameterValue_DropDown(object sender, EventArgs e)
        {
            cbParameterValue.BackColor = Color.White;
            cbParameterValue.ForeColor = Color.Black;
        }

        private void CbParameterValue_DropDownClosed(object sender, EventArgs e)
        {
            if (cbParameterValue.Text != _invalidSecret)
                cbParameterValue.ForeColor = Color.Black;
            else
                cbParameterValue.ForeColor = Color.Gray;

            // Covers reselecting the current secret, which raises no TextChanged.
            if (_validation.FirstKey[2])
                ValidateInput(2);
        }

        /// Disable typing but keep text selection and scrolling with keys.

        private void CbParameterType_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void CbKeyVaultName_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        private void CbParameterValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.Handled = true;
        }


        #endregion
    }
}
