using System;
using System.Windows.Forms;
using ELTSnapDeveloper.Controller;
using ELTSnapDeveloper.View.AddEditForms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Explains how parameters are named and which may keep their value in Azure Key Vault; from
    /// here a secret can be added and Azure signed in to again. Returns OK when the Key Vault
    /// content or sign-in may have changed, so that the caller reloads its vaults.
    /// </summary>
    public partial class frmHelpParameters : Form
    {
        public frmHelpParameters()
        {
            InitializeComponent();
            txtHelp.Text = string.Join(Environment.NewLine, new[]
            {
                "A data connection keeps its parts as parameters named after it:",
                "    <connection>_Server, <connection>_Database, <connection>_Provider and <connection>_ConnectString.",
                "An SMTP connection keeps its server as <connection>_ServerName.",
                "Saving a connection updates these parameters, and saving one of them updates its connection.",
                "",
                "A parameter is referenced in expressions as @[$Project::<parameter name>]; an environment",
                "parameter of the same name overrides its value when the project runs in that environment.",
                "",
                "Only <connection>_ConnectString parameters may take their value from Azure Key Vault: tick",
                "Key Vault, pick the vault and the secret whose value is the connection string.",
            });
        }

        private bool _changed;

        private void btnAddSecret_Click(object sender, EventArgs e)
        {
            using (var secret = new frmAddEditKeyVaultSecret())
            {
                secret.ShowDialog();
            }
            _changed = true;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            if (new KeyVaultController().Login(true))
                MessageBox.Show("Signed in to Azure.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            _changed = true;
        }

        private void frmHelpParameters_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_changed)
                DialogResult = DialogResult.OK;
        }
    }
}
