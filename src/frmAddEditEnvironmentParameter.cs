/*
 * Adds, edits or deletes one environment parameter whose value is either plain text or the name of
 * a secret in an Azure key vault. The constructor creates a four-slot validator, and LoadData
 * fills the name combos and picks add or edit mode. Editing a vault-backed parameter starts a
 * BackgroundWorker that fetches vault and secret names off the UI thread while a timer blinks the
 * status line; its completion fills the combos and paints names it could not find gray. The input
 * handlers feed ValidateInput, which enables Save only when all four slots are valid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

using ELTSnapDeveloper.Controller;

namespace ELTSnapDeveloper
{
    public partial class frmAddEditEnvironmentParameter : Form
    {
        private int _projectID;

        private bool _isNew;

        /// <summary>
        /// Set only when LoadData receives a model naming both an environment and a parameter. The
        /// background load and its completion read its KeyVaultName and ParameterValue, so they run
        /// only in that edit path.
        /// </summary>
        private EnvironmentModel _model;

        /// <summary>
        /// False while the edit load fills controls in code. The key vault handlers and
        /// EnableKeyVaultControls check it, so those assignments neither run validation nor start
        /// fresh Azure queries. RunWorkerCompleted sets it back to true as its last step.
        /// </summary>
        private bool _validateFields = true;

        /// <summary>
        /// Tracks four slots by index: 0 environment name, 1 parameter name, 2 key vault name, 3
        /// value (the text box or the secret combo). FirstKey marks a slot as touched, and
        /// ValidControl marks it as passing.
        /// </summary>
        private ValidationController _validation;

        private KeyVaultController _keyVault;

        /// <summary>
        /// Filled on the worker thread by the parameterless LoadData and copied into the combo
        /// boxes only in RunWorkerCompleted, so the background code never touches controls.
        /// </summary>
        private List<string> _clientKeyVaults = new List<string>();
        private List<string> _clientSecrets = new List<string>();
        /// <summary>
        /// Names from the loaded model that were not found in Azure. The combo handlers paint a
        /// matching name gray, so the stale entry stays marked after the user picks another name
        /// and comes back.
        /// </summary>
        private string _invalidKeyVault = "";
        private string _invalidSecret = "";

        /// <summary>
        /// Initializes a new instance of the <see cref="frmAddEditEnvironmentParameter"/> class.
        /// </summary>
        /// <param name="model">Data model used to load required
        /// data.</param>
        public frmAddEditEnvironmentParameter(EnvironmentModel model)
        {
            InitializeComponent();
            // Created before LoadData because binding the combo boxes and setting their text raise
            // TextChanged, and those handlers call into the validator.
            _validation = new ValidationController(4,
                toolStripStatusLabel);
            LoadData(model);
        }

        /// <summary>
        /// Click event of the Cancel Button. Executes when
        /// the Cancel Button is clicked.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Click event of the Delete Button. Executes when
        /// the Delete Button is clicked.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult dialogResult = MessageBox.Show("Are you sure you want " +
                "to delete selected environment parameter?", "Message",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            // Both buttons carry DialogResult.OK, so the form is about to close after this
            // handler. On No, switching to Ignore makes FormClosing cancel the close, and the
            // dialog stays open.
            if (dialogResult == DialogResult.Yes)
            {
                EnvironmentController _environment = new EnvironmentController();
                // Deletion is keyed by the two names shown, which edit mode locks by disabling
                // both combo boxes.
                _environment.DeleteEnvironmentParameter(
                    cbEnvironmentNames.Text,
                    cbParameters.Text);
                Close();
            }

            else
                DialogResult = DialogResult.Ignore;
        }

        /// <summary>
        /// Click event of the Save Button. Executes when Save
        /// button is clicked.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            EnvironmentController env = new EnvironmentController();
            string parameterValue = "";
            string keyVaultName = "";
            // In key vault mode the stored value is the secret name, and the vault name is saved
            // with it. Otherwise the vault name stays empty, which LoadData reads as a plain value
            // when the parameter is reopened.
            if (checkBoxKeyVault.Checked)
            {
                parameterValue = cbParameterValue.Text;
                keyVaultName = cbKeyVaultName.Text;
            }
            else
            {
                parameterValue = txtValue.Text;
            }
            env.SaveEnvironmentParameter(new EnvironmentModel
            {
                EnvironmentName = cbEnvironmentNames.Text,
                ParameterName = cbParameters.Text,
                ParameterValue = parameterValue,
                KeyVaultName = keyVaultName
            });
            Close();
        }

        private void frmAddEditEnvironmentParameter_FormClosing(object sender,
            FormClosingEventArgs e)
        {
            // Only the declined delete sets Ignore. Any other result, including Cancel and OK from
            // the buttons, lets the form close.
            e.Cancel = (DialogResult == DialogResult.Ignore);
        }

        private void CheckBoxKeyVault_CheckedChanged(object sender, 
            EventArgs e)
        {
            if (checkBoxKeyVault.Checked == true)
            {
                EnableKeyVaultControls();
            }
            else
            {
                DisableKeyVaultControls();
            }
            // Save button important for some checking specific to KeyVault checkbox.
            btnSave.Enabled = false;
        }
        private void CbKeyVaultName_SelectedIndexChanged(object sender, 
            EventArgs e)
        {
            // Skipped while the edit load fills the combos. A newly chosen vault invalidates any
            // earlier secret: the list is reloaded synchronously on the UI thread, and slot 3 is
            // reset to untouched and invalid, so Save stays off until a secret is picked.
            if (_validateFields == true)
            {
                cbParameterValue.Items.Clear();
                btnSave.Enabled = false;
                toolStripStatusLabel.Text = "Searching for secret names...";

                // On a failed login the secret list is left empty, and only the status text
                // reports it.
                if (!_keyVault.Login(false))
                {
                    toolStripStatusLabel.Text = "Connection to Azure could not be " +
                        "established.";
                }
                else
                {
                    List<string> secrets = _keyVault.GetAllSecrets(cbKeyVaultName.Text);
                    foreach (string s in secrets)
                    {
                        cbParameterValue.Items.Add(s);
                    }
                    toolStripStatusLabel.Text = "Secret names successfully found!";
                }

                // The drop-down is sized to one row more than the item count, each row taking
                // Font.Size plus Font.Height. For example, 3 items with size 8 and height 16 give
                // 4 × 24 = 96 pixels; a fractional size is truncated by the int cast.
                cbParameterValue.DropDownHeight = (int)((1 + cbParameterValue.Items.Count) *
                    (cbParameterValue.Font.Size + cbParameterValue.Font.Height));
                _validation.FirstKey[3] = false;
                _validation.ValidControl[3] = false;
            }
        }

        /// <summary>
        /// Switches to the plain-value layout: it moves the value row and buttons up, hides the
        /// vault controls and fixes the form at 385×255 by setting minimum and maximum alike.
        /// </summary>
        private void DisableKeyVaultControls()
        {
            label4.Location = new Point(10, 130);
            txtValue.Location = new Point(111, 128);
            btnDelete.Location = new Point(120, 154);
            btnSave.Location = new Point(201, 154);
            btnCancel.Location = new Point(282, 154);
            labelKeyVaultName.Visible = cbKeyVaultName.Visible = cbParameterValue.Visible = false;
            label4.Text = "Parameter Value";
            // Slot 3 stays touched when the text box already holds text, so that value is still
            // checked on the next validation pass.
            if (string.IsNullOrWhiteSpace(txtValue.Text))
            {
                _validation.FirstKey[3] = false;
            }
            _validation.FirstKey[2] = false;
            // No vault is needed in this mode, so slot 2 counts as valid, while slot 3 must pass
            // again before Save is enabled.
            _validation.ValidControl[2] = true;
            _validation.ValidControl[3] = false;
            // Clearing the vault combo empties its text, which ValidateInput uses to pick the text
            // box over the secret combo for slot 3.
            cbKeyVaultName.Items.Clear();
            cbKeyVaultName.Text = "";
            cbParameterValue.Items.Clear();
            cbParameterValue.Text = "";
            txtValue.Visible = true;
            MinimumSize = MaximumSize = new Size(385, 255);
            toolStripStatusLabel.Text = "";
        }

        private void EnableKeyVaultControls()
        {
            // Both vault slots start untouched and invalid, and any typed plain value is
            // discarded, so a vault and a secret must be chosen before Save can return.
            _validation.FirstKey[2] = _validation.FirstKey[3] = false;
            _validation.ValidControl[2] = _validation.ValidControl[3] = false;
            txtValue.Text = "";

            label4.Location = new Point(10, 158);
            btnDelete.Location = new Point(120, 185);
            btnSave.Location = new Point(201, 185);
            btnCancel.Location = new Point(282, 185);
            labelKeyVaultName.Visible = cbKeyVaultName.Visible = cbParameterValue.Visible = true;
            label4.Text = "Secret Name";
            txtValue.Visible = false;
            MinimumSize = MaximumSize = new Size(385, 285);
            // During an edit load the worker fetches the vault names instead, so the synchronous
            // query here is skipped.
            if (_validateFields == true)
            {
                GetKeyVaults();
            }
        }

        /// <summary>
        /// Loads the needed data according to model received.
        /// </summary>
        /// <param name="model">The model received.</param>
        private void LoadData(EnvironmentModel model)
        {
            EnvironmentController _environment = new EnvironmentController();
            // Both combos bind to the first table of the returned data set and display the named
            // column.
            cbEnvironmentNames.DataSource = _environment.GetAllEnvironments().Tables[0];
            cbEnvironmentNames.DisplayMember = "environment_name";

            ParameterController parameter = new ParameterController();
            cbParameters.DataSource = parameter.GetAllParameters().Tables[0];
            cbParameters.DisplayMember = "parameter_name";

            // A model with both names filled means edit mode; anything else opens an empty add
            // form.
            if (!string.IsNullOrWhiteSpace(model.EnvironmentName)
                    && !string.IsNullOrWhiteSpace(model.ParameterName))
            {
                _validation.Edit();
                _model = model;
                lblTitle.Text = "Edit Environment Parameter";
                cbEnvironmentNames.Text = model.EnvironmentName;
                cbParameters.Text = model.ParameterName;
                txtValue.Text = model.ParameterValue;
                btnDelete.Visible = true;
                cbEnvironmentNames.Enabled =
                    cbParameters.Enabled = false;
                // Slots 0 to 2 are marked as touched, so every later validation pass re-checks
                // them.
                _validation.FirstKey[0] = (_validation.FirstKey[1] 
                    = _validation.FirstKey[2] = true);
                btnSave.Enabled = true;
                // An empty KeyVaultName means the value was stored as plain text. Otherwise the
                // Azure lookup runs on the background worker, so the form opens without waiting
                // for it.
                if (string.IsNullOrWhiteSpace(_model.KeyVaultName))
                {
                    txtValue.Text = model.ParameterValue;
                    _validation.ValidControl[3] = true;
                    DisableKeyVaultControls();
                }
                else
                {
                    _keyVault = new KeyVaultController();
                    // Cleared before EnableKeyVaultControls so that it skips its own synchronous
                    // vault query.
                    _validateFields = false;
                    EnableKeyVaultControls();
                    // Run background worker while the key vault data is retrieved
                    if (!backgroundWorker1.IsBusy)
                    {
                        Application.EnableVisualStyles();
                        backgroundWorker1.RunWorkerAsync();
                    }
                }
            }
            else
            {
                btnCancel.Text = "Cancel";
                btnSave.Enabled = false;
                // Data binding selects the first row, so both indexes are cleared to start the add
                // form with nothing chosen.
                cbEnvironmentNames.SelectedIndex = -1;
                cbParameters.SelectedIndex = -1;
                _validation.ValidControl[3] = true;
                DisableKeyVaultControls();
            }
            _projectID = model.ProjectId;
        }

        /// <summary>
        /// Synchronous vault lookup used when the user turns key vault mode on. It also empties the
        /// secret list, because any earlier secret belonged to another vault.
        /// </summary>
        private void GetKeyVaults()
        {
            _keyVault = new KeyVaultController();
            toolStripStatusLabel.Text = "Searching for key vaults...";
            cbKeyVaultName.Items.Clear();
            cbParameterValue.Items.Clear();

            if (!_keyVault.Login(false))
            {
                toolStripStatusLabel.Text = "Connection to Azure could not be " +
                    "established.";
            }
            else
            {
                List<string> keyVaults = _keyVault.GetAllKeyVaults();
                foreach (string keyVaultName in keyVaults)
                {
                    cbKeyVaultName.Items.Add(keyVaultName);
                }
                toolStripStatusLabel.Text = "Key vaults successfully found!";
            }

            cbKeyVaultName.DropDownHeight = (int)((1 + cbKeyVaultName.Items.Count) *
                (cbKeyVaultName.Font.Size + cbKeyVaultName.Font.Height));
        }
        /// <summary>
        /// Runs on the worker thread and fills only the two lists. If login fails, it shows a
        /// message and returns with both lists empty, which makes RunWorkerCompleted flag both
        /// names as missing. Any exception reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void LoadData()
        {
            _keyVault = new KeyVaultController();
            if (!_keyVault.Login(false))
            {
                MessageBox.Show("Connection to Azure could not be established.");
                return;
            }
            List<string> keyVaults = _keyVault.GetAllKeyVaults();
            foreach (string keyVaultName in keyVaults)
            {
                _clientKeyVaults.Add(keyVaultName);
            }
            // The secrets come from the vault saved in the model, not from a choice made by the
            // user.
            List<string> secrets = _keyVault.GetAllSecrets(_model.KeyVaultName);
            foreach (string secret in secrets)
            {
                _clientSecrets.Add(secret);
            }
        }
        #region backgroundWorkerStart
        /// <summary>
        /// Set by DoWork so that timer callbacks, which run on thread-pool threads, can report
        /// progress through the worker.
        /// </summary>
        private System.ComponentModel.BackgroundWorker _worker = null;
        private System.Timers.Timer _timer = null;

        /// <summary>
        /// Execute BackgroundWorker thread to retrieve data.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, 
            System.ComponentModel.DoWorkEventArgs e)
        {
            // Determine the sender as a background worker object.
            _worker = sender as System.ComponentModel.BackgroundWorker;
            // Initialize background worker that display progress.
            InitTimer();
            // Perform the main function.
            LoadData();
        }

        /// <summary>
        /// Wait for 0.5 seconds before retrieving data
        /// back and forth, until main function is done.
        /// </summary>
        public void InitTimer()
        {
            _timer = new System.Timers.Timer();
            _timer.Elapsed += new ElapsedEventHandler(timer_Tick);
            _timer.Interval = 1000; // in miliseconds
            _timer.Enabled = true;
            _timer.Start();
            // This first tick runs synchronously on the worker thread, so the data load starts
            // only after its two 500 ms sleeps, about one second later.
            timer_Tick(null, null);
        }

        /// <summary>
        /// Check the interval duaration of the timer.
        /// Half of it, retrieve data. Another one, set up 
        /// a blank progress.
        /// </summary>
        private void timer_Tick(object sender, System.EventArgs e)
        {
            // Each tick reports 1 and then 2 half a second apart, which the progress handler turns
            // into a blinking status message; the two halves fill the 1000 ms interval. If
            // reporting throws, the timer is stopped.
            try
            {
                _worker.ReportProgress(1);
                System.Threading.Thread.Sleep(500);

                _worker.ReportProgress(2);
                System.Threading.Thread.Sleep(500);
            }
            catch
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// Change the progress state from progress changed.
        /// After 50% duaration of the tick, retrieve the
        /// data. The another one, set up a blank progress.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, 
            System.ComponentModel.ProgressChangedEventArgs e)
        {
            // ProgressChanged is raised on the thread that started the worker, so the status label
            // can be set here: 1 shows the message and 2 blanks it.
            if (e.ProgressPercentage.ToString() == "1")
            {
                toolStripStatusLabel.Text = "Retrieving Azure data...";
            }
            else if (e.ProgressPercentage.ToString() == "2")
            {
                toolStripStatusLabel.Text = "";
            }
        }

        /// <summary>
        /// Retrieval is successful. Update user through some
        /// events. Some interval duration stop and do the
        /// retrieved data.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, 
            System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // e.Error holds any exception thrown by LoadData, and its message replaces the success
            // text.
            toolStripStatusLabel.Text = e.Error == null ? "Data successfully retrieved!" : e.Error.Message;
            // Checking the box raises CheckedChanged while _validateFields is still false.
            // EnableKeyVaultControls then runs without a new query but resets slots 2 and 3 and
            // disables Save, so the lines below must come after it to restore those slots.
            checkBoxKeyVault.Checked = true;
            _timer.Stop();
            cbKeyVaultName.Items.Clear();
            cbParameterValue.Items.Clear();
            foreach (string keyVaultName in _clientKeyVaults)
            {
                cbKeyVaultName.Items.Add(keyVaultName);
            }
            foreach (string secret in _clientSecrets)
            {
                cbParameterValue.Items.Add(secret);
            }
            // Both vault slots start valid and are turned off only for a name that is missing from
            // the fetched items.
            _validation.ValidControl[2] = _validation.ValidControl[3] = true;
            string errMsg = "The key vault and/or secret specified for this parameter" +
                " are not accessible or no longer exist. Check your Azure connection.";
            bool isWarned = false;
            if (!cbKeyVaultName.Items.Contains(_model.KeyVaultName))
            {
                isWarned = true;
                _invalidKeyVault = _model.KeyVaultName;
                cbKeyVaultName.ForeColor = Color.Gray;
                _validation.ValidControl[2] = false; // Correct and necessary.
            }
            // The saved name is shown even when missing, in gray. Because _validateFields is still
            // false, these Text assignments run no validation.
            cbKeyVaultName.Text = _model.KeyVaultName;
            if (!cbParameterValue.Items.Contains(_model.ParameterValue))
            {
                isWarned = true;
                _invalidSecret = _model.ParameterValue;
                cbParameterValue.ForeColor = Color.Gray;
                _validation.ValidControl[3] = false;
            }
            cbParameterValue.Text = _model.ParameterValue;
            // With either name missing, Save stays disabled until the user chooses a reachable
            // vault or secret.
            if (isWarned)
            {
                MessageBox.Show(errMsg, "Warning",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnSave.Enabled = false;
            }
            // Set last so that the programmatic changes above are not validated.
            _validateFields = true;
        }
        #endregion

        #region Validation

        // validateInput function is the core of this class.
        // It's responsible for performing the validation rules.
        // Sequentialy, when one of the control's value is 
        // changed for the first time it'll be validated. This
        // function always starts with the first control and 
        // evaluates the boolean values known as FirstKey and
        // ValidControl. FirstKey tells whether the control's
        // value is changed (from TextChanged event in the case
        // of FirstKey[0]) while the latter determines whether
        // the value is valid or not (from statements below in 
        // the case of ValidControl[0]). As soon as the value is
        // found invalid, the Save button is turned off and 
        // otherwise needed. The else condition here means
        // FirstKey[1]. Further cases follow the same condition.
        private void ValidateInput(
            int controlNumber)
        {
            // Walks at most four slots, starting at controlNumber and wrapping from 3 to 0;
            // starting at 2, for example, it checks 2, 3, 0, 1. An untouched slot is skipped, and
            // the first failing check stops the walk.
            for (int i = 0; i < 4; ++i)
            {
                if (controlNumber == 0)
                {
                    if (_validation.FirstKey[0] == true)
                    {
                        if (_validation.TextChanged(cbEnvironmentNames, 0,
                                "Please select an environment name.") == false)
                        {
                            break;
                        }
                    }
                    ++controlNumber;
                }
                else if (controlNumber == 1)
                {
                    if (_validation.FirstKey[1] == true)
                    {
                        if (_validation.TextChanged(cbParameters, 1,
                                "Please select or insert a parameter name.") == false)
                        {
                            break;
                        }
                    }
                    ++controlNumber;
                }
                else if (controlNumber == 2)
                {
                    // The vault slot is checked only when a vault name is present, so in
                    // plain-value mode slot 2 keeps the value that DisableKeyVaultControls gave
                    // it.
                    if ((_validation.FirstKey[2] == true) && (!string.IsNullOrWhiteSpace(cbKeyVaultName.Text)))
                    {
                        if (_validation.TextChanged(cbKeyVaultName, 2,
                                "Please select a key vault name.") == false)
                        {
                            break;
                        }
                    }
                    ++controlNumber;
                }
                else if (controlNumber == 3)
                {
                    // Slot 3 checks whichever control holds the value: the text box when no vault
                    // name is set, and the secret combo otherwise.
                    if ( ((_validation.FirstKey[3] == true) && (string.IsNullOrWhiteSpace(cbKeyVaultName.Text)) &&
                            (_validation.KeyUp(txtValue, 3) == false)) || 
                            ((_validation.FirstKey[3] == true) && (!string.IsNullOrWhiteSpace(cbKeyVaultName.Text)) &&
                            (_validation.TextChanged(cbParameterValue, 3,
                                "Please select a secret name.") == false)) )
                    {
                        break;
                    }
                    controlNumber = 0;
                }
            }
            // Save depends on every slot's stored result, not only on the slots visited before a
            // break.
            if (!_validation.ValidControl.Contains(false))
            {
                btnSave.Enabled = true;
            }
            else
            {
                btnSave.Enabled = false;
            }
        }

        // TextChanged event handler for the cbEnvironmentNames control.
        // The goal here is to evaluate the control's value and pass 
        // control index number to the validation function.
        private void CbEnvironmentNames_TextChanged(object sender, 
            EventArgs e)
        {
            // This control's own check runs first; the walk from slot 0 then re-checks every
            // touched slot.
            _validation.TextChanged(cbEnvironmentNames, 0,
                "Please select an environment name.");
            ValidateInput(0);
        }

        // TextChanged event handler for the cbParameters control.
        private void CbParameters_TextChanged(object sender, 
            EventArgs e)
        {
            _validation.TextChanged(cbParameters, 1,
                "Please select or insert a parameter name.");
            ValidateInput(1);
        }

        private void CbParameters_DropDown(object sender,
            EventArgs e)
        {
            cbParameters.BackColor = Color.White;
        }

        private void CbParameters_DropDownClosed(object sender,
            EventArgs e)
        {
            // After a pick, the slots are re-checked only if this combo has already been touched.
            if (_validation.FirstKey[1])
            {
                ValidateInput(1);
            }
        }

        private void CbKeyVaultName_TextChanged(object sender, 
            EventArgs e)
        {
            if (_validateFields == true)
            {
                // A name flagged missing during the edit load stays gray whenever it is shown
                // again; any other name is black.
                if (cbKeyVaultName.Text != _invalidKeyVault)
                {
                    cbKeyVaultName.ForeColor = Color.Black;
                }
                else {
                    cbKeyVaultName.ForeColor = Color.Gray;
                }
                _validation.TextChanged(cbKeyVaultName, 2,
                "Please select a key vault name.");
                ValidateInput(2);
            }
        }

        private void CbKeyVaultName_DropDown(object sender,
            EventArgs e)
        {
            // While the list is open the text is painted black; DropDownClosed paints it gray
            // again if the missing name is still selected.
            cbKeyVaultName.BackColor = Color.White;
            cbKeyVaultName.ForeColor = Color.Black;
        }

        private void CbKeyVaultName_DropDownClosed(object sender,
            EventArgs e)
        {
            if (cbKeyVaultName.Text != _invalidKeyVault)
            {
                cbKeyVaultName.ForeColor = Color.Black;
            }
            else
            {
                cbKeyVaultName.ForeColor = Color.Gray;
            }

            if (_validation.FirstKey[2])
            {
                ValidateInput(2);
            }
        }
        // KeyUp event handler for the txtValue control.
        private void TxtValue_KeyUp(object sender, 
            KeyEventArgs e)
        {
            // Any key release in the text box marks slot 3 as touched. The walk starts at 3, so it
            // then wraps round to re-check slots 0 to 2.
            _validation.FirstKey[3] = true;
            ValidateInput(3);
        }

        private void CbParameterValue_TextChanged(object sender, 
            EventArgs e)
        {
            // Mirrors the vault combo handler for slot 3: gray for the missing secret and black
            // otherwise, then validation from slot 3.
            if (_validateFields == true)
            {
                if (cbParameterValue.Text != _invalidSecret)
                {
                    cbParameterValue.ForeColor = Color.Black;
                }
                else
                {
                    cbParameterValue.ForeColor = Color.Gray;
                }
                _validation.TextChanged(cbParameterValue, 3,
                    "Please select a secret name.");
                ValidateInput(3);
            }
        }

        private void CbParameterValue_DropDown(object sender,
            EventArgs e)
        {
            cbParameterValue.BackColor = Color.White;
            cbParameterValue.ForeColor = Color.Black;
        }

        private void CbParameterValue_DropDownClosed(object sender,
            EventArgs e)
        {
            if (cbParameterValue.Text != _invalidSecret)
            {
                cbParameterValue.ForeColor = Color.Black;
            }
            else
            {
                cbParameterValue.ForeColor = Color.Gray;
            }

            // Re-validates only if slot 3 has already been touched.
            if (_validation.FirstKey[3])
            {
                ValidateInput(3);
            }
        }
        #endregion

        #region No Ability to Enter Data
        // KeyPress event handler for the cbParameters control.
        private void CbParameters_KeyPress(object sender, 
            KeyPressEventArgs e)
        {
            // Discards every typed character, so the combo's text normally changes only when a
            // list item is chosen.
            e.Handled = true;
        }

        // KeyPress event handler for the cbKeyVaultName control.
        private void CbKeyVaultName_KeyPress(object sender,
            KeyPressEventArgs e)
        {
            // Same as for the parameter combo: only list choices change the vault name.
            e.Handled = true;
        }

        // KeyPress event handler for the cbParameterValue control.
        private void CbParameterValue_KeyPress(object sender,
            KeyPressEventArgs e)
        {
            // Same again for the secret combo.
            e.Handled = true;
        }
        #endregion
    }
}
