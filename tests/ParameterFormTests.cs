/*
 * Drives the parameter screens as a user would, through the Support helpers, and then checks the
 * stored rows through ParameterController and KeyVaultController. Each test creates its own
 * uniquely named project, parameter, connection or vault, so it never collides with rows left by
 * earlier runs. The key-vault tests first call NewVault, which points every later key-vault call
 * in the process at a fresh temporary store and fixes the current directory. Stored parameter rows
 * are read by position: index 1 holds the value and index 4 the vault name.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ELTSnapDeveloper.Controller;
using ELTSnapDeveloper.View.AddEditForms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Parameters through frmDgParameter, and Azure Key Vault through the PowerShell scripts.</summary>
    public class ParameterFormTests
    {
        /// <summary>
        /// Saves a project with a unique name and the "Framework Logging" template group, and
        /// returns the id that SaveProject gives back so the tests can open frmDgParameter on it.
        /// </summary>
        static int NewProject() => new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });

        [Fact]
        public void AddEditCloneShowAndDeleteAParameter()
        {
            int project = NewProject();
            string name = Support.Unique("Parameter");
            var parameters = new ParameterController();
            using (var grid = new frmDgParameter(project, false))
            {
                grid.Show();
                // The add form opens modally, so the click in the trigger does not return until
                // the form closes. WhenShown therefore arms its timer first and runs the lambda
                // inside that form's own loop.
                Support.WhenShown<frmAddEditParameter>(add =>
                {
                    Support.Type(add, "txtParameterName", name);
                    Support.Find<ComboBox>(add, "cbParameterType").Text = "String";
                    Support.Find<TextBox>(add, "txtValue").Text = "first";
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                // Comparing the whole column with a single name checks that the grid holds exactly
                // the new parameter. This only works because the project was created empty at the
                // start of the test.
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));

                // Saving an edit asks first, showing the projects that use the parameter.
                Support.Select(grid, "dgData", 0, name);
                // Saving the edit opens a frmWarningConnection inside the edit form's loop, so the
                // inner WhenShown is triggered by the edit form's save click rather than by the
                // grid.
                Support.WhenShown<frmAddEditParameter>(edit =>
                {
                    Support.Find<TextBox>(edit, "txtValue").Text = "second";
                    Support.WhenShown<frmWarningConnection>(w =>
                    {
                        Assert.Equal("Are you sure you want to save changes for selected parameter?", Support.Find<Label>(w, "lblMessage").Text);
                        // Exactly one project row is expected, matching the single project this
                        // test created.
                        Assert.Single(Support.Column(w, "dgProjects", 0));
                        Support.Click(w, "btnOk");
                    }, () => Support.Click(edit, "btnSave"));
                }, () => Support.Click(grid, "btnEdit"));
                // Reading the stored row back shows that the edit reached the database and did not
                // only change the grid.
                Assert.Equal("second", parameters.GetSelectedParameter(name).Tables[0].Rows[0][1]);

                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmCloneParameter>(clone =>
                {
                    Support.Type(clone, "txtName", name + "c");
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                // The grid's row order is not relied on, so the names are sorted before comparing.
                // The original name sorts first because it is a prefix of name + "c".
                Assert.Equal(new object[] { name, name + "c" }, Support.Column(grid, "dgData", 0).OrderBy(n => n).ToArray());
                // The clone carries the value as it was after the edit, not the first value.
                Assert.Equal("second", parameters.GetSelectedParameter(name + "c").Tables[0].Rows[0][1]);

                Support.Select(grid, "dgData", 0, name + "c");
                // Deleting asks for confirmation in the same warning window; clicking OK confirms
                // it.
                Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(grid, "btnDelete"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                // After the delete the lookup still returns a table, now with no rows.
                Assert.Empty(parameters.GetSelectedParameter(name + "c").Tables[0].Rows);
            }
        }

        [Fact]
        public void DependenciesOfAConnectionParameterNameTheConnectionAndProjects()
        {
            int project = NewProject();
            string connection = Support.Unique("Conn");
            // The dependencies window below is opened for connection + "_Server", for example
            // Conn1a2b3c4d_Server. Its assertions expect this connection and one project, so
            // saving the connection is what links that parameter name to both.
            new ConnectionController().SaveOledbConnection(new ConnectionModel { ConnectionName = connection, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "", ProjectId = project });
            // The assertion below expects the window caption to be the last argument,
            // "Parameters", not the first string.
            using (var show = new frmWarningConnection("Show Dependencies", connection + "_Server", ArgumentTypeEnum.Parameter, "Parameters"))
            {
                show.Show();
                Assert.Equal("Parameters", show.Text);
                // In show-only mode there is nothing to confirm, so the OK button is hidden.
                Assert.False(Support.Find<Button>(show, "btnOk").Visible);
                Assert.Single(Support.Column(show, "dgProjects", 0));
                Assert.Equal(new object[] { connection }, Support.Column(show, "dgOthers", 0));
            }
        }

        [Fact]
        public void ATakenParameterNameIsRefused()
        {
            string name = Support.Unique("Parameter");
            // The name is saved straight through the controller without a ProjectId; the add form
            // below must still treat it as taken.
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = name, ParameterType = "String", ParameterValue = "v", KeyVaultName = "" });
            using (var add = new frmAddEditParameter(new ParameterModel()))
            {
                add.Show();
                // Type raises KeyUp after setting the text, and that is what runs the name check.
                // The check disables Save and writes its message into the first item of the status
                // strip.
                Support.Type(add, "txtParameterName", name);
                Assert.False(Support.Find<Button>(add, "btnSave").Enabled);
                Assert.Equal("The parameter name is already taken.", add.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }

        /// <summary>A local vault store for the Key Vault stand-in, with one empty vault.</summary>
        static string NewVault()
        {
            // A unique folder under the temp path serves as the store, and each vault is a
            // subfolder of it, so a new store starts with exactly one empty vault.
            string store = Path.Combine(Path.GetTempPath(), Support.Unique("vaults"));
            string vault = Support.Unique("vault");
            Directory.CreateDirectory(Path.Combine(store, vault));
            // This is a process-wide variable, and processes the controller starts inherit it. Any
            // test that touches vaults must call NewVault first, or it sees the store of an
            // earlier test.
            Environment.SetEnvironmentVariable("ELT_KEYVAULT_DIR", store);
            // Sets the current directory to the program folder, so relative paths resolve the same
            // way whichever directory the test runner started in.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            return vault;
        }

        [Fact]
        public void KeyVaultScriptsListVaultsAndSecretsAndAddOne()
        {
            string vault = NewVault();
            var keyVault = new KeyVaultController();
            // The fresh store has only the one vault folder, so the list is exactly that name.
            Assert.Equal(new[] { vault }, keyVault.GetAllKeyVaults());
            Assert.Empty(keyVault.GetAllSecrets(vault));
            // AddSecret reports success as true. The following reads confirm the name is listed
            // and the value comes back unchanged.
            Assert.True(keyVault.AddSecret(vault, "Sales-ConnectString", "Server=s;Database=d", "text/plain"));
            Assert.Equal(new[] { "Sales-ConnectString" }, keyVault.GetAllSecrets(vault));
            Assert.Equal("Server=s;Database=d", keyVault.GetSecretValue(vault, "Sales-ConnectString"));
            // A vault that does not exist is reported by the script, not thrown.
            Assert.Null(keyVault.GetAllSecrets(vault + "x"));
        }

        /// <summary>
        /// Polls done for up to 60 seconds, pumping messages with DoEvents between checks so that
        /// work which finishes on the UI thread can run. After the loop, done is checked once more,
        /// and a timeout fails with "timed out".
        /// </summary>
        static void WaitFor(Func<bool> done)
        {
            var started = DateTime.Now;
            // At 50 ms per pass, a full wait is roughly 1200 polls.
            while (!done() && DateTime.Now - started < TimeSpan.FromSeconds(60)) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
            Assert.True(done(), "timed out");
        }

        [Fact]
        public void AConnectStringParameterTakesItsValueFromANewSecret()
        {
            string vault = NewVault();
            string secret = Support.Unique("secret"), name = Support.Unique("Sales") + "_ConnectString";
            using (var help = new frmHelpParameters())
            {
                help.Show();
                // btnAddSecret on the help form opens the secret form. Its vault list may fill
                // only after the form shows, so the test waits for it before picking index 0.
                Support.WhenShown<frmAddEditKeyVaultSecret>(form =>
                {
                    var vaults = Support.Find<ComboBox>(form, "cbKeyVaultName");
                    WaitFor(() => vaults.Items.Count > 0);
                    vaults.SelectedIndex = 0;
                    Support.Type(form, "txtName", secret);
                    Support.Type(form, "txtValue", "Server=s;Database=d");
                    // Saving the secret shows a message box titled "Message", which is answered
                    // with OK.
                    Support.Answer("Message", "OK", () => Support.Click(form, "btnSave"));
                }, () => Support.Click(help, "btnAddSecret"));
            }
            // Reads the secret straight from the store to confirm the form wrote it.
            Assert.Equal("Server=s;Database=d", new KeyVaultController().GetSecretValue(vault, secret));

            using (var add = new frmAddEditParameter(new ParameterModel()))
            {
                add.Show();
                Support.Type(add, "txtParameterName", name);
                Support.Find<ComboBox>(add, "cbParameterType").Text = "String";
                // Checking the key-vault box switches the value input to the two combo boxes. The
                // vault list holds only the new vault, and once that vault is picked, the secret
                // list holds only the new secret.
                Support.Find<CheckBox>(add, "checkBoxKeyVault").Checked = true;
                var vaults = Support.Find<ComboBox>(add, "cbKeyVaultName");
                Assert.Equal(new object[] { vault }, vaults.Items.Cast<object>().ToArray());
                vaults.SelectedIndex = 0;
                var secrets = Support.Find<ComboBox>(add, "cbParameterValue");
                Assert.Equal(new object[] { secret }, secrets.Items.Cast<object>().ToArray());
                secrets.SelectedIndex = 0;
                Support.Click(add, "btnSave");
            }
            var row = new ParameterController().GetSelectedParameter(name).Tables[0].Rows[0];
            // What is stored as the value is the secret's name, not its content, with the vault
            // name in index 4.
            Assert.Equal((secret, vault), (row[1], row[4]));

            // Edited again, it reopens with its vault and secret, and saves with the same secret chosen.
            using (var grid = new frmDgParameter(0, true))
            {
                grid.Show();
                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmAddEditParameter>(edit =>
                {
                    var secrets = Support.Find<ComboBox>(edit, "cbParameterValue");
                    // On reopening, the secret list fills again, so the test waits before reading
                    // the restored selection.
                    WaitFor(() => secrets.Items.Count > 0);
                    Assert.Equal((vault, secret), (Support.Find<ComboBox>(edit, "cbKeyVaultName").Text, secrets.Text));
                    // Raising OnDropDownClosed mimics the user closing the list without choosing
                    // anything else; saving must then keep the same secret.
                    Support.Raise(secrets, "OnDropDownClosed", EventArgs.Empty);
                    // Saving an edit asks for confirmation first, and OK must leave the edit form
                    // with DialogResult.OK.
                    Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(edit, "btnSave"));
                    Assert.Equal(DialogResult.OK, edit.DialogResult);
                }, () => Support.Click(grid, "btnEdit"));
            }
            row = new ParameterController().GetSelectedParameter(name).Tables[0].Rows[0];
            // The row still names the same secret and vault after the edited save.
            Assert.Equal((secret, vault), (row[1], row[4]));
        }
    }
}
