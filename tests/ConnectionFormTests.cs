/*
 * Drives the connection forms as a user would and checks the stored results through the
 * controllers. Each test opens a grid or edit form and works its named controls with the Support
 * helpers. Support.WhenShown takes the handler for a form of the given type first and the action
 * that opens that form second, so the handler code sits above the click that triggers it. The data
 * and SMTP tests follow the same add, edit, clone and delete order, and each later step selects
 * the row an earlier step left behind. Connection values are also checked as parameters named
 * after the connection plus a suffix, such as _Server.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Data and SMTP connections, through frmDgOleDbConnection and frmDgSmtpConnection.</summary>
    public class ConnectionFormTests
    {
        /// <summary>
        /// Saves a new project and returns the number SaveProject gives, which the grid forms take
        /// as their first argument.
        /// </summary>
        static int NewProject() => new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });

        /// <summary>
        /// Takes column 1 of the parameter's rows. SingleOrDefault gives null when there is no row,
        /// which the delete checks rely on, and throws if there are several.
        /// </summary>
        static object ParameterValue(string name) => new ParameterController().GetSelectedParameter(name).Tables[0].Rows.Cast<DataRow>().Select(r => r[1]).SingleOrDefault();

        [Fact]
        public void AddEditCloneAndDeleteADataConnectionWithItsParameters()
        {
            int project = NewProject();
            string name = Support.Unique("Conn");
            var connections = new ConnectionController();
            using (var grid = new frmDgOleDbConnection(project, false))
            {
                grid.Show();
                Support.WhenShown<frmAddEditOleDbConnection>(add =>
                {
                    Support.Type(add, "txtConnectionName", name);
                    Support.Type(add, "txtServerName", "srv1");
                    Support.Type(add, "txtDatabaseName", "db1");
                    // Unlike the SMTP add form, the data connection's save click is wrapped in
                    // Support.Answer, so a second window titled Message is expected and answered
                    // with OK.
                    Support.Answer("Message", "OK", () => Support.Click(add, "btnSave"));
                }, () => Support.Click(grid, "btnSave"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                // Saving the connection also stored its server as the parameter name + "_Server".
                Assert.Equal("srv1", ParameterValue(name + "_Server"));

                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmAddEditOleDbConnection>(edit =>
                {
                    Assert.Equal("db1", Support.Find<TextBox>(edit, "txtDatabaseName").Text);
                    Support.Type(edit, "txtServerName", "srv2");
                    // Saving an existing connection first shows frmWarningConnection; OK lets the
                    // save go on. The Answer call is nested inside the click that opens the
                    // warning, so the message that follows the warning is handled too.
                    Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"),
                        () => Support.Answer("Message", "OK", () => Support.Click(edit, "btnSave")));
                }, () => Support.Click(grid, "btnEdit"));
                // Column 1 of dgData shows the server, so the edit is seen in the grid as well as
                // in the parameter.
                Assert.Equal(new object[] { "srv2" }, Support.Column(grid, "dgData", 1));
                Assert.Equal("srv2", ParameterValue(name + "_Server"));

                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmCloneConnection>(clone =>
                {
                    Support.Type(clone, "txtName", name + "c");
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                // Sorted because the test does not rely on the grid's row order; name + "c" sorts
                // after name.
                Assert.Equal(new object[] { name, name + "c" }, Support.Column(grid, "dgData", 0).OrderBy(n => n).ToArray());
                // The clone copied the original's parameters under the new name and added them to
                // the same project.
                Assert.Equal("db1", ParameterValue(name + "c_Database"));
                Assert.Contains(name + "c_Database", new ParameterController().GetParametersInProject(project).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));

                Support.Select(grid, "dgData", 0, name + "c");
                // Delete also goes through frmWarningConnection, and only OK confirms it.
                Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(grid, "btnDelete"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                // Deleting the connection removed its parameters as well, so ParameterValue finds
                // no row and gives null.
                Assert.Null(ParameterValue(name + "c_Database"));
            }
        }

        [Fact]
        public void TheSecretButtonKeepsTheConnectionStringAsAParameter()
        {
            string name = Support.Unique("Conn");
            new ConnectionController().SaveOledbConnection(new ConnectionModel { ConnectionName = name, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "" });
            // A separate model with the same values stands for the row just saved, so the form
            // edits that connection.
            var model = new ConnectionModel { ConnectionName = name, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "" };
            using (var edit = new frmAddEditOleDbConnection(model))
            {
                edit.Show();
                // No such parameter yet: the parameter form opens with the name given.
                Support.WhenShown<frmAddEditParameter>(parameter =>
                {
                    // The parameter does not exist yet, so the form opens with the name derived
                    // from the connection name.
                    Assert.Equal(name + "_ConnectString", Support.Find<TextBox>(parameter, "txtParameterName").Text);
                    Support.Find<ComboBox>(parameter, "cbParameterType").Text = "String";
                    Support.Find<TextBox>(parameter, "txtValue").Text = "Server=s;Database=d";
                    Support.Click(parameter, "btnSave");
                }, () => Support.Click(edit, "buttonSecretConnectionString"));
                // After the parameter is saved, its value is shown in the edit form's connection
                // string box.
                Assert.Equal("Server=s;Database=d", Support.Find<TextBox>(edit, "txtConnectionString").Text);

                // Now it exists: it opens with its type and plain value, not as a Key Vault secret.
                Support.WhenShown<frmAddEditParameter>(parameter =>
                {
                    Assert.Equal("String", Support.Find<ComboBox>(parameter, "cbParameterType").Text);
                    Assert.False(Support.Find<CheckBox>(parameter, "checkBoxKeyVault").Checked);
                    Assert.Equal("Server=s;Database=d", Support.Find<TextBox>(parameter, "txtValue").Text);
                }, () => Support.Click(edit, "buttonSecretConnectionString"));
            }
        }

        [Fact]
        public void AddEditCloneAndDeleteAnSmtpConnection()
        {
            int project = NewProject();
            string name = Support.Unique("Smtp");
            var connections = new ConnectionController();
            using (var grid = new frmDgSmtpConnection(project, false))
            {
                grid.Show();
                Support.WhenShown<frmAddEditSmtpConnection>(add =>
                {
                    Support.Type(add, "txtConnectionName", name);
                    Support.Type(add, "txtServerName", "mail1");
                    Support.Find<TextBox>(add, "txtUsername").Text = "user";
                    Support.Find<TextBox>(add, "txtPassword").Text = "secret";
                    Support.Click(add, "btnSave");
                }, () => Support.Click(grid, "btnSave"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                Assert.Equal("mail1", ParameterValue(name + "_ServerName"));

                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmAddEditSmtpConnection>(edit =>
                {
                    // The edit form loads the stored password, not an empty box.
                    Assert.Equal("secret", Support.Find<TextBox>(edit, "txtPassword").Text);
                    Support.Type(edit, "txtServerName", "mail2");
                    Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(edit, "btnSave"));
                }, () => Support.Click(grid, "btnEdit"));
                Assert.Equal(new object[] { "mail2" }, Support.Column(grid, "dgData", 1));

                Support.Select(grid, "dgData", 0, name);
                Support.WhenShown<frmCloneConnection>(clone =>
                {
                    Support.Type(clone, "txtName", name + "c");
                    Support.Click(clone, "btnSave");
                }, () => Support.Click(grid, "btnClone"));
                var clone = connections.GetSelectedSmtpConnection(name + "c").Tables[0].Rows[0];
                // Columns 1, 3 and 4 of the clone's row hold server, user and password, so the
                // clone kept the edited server and the credentials.
                Assert.Equal(("mail2", "user", "secret"), (clone[1], clone[3], clone[4]));

                Support.Select(grid, "dgData", 0, name + "c");
                Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(grid, "btnDelete"));
                Assert.Equal(new object[] { name }, Support.Column(grid, "dgData", 0));
                Assert.Empty(connections.GetSelectedSmtpConnection(name + "c").Tables[0].Rows);
            }
        }

        [Fact]
        public void ATakenConnectionNameIsRefused()
        {
            string name = Support.Unique("Smtp");
            new ConnectionController().SaveSmtpConnection(new ConnectionModel { ConnectionName = name, ServerName = "m" });
            using (var add = new frmAddEditOleDbConnection(new ConnectionModel()))
            {
                add.Show();
                Support.Type(add, "txtConnectionName", name);
                // The name belongs to an SMTP connection, yet the data connection form refuses it,
                // so connection names are checked across both kinds. The message is shown as the
                // status strip's first item.
                Assert.False(Support.Find<Button>(add, "btnSave").Enabled);
                Assert.Equal("The connection name is already taken.", add.Controls.OfType<StatusStrip>().Single().Items[0].Text);
            }
        }
    }
}
