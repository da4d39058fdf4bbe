/*
 * Runs vault and secret operations through PowerShell scripts kept in a relative scripts folder
 * and reads the results back from variables the scripts leave in session state. Each public
 * operation first calls Login with forceLogin false, which uses its own runspace. It then opens a
 * second runspace, sets the process execution policy, adds its script with named parameters and
 * invokes it. The scripts report failure through a boolean exception variable, and results come
 * back through named variables such as all_key_vault_names or secret_value. Any .NET exception is
 * logged through ErrorLogController and shown in a message box, so callers get a fallback value
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Windows.Forms;

namespace ELTSnapDeveloper.Controller
{
    class KeyVaultController
    {
        /// <summary>
        /// Base folder for every script path built in the constructor; the paths stay relative, so
        /// moving the scripts means changing only this value.
        /// </summary>
        private string _scriptsDirectory = @".\\powershell_scripts";
        private string _loginScript = "";
        private string _getAllSecretsScript = "";
        private string _getSecretValueScript = "";
        private string _addSecretScript = "";
        private string _getAllKeyVaultsScript = "";
        /// <summary>
        /// Runs before each script so the .ps1 files may execute inside the runspace; the Process
        /// scope limits the policy change to the current process and leaves user and machine
        /// settings untouched.
        /// </summary>
        string _executionPolicy = "Set-ExecutionPolicy -Scope Process Bypass";

        public KeyVaultController()
        {
            _loginScript = _scriptsDirectory + @"\azure_authenticate.ps1";
            _getAllSecretsScript = _scriptsDirectory + @"\get_all_secrets.ps1";
            _getSecretValueScript = _scriptsDirectory + @"\get_secret_value.ps1";
            _addSecretScript = _scriptsDirectory + @"\add_secret.ps1";
            _getAllKeyVaultsScript = _scriptsDirectory + @"\get_key_vault_names.ps1";
        }

        /// <summary>
        /// Runs the authentication script with a -login argument of "Y" when forceLogin is true and
        /// "N" otherwise. It then reads two variables the script must set: exceptionMessage, shown
        /// in an error box unless it equals "OK", and exception, whose negation is returned. If
        /// either variable is missing, ToString or the unboxing cast throws, and the catch logs the
        /// error and returns false.
        /// </summary>
        public bool Login(bool forceLogin)
        {
            try
            {
                string force = forceLogin ? "Y" : "N";
                using (Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
                {
                    runspace.Open();
                    RunspaceInvoke runSpaceInvoker = new RunspaceInvoke(runspace);
                    runSpaceInvoker.Invoke(_executionPolicy);
                    Pipeline pipeline = runspace.CreatePipeline();
                    var myCommand = new Command(_loginScript);
                    var login = new CommandParameter("login", force);
                    myCommand.Parameters.Add(login);
                    pipeline.Commands.Add(myCommand);
                    // Results are not taken from the pipeline output; the script's variables are
                    // read from session state after Invoke returns.
                    pipeline.Invoke();

                    string exceptionMessage = runspace.SessionStateProxy.PSVariable.GetValue("exceptionMessage").ToString();

                    if (exceptionMessage != "OK")
                    {
                        MessageBox.Show(exceptionMessage, "PowerShell Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }

                    return !(bool)runspace.SessionStateProxy.PSVariable.GetValue("exception");
                }
            }
            catch (Exception ex)
            {
                // Every failure inside the try block ends here: the exception is logged, shown to
                // the user and reported to the caller as false.
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Returns vault names from the all_key_vault_names variable. It returns null when the
        /// script set exception to true, and the list as filled so far (normally empty) when a .NET
        /// exception is caught, so callers must handle null and empty separately.
        /// </summary>
        public List<string> GetAllKeyVaults()
        {
            List<string> names = new List<string>();

            try
            {
                // The login result is not checked; the listing script's own exception flag decides
                // whether null is returned.
                this.Login(false);

                using (Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
                {
                    runspace.Open();
                    RunspaceInvoke runSpaceInvoker = new RunspaceInvoke(runspace);
                    runSpaceInvoker.Invoke(_executionPolicy);
                    Pipeline pipeline = runspace.CreatePipeline();

                    var myCommand = new Command(_getAllKeyVaultsScript);
                    // The policy command is also added as the first pipeline step, so it runs
                    // again right before the script in the same invocation.
                    pipeline.Commands.AddScript(_executionPolicy);              
                    pipeline.Commands.Add(myCommand);
                    pipeline.Invoke();

                    if ((bool)runspace.SessionStateProxy.PSVariable.GetValue("exception"))
                    {
                        return null;
                    }

                    // The variable must hold an object array. A value of another type makes the
                    // cast throw InvalidCastException, and a null value makes Length throw; the
                    // catch handles both and the empty list is returned.
                    object[] keyVaultNames = (object[])runspace.SessionStateProxy.PSVariable.GetValue("all_key_vault_names");

                    for (int i = 0; i < keyVaultNames.Length; i++)
                    {
                        names.Add(keyVaultNames[i].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return names;
        }

        /// <summary>
        /// Follows the same steps as GetAllKeyVaults but passes vaultName as -vault_name and reads
        /// all_secret_names. Null means the script reported an exception, while an empty list can
        /// mean either no secrets or a caught .NET exception.
        /// </summary>
        public List<string> GetAllSecrets(string vaultName)
        {
            List<string> names = new List<string>();

            try
            {
                this.Login(false);

                using (Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
                {
                    runspace.Open();
                    RunspaceInvoke runSpaceInvoker = new RunspaceInvoke(runspace);
                    runSpaceInvoker.Invoke(_executionPolicy);
                    Pipeline pipeline = runspace.CreatePipeline();

                    var myCommand = new Command(_getAllSecretsScript);
                    var vaultNameParameter = new CommandParameter("vault_name", vaultName);
                    myCommand.Parameters.Add(vaultNameParameter);
                    pipeline.Commands.AddScript(_executionPolicy);
                    pipeline.Commands.Add(myCommand);
                    pipeline.Invoke();

                    if ((bool)runspace.SessionStateProxy.PSVariable.GetValue("exception"))
                    {
                        return null;
                    }

                    object[] secretNames = (object[])runspace.SessionStateProxy.PSVariable.GetValue("all_secret_names");

                    for (int i = 0; i < secretNames.Length; i++)
                    {
                        names.Add(secretNames[i].ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return names;
        }

        /// <summary>
        /// Passes -vault_name and -secret_name and returns the secret_value variable as a string.
        /// There are three outcomes: the value, null when the script set exception, and
        /// string.Empty when a .NET exception was caught, so an empty return does not prove the
        /// secret itself is empty.
        /// </summary>
        public string GetSecretValue(string vaultName, string secretName)
        {
            try
            {
                this.Login(false);

                using (Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
                {
                    runspace.Open();
                    RunspaceInvoke runSpaceInvoker = new RunspaceInvoke(runspace);
                    runSpaceInvoker.Invoke(_executionPolicy);
                    Pipeline pipeline = runspace.CreatePipeline();

                    var myCommand = new Command(_getSecretValueScript);
                    var vaultNameParameter = new CommandParameter("vault_name", vaultName);
                    var secretNameParameter = new CommandParameter("secret_name", secretName);
                    myCommand.Parameters.Add(vaultNameParameter);
                    myCommand.Parameters.Add(secretNameParameter);
                    pipeline.Commands.AddScript(_executionPolicy);
                    pipeline.Commands.Add(myCommand);
                    pipeline.Invoke();

                    if ((bool)runspace.SessionStateProxy.PSVariable.GetValue("exception"))
                    {
                        return null;
                    }

                    return runspace.SessionStateProxy.PSVariable.GetValue("secret_value").ToString();
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return string.Empty;
            }
        }

        /// <summary>
        /// Passes -vault_name, -secret_name, -secret_value and -content_type and returns true only
        /// when the script left exception false; the earlier Login call does not affect the result.
        /// </summary>
        public bool AddSecret(string vaultName, string secretName, string secretValue, string contentType)
        {
            try
            {
                this.Login(false);

                using (Runspace runspace = RunspaceFactory.CreateRunspace(RunspaceConfiguration.Create()))
                {
                    runspace.Open();
                    RunspaceInvoke runSpaceInvoker = new RunspaceInvoke(runspace);
                    runSpaceInvoker.Invoke(_executionPolicy);
                    Pipeline pipeline = runspace.CreatePipeline();

                    var myCommand = new Command(_addSecretScript);
                    var vaultNameParameter = new CommandParameter("vault_name", vaultName);
                    var secretNameParameter = new CommandParameter("secret_name", secretName);
                    var secretValueParameter = new CommandParameter("secret_value", secretValue);
                    var contentTypeParameter = new CommandParameter("content_type", contentType);
                    myCommand.Parameters.Add(vaultNameParameter);
                    myCommand.Parameters.Add(secretNameParameter);
                    myCommand.Parameters.Add(secretValueParameter);
                    myCommand.Parameters.Add(contentTypeParameter);
                    pipeline.Commands.AddScript(_executionPolicy);
                    pipeline.Commands.Add(myCommand);
                    pipeline.Invoke();

                    return !(bool)runspace.SessionStateProxy.PSVariable.GetValue("exception");
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);

                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

    }
}
