/*
 * Exercises the main window and the program's startup. Tests either start the program's own entry
 * point through reflection or build frmMain directly, then drive it through its menu items,
 * buttons and list boxes. Private fields of frmMain are reached by name through Member, because
 * tool-strip menu items are not controls and the arrow buttons are picture boxes without a
 * Support.Click path. Tests that change the application's configuration file restore it in a
 * finally block and reload the configuration, since later tests and the licence check read it.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>The main window and startup, as Program starts them.</summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Sets the working directory to the test assembly's folder, so relative paths the program
        /// opens resolve there rather than wherever the test runner started.
        /// </summary>
        public MainWindowTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Finds the non-public static Program.Main and invokes it with no arguments, which runs
        /// the whole startup on the test thread and returns only when Main does.
        /// </summary>
        static void StartProgram() => typeof(frmMain).Assembly.GetType("ELTSnapDeveloper.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);

        /// <summary>
        /// Reads a private instance field of frmMain by name and casts it to T. A wrong name makes
        /// GetField return null, and the call then throws.
        /// </summary>
        static T Member<T>(frmMain main, string name) => (T)typeof(frmMain).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);

        /// <summary>
        /// Returns each item's text as the list box displays it, through GetItemText, rather than
        /// the bound objects.
        /// </summary>
        static string[] Items(ListBox list) => list.Items.Cast<object>().Select(list.GetItemText).ToArray();

        /// <summary>
        /// Selects the project by value and then raises OnSelectionChangeCommitted by hand, because
        /// setting SelectedValue in code does not raise SelectionChangeCommitted, the event the
        /// window's handling of a chosen project hangs on.
        /// </summary>
        static void ChooseProject(frmMain main, int project)
        {
            var projects = Support.Find<ComboBox>(main, "cbProjects");
            projects.SelectedValue = project;
            Support.Raise(projects, "OnSelectionChangeCommitted", EventArgs.Empty);
        }

        [Fact]
        public void StartupWithAGoodConnectionShowsTheProjects()
        {
            string project = Support.Unique("Project");
            new ProjectController().SaveProject(new ProjectModel { ProjectName = project, TemplateGroup = "Framework Logging" });
            // A missing error log table is created again at the start.
            Support.Query("DROP TABLE [dbo].[application_error_log]");
            // No window titled Error message may appear during startup. The handler checks the
            // project list and the connection summary built from the configured server and
            // database.
            Assert.Equal(0, Support.CloseWindows("Error message", () => Support.WhenShown<frmMain>(main =>
            {
                var projects = Support.Find<ComboBox>(main, "cbProjects");
                Assert.Contains(project, projects.Items.Cast<object>().Select(projects.GetItemText));
                Assert.Equal("Server Name = localhost; Database Name = elt", Support.Find<TextBox>(main, "txtConnectionString").Text);
                // Closing the main window ends every message loop of the process (its FormClosed
                // calls Application.Exit), which the other tests still need; disposing it does not.
                main.Dispose();
            }, StartProgram)));
            // After startup, the error log table that was dropped exists again.
            Assert.True(new ErrorLogController().CheckIfAppliactionLogTableExistis());
        }

        [Fact]
        public void AnUnknownKeyIsRefusedAndTheLicenceThenSendsStartupToTheKeyWindow()
        {
            try
            {
                // Rereads the configuration file before the register window reads its settings.
                Support.ReloadConfiguration();
                using (var register = new frmRegister())
                {
                    register.Show();
                    Support.Type(register, "txtKey", "00000000-0000-0000-0000-000000000000");
                    // Answer clicks OK on the box titled Message that the click raises and returns
                    // its text; the register window must stay open after a refused key.
                    string text = Support.Answer("Message", "OK", () => Support.Click(register, "btnRegister"));
                    Assert.Contains("The subscription key is not valid.", text);
                    Assert.True(register.Visible);
                }
                Support.ReloadConfiguration();
                // The code stores even a refused key, so the next start finds no valid licence.
                string message = null;
                // Starting the program now shows both the expired-licence message, answered OK,
                // and the frmExpiredLicence window.
                Support.WhenShown<frmExpiredLicence>(licence => { }, () => message = Support.Answer("Message", "OK", StartProgram));
                Assert.Contains("User license is expired.", message);
            }
            finally
            {
                // Removes the stored key from the configuration file, saves it and reloads, so the
                // licence check after this test and later tests run without a key.
                var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                config.AppSettings.Settings.Remove("SubscriptionKey");
                config.Save(ConfigurationSaveMode.Full);
                Support.ReloadConfiguration();
            }
            // With no key stored, the licence check answers Valid license.
            Assert.Equal("Valid license.", new CheckLicenceController().CheckLicence());
        }

        [Fact]
        public void EachViewListsTheProjectsItemsAndTheAvailableOnesAndMovesThem()
        {
            string tag = Support.Unique("");
            // One item of each kind is created, all sharing the tag. Out and Par are left outside
            // the project, so they show up as available.
            int project = new ProjectController().SaveProject(new ProjectModel { ProjectName = "Project" + tag, TemplateGroup = "Framework Logging" });
            var connections = new ConnectionController();
            connections.SaveOledbConnection(new ConnectionModel { ConnectionName = "In" + tag, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "", ProjectId = project });
            connections.SaveOledbConnection(new ConnectionModel { ConnectionName = "Out" + tag, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "" });
            connections.SaveSmtpConnection(new ConnectionModel { ConnectionName = "Mail" + tag, ServerName = "m", ProjectId = project });
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = "Par" + tag, ParameterType = "String", ParameterValue = "v", KeyVaultName = "" });
            new PackageController().SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = "Execute SQL - " + tag, OldPackageName = "Execute SQL - " + tag, ProjectId = project });
            new EnvironmentController().SaveEnvironment(new EnvironmentModel { EnvironmentName = "Env" + tag, TemplateGroup = "Framework Logging", ProjectId = project });

            using (var main = new frmMain())
            {
                main.Show();
                ChooseProject(main, project);
                var inProject = Support.Find<ListBox>(main, "lbProjectData");
                var available = Support.Find<ListBox>(main, "lbAvailableData");
                // Right after a project is chosen, the window lists its packages, numbered as
                // GetPackagesInProject numbers them.
                Assert.Equal(new[] { "1 , Execute SQL - " + tag }, Items(inProject));

                // Each view menu item swaps what both lists show: the project's items of that kind
                // in the in-project list, and items outside it in the available list.
                Member<ToolStripMenuItem>(main, "oleDbConnections").PerformClick();
                Assert.Equal(new[] { "In" + tag }, Items(inProject));
                Assert.Contains("Out" + tag, Items(available));
                Member<ToolStripMenuItem>(main, "SMTPConnections").PerformClick();
                Assert.Equal(new[] { "Mail" + tag }, Items(inProject));
                Member<ToolStripMenuItem>(main, "environments").PerformClick();
                Assert.Equal(new[] { "Env" + tag }, Items(inProject));
                Member<ToolStripMenuItem>(main, "parameters").PerformClick();
                // Par was saved with no project, so it appears only in the available list.
                Assert.DoesNotContain("Par" + tag, Items(inProject));
                Assert.Contains("Par" + tag, Items(available));

                // The arrows move the selected item into the project and back out.
                available.SelectedIndex = Array.IndexOf(Items(available), "Par" + tag);
                // btnMoveLeft is a picture box, so its click is raised through OnClick; it moves
                // the selected available item into the project.
                Support.Raise(Member<PictureBox>(main, "btnMoveLeft"), "OnClick", EventArgs.Empty);
                Assert.Contains("Par" + tag, Items(inProject));
                // The move is written to the database, not only to the list box.
                Assert.Equal("Par" + tag, new ParameterController().GetParametersInProject(project).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]).Single(n => n.ToString() == "Par" + tag));
                inProject.SelectedIndex = Array.IndexOf(Items(inProject), "Par" + tag);
                Support.Raise(Member<PictureBox>(main, "btnMoveRight"), "OnClick", EventArgs.Empty);
                Assert.DoesNotContain("Par" + tag, Items(inProject));
                Assert.Contains("Par" + tag, Items(available));
            }
        }

        [Fact]
        public void ShowDependenciesReportsTheRightClickedAvailableItemWhileAnInProjectItemIsSelected()
        {
            string tag = Support.Unique("");
            int project = new ProjectController().SaveProject(new ProjectModel { ProjectName = "Project" + tag, TemplateGroup = "Framework Logging" });
            var connections = new ConnectionController();
            connections.SaveOledbConnection(new ConnectionModel { ConnectionName = "In" + tag, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "", ProjectId = project });
            connections.SaveOledbConnection(new ConnectionModel { ConnectionName = "In2" + tag, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "", ProjectId = project });
            connections.SaveOledbConnection(new ConnectionModel { ConnectionName = "Out" + tag, ServerName = "s", DatabaseName = "d", Provider = "p", CustomConnectString = "" });
            using (var main = new frmMain())
            {
                main.Show();
                ChooseProject(main, project);
                Member<ToolStripMenuItem>(main, "oleDbConnections").PerformClick();
                var inProject = Support.Find<ListBox>(main, "lbProjectData");
                var available = Support.Find<ListBox>(main, "lbAvailableData");
                // An in-project item is selected on purpose, so the test shows that the dependency
                // report follows the right-clicked available item instead.
                inProject.SelectedIndex = 1;
                int index = Array.IndexOf(Items(available), "Out" + tag);
                // Scrolling the item to the top makes its rectangle visible, so a right-click two
                // pixels inside that rectangle lands on Out.
                available.TopIndex = index;
                var item = available.GetItemRectangle(index);
                Support.Raise(available, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, item.X + 2, item.Y + 2, 0));
                Support.WhenShown<frmWarningConnection>(f => Assert.Equal("Show Dependencies for 'Out" + tag + "'", Support.Find<Label>(f, "lblMessage").Text),
                    () => Member<ToolStripMenuItem>(main, "showDependenciesToolStripMenuItem").PerformClick());
                // Closes the context menu that the right-click opened before the window is
                // disposed.
                Member<ContextMenuStrip>(main, "cmsShowDependencies").Close();
            }
        }

        [Fact]
        public void TheProjectRunsAndItsOutputIsShown()
        {
            string name = Support.Unique("Project");
            int project = new ProjectController().SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            using (var main = new frmMain())
            {
                main.Show();
                ChooseProject(main, project);
                // Index 0 of the template group list is chosen before the run.
                Support.Find<ComboBox>(main, "cbTemplateGroup").SelectedIndex = 0;
                Member<ToolStripMenuItem>(main, "parameters").PerformClick();
                // Run first asks for confirmation, which is accepted with OK.
                Support.WhenShown<frmRunConfirmationForm>(confirm => Support.Click(confirm, "btnOk"), () => Support.Click(main, "btnRun"));
                var progress = Support.Find<RichTextBox>(main, "txtProgress");
                var started = DateTime.Now;
                // The run's output arrives while this thread waits. The loop pumps window messages
                // with DoEvents and stops once Project: appears or after 30 seconds, and the
                // assertions then check both lines.
                while (!progress.Text.Contains("Project:") && DateTime.Now - started < TimeSpan.FromSeconds(30))
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                Assert.Contains($"Processing project '{name}' has been started.", progress.Text);
                Assert.Contains($"Project: {name} - run of the project requested.", progress.Text);
            }
        }

        [Fact]
        public void TheConnectionIsChangedAndSaved()
        {
            using (var main = new frmMain())
            {
                main.Show();
                try
                {
                    Support.WhenShown<frmConnectionChange>(change =>
                    {
                        // The change window opens on the server from the current configuration,
                        // localhost.
                        Assert.Equal("localhost", Support.Find<TextBox>(change, "txtServerName").Text);
                        Support.Find<TextBox>(change, "txtServerName").Text = "127.0.0.1";
                        Support.Click(change, "btnSave");
                    }, () => Support.Click(main, "btnChangeConn"));
                    // Saving writes the new connection string to the configuration and refreshes
                    // the main window's summary.
                    Assert.Equal("Server=127.0.0.1;Database=elt;Integrated Security=True", ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString());
                    Assert.Equal("Server Name = 127.0.0.1; Database Name = elt", Support.Find<TextBox>(main, "txtConnectionString").Text);

                    // A database that cannot be reached is not saved.
                    Support.WhenShown<frmConnectionChange>(change =>
                    {
                        Support.Find<TextBox>(change, "txtDatabaseName").Text = "missing";
                        Support.Click(change, "btnSave");
                        // The save is refused with the window still open, and the stored string
                        // keeps the earlier server.
                        Assert.True(change.Visible);
                    }, () => Support.Click(main, "btnChangeConn"));
                    Assert.Equal("Server=127.0.0.1;Database=elt;Integrated Security=True", ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString());
                }
                finally
                {
                    var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                    // Puts back the localhost connection string that the other tests expect.
                    config.ConnectionStrings.ConnectionStrings["ELTSnapConnection"].ConnectionString = "Server=localhost;Database=elt;Integrated Security=True";
                    config.Save(ConfigurationSaveMode.Modified);
                    Support.ReloadConfiguration();
                }
            }
        }

        [Fact]
        public void EveryMenuItemAndButtonOpensItsWindow()
        {
            string name = Support.Unique("Project");
            int project = new ProjectController().SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            new PackageController().SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = "Execute SQL - " + name, OldPackageName = "Execute SQL - " + name, ProjectId = project });
            using (var main = new frmMain())
            {
                main.Show();
                ChooseProject(main, project);
                // Pairs each private menu-item field with the window type its click must open.
                // Each click is handed to WhenShown with a predicate that matches that exact type.
                var opens = new (string item, Type window)[]
                {
                    ("menuItemShowPreview", typeof(frmDgProject)), ("meniItemAddNewProject", typeof(frmAddEditProject)),
                    ("projectDependenciesToolStripMenuItem", typeof(frmDgProjectRules)), ("previewToolStripMenuItem1", typeof(frmDgOleDbConnection)),
                    ("meniItemAddOledbConnection", typeof(frmAddEditOleDbConnection)), ("previewToolStripMenuItem2", typeof(frmDgSmtpConnection)),
                    ("menuItemAddSmtp", typeof(frmAddEditSmtpConnection)), ("menuItemParameter", typeof(frmDgParameter)),
                    ("menuItemAddParameter", typeof(frmAddEditParameter)), ("packageConfigDataFlowToolStripMenuItem", typeof(frmPackageDataFlow)),
                    ("executeSQLPackageToolStripMenuItem", typeof(frmPackageExecuteSQL)), ("executeProcessPackageToolStripMenuItem", typeof(frmPackageExecuteProcess)),
                    ("addForeachExecuteSQLPackageToolStripMenuItem", typeof(frmPackageForeachExecuteSQL)), ("registerProductToolStripMenuItem", typeof(frmRegister)),
                    ("previewToolStripMenuItem6", typeof(frmDgEnvironments)), ("menuItemAddEnvironment", typeof(frmAddEnvironment)),
                    ("previewToolStripMenuItem7", typeof(frmDgEnvironmentParameter)), ("menuItemAddEnvironmentParameter", typeof(frmAddEditEnvironmentParameter)),
                    ("uploadToolStripMenuItem", typeof(SnapMart.frmSnapMart)), ("aboutToolStripMenuItem", typeof(frmAbout)),
                };
                foreach (var (item, window) in opens)
                    Support.WhenShown(f => f.GetType() == window, f => { }, () => Member<ToolStripMenuItem>(main, item).PerformClick());

                // The runtime command names the server, database and project; removing runtime/
                // lets the check hold whether or not the command carries that path prefix.
                Support.WhenShown<frmCommand>(f => Assert.StartsWith("Runtime -server \"localhost\" -database \"elt\" -project \"" + name + "\"", Support.Find<TextBox>(f, "txtCommand").Text.Replace("runtime/", "")), () => Support.Click(main, "btnRuntimeCommand"));
                // The schedule window opens with the job named after the project.
                Support.WhenShown<frmScheduleMain>(f => Assert.Equal(name, Support.Find<TextBox>(f, "txtJobName").Text), () => Support.Click(main, "btnRunSnap"));
                Support.WhenShown<frmSequenceNumber>(f => { }, () => Support.Click(main, "btnSequenceNumber"));
                Support.WhenShown<frmConnectionChange>(f => { }, () => Support.Click(main, "btnChangeConn"));

                // The In Project package's own menu: edit, run and its dependencies.
                var inProject = Support.Find<ListBox>(main, "lbProjectData");
                // Index 0 is the Execute SQL package, the project's only package.
                inProject.SelectedIndex = 0;
                Support.WhenShown<frmPackageExecuteSQL>(f => Assert.Equal("Execute SQL - " + name, Support.Find<TextBox>(f, "txtPackageName").Text), () => Member<ToolStripMenuItem>(main, "editToolStripMenuItem").PerformClick());
                inProject.SelectedIndex = 0;
                Support.WhenShown<frmRunConfirmationForm>(f => { }, () => Member<ToolStripMenuItem>(main, "runToolStripMenuItem").PerformClick());
                // A right-click at (2, 2) lands on the first item and opens the package's context
                // menu.
                Support.Raise(inProject, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 2, 2, 0));
                // The package belongs only to this project, so its dependency window lists one
                // project.
                Support.WhenShown<frmWarningConnection>(f => Assert.Single(Support.Column(f, "dgProjects", 0)), () => Member<ToolStripMenuItem>(main, "showDependenciesToolStripMenuItem1").PerformClick());
                Member<ContextMenuStrip>(main, "cmsConfigureProjectPackage").Close();
                // With packages selected, the runtime command runs just those.
                inProject.SelectedIndex = 0;
                Support.WhenShown<frmCommand>(f => Assert.EndsWith("-packages \"Execute SQL - " + name + "\"", Support.Find<TextBox>(f, "txtCommand").Text), () => Support.Click(main, "btnRuntimeCommand"));
                Support.WhenShown<frmPackages>(f => { }, () => Member<ToolStripMenuItem>(main, "addToolStripMenuItem").PerformClick());

                // In each view, Configure opens the grid window for that kind of item.
                foreach (var (view, window) in new[] { ("oleDbConnections", typeof(frmDgOleDbConnection)), ("SMTPConnections", typeof(frmDgSmtpConnection)), ("parameters", typeof(frmDgParameter)), ("environments", typeof(frmDgEnvironments)) })
                {
                    Member<ToolStripMenuItem>(main, view).PerformClick();
                    Support.WhenShown(f => f.GetType() == window, f => { }, () => Support.Click(main, "btnConfigure"));
                }
                Support.WhenShown<frmDgEnvironmentParameter>(f => { }, () => Support.Click(main, "btnEnvironemntParams"));
            }
        }
    }
}
