/*
 * Tests drive each package editor form the way a user would: they show it, fill controls through
 * the Support helpers, click its buttons, and then read back what PackageController stored. xUnit
 * builds a new instance for every test, so the constructor gives each test its own project and OLE
 * DB connection under unique names. InProject then lists only that test's packages. Add, Evaluate,
 * RetypeQuery and CloneAndDelete hold the steps that several patterns share, and each test passes
 * in an open function that rebuilds its editor for a given package name. The expected names are
 * built from the pattern, the qualifier and, for data flows, the destination.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Packages of each pattern through their editors, the code generators and the run order.</summary>
    public class PackageFormTests
    {
        /// <summary>
        /// Id returned by SaveProject in the constructor; every package, editor model and order
        /// grid in the test is tied to it.
        /// </summary>
        readonly int _project;
        /// <summary>
        /// Unique per test, so the Pick calls that compare by equality select exactly this test's
        /// connection.
        /// </summary>
        readonly string _connection = Support.Unique("Conn");
        readonly PackageController _packages = new PackageController();

        public PackageFormTests()
        {
            _project = new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });
            // Every pattern below picks this connection for its source, destination or foreach
            // query, so it must exist before any editor opens.
            new ConnectionController().SaveOledbConnection(new ConnectionModel { ConnectionName = _connection, ServerName = "srv", DatabaseName = "db", Provider = "p", CustomConnectString = "", ProjectId = _project });
        }

        /// <summary>
        /// Takes column 2 of each row, splits it on commas and keeps the second piece, trimmed; a
        /// cell such as "a, Execute SQL - q1" gives "Execute SQL - q1". Each cell must hold a
        /// comma, or indexing [1] throws.
        /// </summary>
        string[] InProject() => _packages.GetPackagesInProject(_project).Tables[0].Rows.Cast<DataRow>().Select(r => r[2].ToString().Split(',')[1].Trim()).ToArray();

        /// <summary>Adds a package through frmPackages, the way the main window opens the editors.</summary>
        void Add<T>(string pattern, Action<T> fill) where T : Form
        {
            // The last four arguments are the same project name, server and database that the
            // tests give to the editor models they build directly.
            using (var packages = new frmPackages(_project, "Project", "", "srv", "elt"))
            {
                packages.Show();
                var list = Support.Find<ListBox>(packages, "lbPatterns");
                // The pattern is chosen by its display text, so the string must equal an item in
                // lbPatterns exactly.
                list.SelectedItem = pattern;
                // The fill action goes to Support.WhenShown together with the btnAdd click that
                // opens the editor of type T.
                Support.WhenShown(fill, () => Support.Click(packages, "btnAdd"));
            }
        }

        /// <summary>
        /// Evaluates from the editor, which saves the package first; closes what that shows and
        /// returns how many saves were reported.
        /// </summary>
        static int Evaluate(Form editor, string button = "btnEvaluateExp") =>
            Support.CloseWindows("Information", () => Support.CloseWindows("Evaluate Expression", () => Support.Click(editor, button)));

        /// <summary>Clears the query box, then types the query again: Evaluate is offered again.</summary>
        static void RetypeQuery(Form editor, string box, string query)
        {
            // Clearing first makes the next Type a real change of text, even when the query is
            // retyped over itself.
            Support.Type(editor, box, "");
            Support.Type(editor, box, query);
            // Evaluate must be enabled again after the query changes.
            Assert.True(Support.Find<Button>(editor, "btnEvaluateExp").Enabled);
        }

        /// <summary>Clones a package from its editor and deletes the clone from the clone's own editor.</summary>
        void CloneAndDelete(Form editor, string qualifier, string cloneName, Func<string, Form> open)
        {
            // The clone dialog is handled inside WhenShown because it only appears once btnClone
            // on the editor is clicked.
            Support.WhenShown<frmClonePackage>(clone =>
            {
                Support.Type(clone, "txtPackageQualifier", qualifier);
                // The dialog builds the clone's name from the qualifier alone; for Execute SQL,
                // qualifier "q1c" must give "Execute SQL - q1c".
                Assert.Equal(cloneName, Support.Find<TextBox>(clone, "txtPackageName").Text);
                Support.Click(clone, "btnSave");
            }, () => Support.Click(editor, "btnClone"));
            // The clone is saved into the same project as the original.
            Assert.Contains(cloneName, InProject());
            // The clone opens in a new editor built by the test's own open function, so the delete
            // runs from the clone's editor and not the original's.
            using (var cloneEditor = open(cloneName))
            {
                cloneEditor.Show();
                // Delete asks for confirmation in a window titled "Message", which is answered
                // "Yes".
                Support.Answer("Message", "Yes", () => Support.Click(cloneEditor, "btnDelete"));
            }
            Assert.DoesNotContain(cloneName, InProject());
        }

        /// <summary>
        /// Adds a package, renames it, edits its query, and clones and deletes it, checking the
        /// stored record after each step.
        /// </summary>
        [Fact]
        public void ExecuteSqlPackageAddEditCloneDelete()
        {
            string q = Support.Unique("q");
            Add<frmPackageExecuteSQL>("Execute SQL", editor =>
            {
                // The first qualifier ends in "e" so that the later rename to q can be told apart
                // in the stored name.
                Support.Type(editor, "txtPackageQualifier", q + "e");
                Support.Pick(editor, "cbSourceConnection", c => c == _connection);
                Support.Type(editor, "txtSourceQuery", "SELECT 1");
                // Evaluate saves the new package; Save under another qualifier then renames it.
                Evaluate(editor);
                Support.Type(editor, "txtPackageQualifier", q);
                Support.Click(editor, "btnSave");
            });
            string name = "Execute SQL - " + q;
            // Exactly one name, the renamed one, proves the save under q renamed the package that
            // Evaluate had saved instead of adding a second one.
            Assert.Equal(new[] { name }, InProject());
            // Both fields are read back from a fresh fetch of the stored package.
            Assert.Equal(("SELECT 1", _connection), (_packages.GetSelectedExecuteSQLPackage(name).Query, _packages.GetSelectedExecuteSQLPackage(name).Connection));

            // Used to open the saved package here and by CloneAndDelete to open the clone.
            Func<string, Form> open = n => new frmPackageExecuteSQL(new ExecuteSQLPackageModel { PackageName = n, ProjectId = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" });
            using (var editor = open(name))
            {
                editor.Show();
                RetypeQuery(editor, "txtSourceQuery", "SELECT 2");
                Support.Click(editor, "btnSave");
                Assert.Equal("SELECT 2", _packages.GetSelectedExecuteSQLPackage(name).Query);
                // Qualifier q + "c" must give the clone name passed here.
                CloneAndDelete(editor, q + "c", "Execute SQL - " + q + "c", open);
            }
        }

        /// <summary>
        /// For each query generator: it seeds a stored Execute SQL package, opens the generator
        /// from the editor, fills it and saves, then checks the editor text, the stored query and
        /// the stored generator type.
        /// </summary>
        [Fact]
        public void EachCodeGeneratorWritesThePackageQuery()
        {
            // Each entry holds the editor button that opens the generator, the control values to
            // set in it, the QueryConfigurationTable expected afterwards, and how the generated
            // SQL must begin.
            var generators = new (string button, Action<Form> fill, string type, string start)[]
            {
                ("btnOpenQueryConfigTableDimTableMerge", f => { Set(f, "cbStagingServer", "srv"); Set(f, "cbStagingSchema", "stg"); Set(f, "cbStagingTable", "Customer"); Set(f, "cbDestinationSchema", "dim"); Set(f, "cbDestinationTable", "Customer"); Set(f, "cbColumnNameTag", "Standard"); Set(f, "txtCurrentRow", "is_current"); }, "Dim Table Merge", "UPDATE [dim].[Customer] SET [is_current] = 0"),
                ("btnOpenQueryConfigTableFactTableMerge", f => { Set(f, "cbStagingServer", "srv"); Set(f, "cbStagingDatabase", "stage"); Set(f, "cbStagingSchema", "stg"); Set(f, "cbStagingTable", "Sales"); Set(f, "cbDestinationDatabase", "dw"); Set(f, "cbDestinationSchema", "fact"); Set(f, "cbDestinationTable", "Sales"); }, "Fact Table Merge", "INSERT INTO [dw].[fact].[Sales]"),
                ("btnOpenQueryConfigTableFactTablePartition", f => { Set(f, "txtPartitionScheme", "ps"); Set(f, "txtPartitionFunction", "pf"); Set(f, "txtDaysAhead", "7"); Set(f, "txtDays", "1"); Set(f, "txtMonths", "2"); Set(f, "txtQuarters", "3"); Set(f, "txtYears", "4"); }, "Fact Table Partition", "ALTER PARTITION SCHEME [ps]"),
                ("btnOpenQueryConfigTableFactTableSwitch", f => { Set(f, "cbSourceSchema", "stg"); Set(f, "cbSourceTable", "Sales"); Set(f, "cbDestinationSchema", "fact"); Set(f, "cbDestinationTable", "Sales"); Set(f, "cbOutSchema", "out"); Set(f, "cbOutTable", "Sales"); Set(f, "txtSwitchOption", "5"); }, "Fact Table Switch", "ALTER TABLE [fact].[Sales] SWITCH PARTITION 5"),
            };
            foreach (var generator in generators)
            {
                // A new package for each generator, so no entry sees what an earlier one wrote.
                string name = "Execute SQL - " + Support.Unique("g");
                // "Execute SQL - " is 14 characters long, so Substring(14) leaves the unique part;
                // "Execute SQL - g5" gives qualifier "g5".
                _packages.SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = name, OldPackageName = name, PackageQualifier = name.Substring(14), Connection = _connection, Query = "SELECT 0", ProjectId = _project });
                using (var editor = new frmPackageExecuteSQL(new ExecuteSQLPackageModel { PackageName = name, ProjectId = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" }))
                {
                    editor.Show();
                    // This overload matches the shown form with a predicate, so any frmQueryConfig
                    // is filled and saved once the generator button is clicked.
                    Support.WhenShown(f => f is frmQueryConfig, f => { generator.fill(f); Support.Click(f, "btnSave"); }, () => Support.Click(editor, generator.button));
                    // The generated SQL must first appear in the editor's query box.
                    Assert.StartsWith(generator.start, Support.Find<TextBox>(editor, "txtSourceQuery").Text);
                }
                var stored = _packages.GetSelectedExecuteSQLPackage(name);
                // The stored query must also start with the generated SQL, with no separate save
                // on the editor.
                Assert.StartsWith(generator.start, stored.Query);
                // The generator's type is stored with the package, not only its SQL.
                Assert.Equal(generator.type, stored.QueryConfigurationTable);
            }
        }

        /// <summary>
        /// A package that is also in a second project raises a warning for each renaming save and
        /// delete, and after the delete it can no longer be found under its original name.
        /// </summary>
        [Fact]
        public void AnExecuteSqlPackageOfTwoProjectsIsSavedAndDeletedUnderItsStoredName()
        {
            string name = "Execute SQL - " + Support.Unique("q");
            // Saved directly through the controller, with the package and old names equal, so no
            // rename happens.
            _packages.SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = name, OldPackageName = name, PackageQualifier = name.Substring(14), Connection = _connection, Query = "SELECT 0", ProjectId = _project });
            // Creates a second project and moves the same package into it, so the package is
            // shared by two projects.
            new ProjectController().Move(new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" }), ArgumentTypeEnum.Package, ArgumentDirectionEnum.In_Project, name);
            using (var editor = new frmPackageExecuteSQL(new ExecuteSQLPackageModel { PackageName = name, ProjectId = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" }))
            {
                editor.Show();
                // Changing the qualifier makes the next save a rename.
                Support.Type(editor, "txtPackageQualifier", name.Substring(14) + "r");
                // The other project's use of the stored package is shown before a renaming save.
                Support.WhenShown<frmWarningConnection>(w => Assert.Equal(2, Support.Column(w, "dgProjects", 0).Length), () => Support.Click(editor, "btnSave"));
                // The delete shows the same warning, and pressing OK lets it go ahead.
                Support.WhenShown<frmWarningConnection>(w => Support.Click(w, "btnOk"), () => Support.Click(editor, "btnDelete"));
            }
            // A lookup that finds no package returns a model whose PackageName is null.
            Assert.Null(_packages.GetSelectedExecuteSQLPackage(name).PackageName);
        }

        /// <summary>
        /// Searches all nested controls; Single throws when the name matches no control or more
        /// than one. It sets Text directly, without going through Support.Type.
        /// </summary>
        static void Set(Form form, string name, string text) => form.Controls.Find(name, true).Single().Text = text;

        /// <summary>
        /// The Data Flow cycle: source and destination connections, a destination table, then
        /// evaluate, rename, edit, clone and delete.
        /// </summary>
        [Fact]
        public void DataFlowPackageAddEditCloneDelete()
        {
            string q = Support.Unique("q");
            Add<frmPackageDataFlow>("Data Flow", editor =>
            {
                Support.Type(editor, "txtPackageQualifier", q + "e");
                Support.Pick(editor, "cbSourceConnection", c => c == _connection);
                Support.Type(editor, "txtSourceQuery", "SELECT 1");
                Support.Pick(editor, "cboDestinationConnection", c => c == _connection);
                Set(editor, "cbSchema", "dbo");
                Set(editor, "cbTable", "Orders");
                Evaluate(editor);
                Support.Type(editor, "txtPackageQualifier", q);
                Support.Click(editor, "btnSave");
            });
            // The destination schema and table are appended to the name as " - dbo.Orders", so the
            // clone name carries them as well.
            string name = "Data Flow - " + q + " - dbo.Orders";
            Assert.Equal(new[] { name }, InProject());
            // Checks the destination connection, while the Execute SQL test checks its single
            // connection.
            Assert.Equal(("SELECT 1", _connection), (_packages.GetSelectedDataFlowPackage(name).Query, _packages.GetSelectedDataFlowPackage(name).DestinationConnection));
            // Data flow editors take a PackageModel, whose project property is spelled ProjectID,
            // not ProjectId.
            Func<string, Form> open = n => new frmPackageDataFlow(new PackageModel { PackageName = n, ProjectID = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" });
            using (var editor = open(name))
            {
                editor.Show();
                RetypeQuery(editor, "txtSourceQuery", "SELECT 2");
                Support.Click(editor, "btnSave");
                Assert.Equal("SELECT 2", _packages.GetSelectedDataFlowPackage(name).Query);
                CloneAndDelete(editor, q + "c", "Data Flow - " + q + "c - dbo.Orders", open);
            }
        }

        /// <summary>
        /// The Foreach Data Flow cycle adds a foreach connection and query ahead of the source and
        /// destination.
        /// </summary>
        [Fact]
        public void ForeachDataFlowPackageAddEditCloneDelete()
        {
            string q = Support.Unique("q");
            Add<frmPackageForeachDataFlow>("Foreach Data Flow", editor =>
            {
                Support.Type(editor, "txtPackageQualifier", q + "e");
                Support.Pick(editor, "cbForEachConnection", c => c == _connection);
                Support.Type(editor, "txtForeachQueryExpression", "SELECT name FROM t");
                Support.Pick(editor, "cbSourceConnection", c => c == _connection);
                Support.Type(editor, "txtSourceQueryExpression", "SELECT 1");
                Support.Pick(editor, "cbDestinationConnection", c => c == _connection);
                Set(editor, "cbDestinationSchema", "dbo");
                Set(editor, "cbDestinationTable", "Orders");
                Evaluate(editor);
                Support.Type(editor, "txtPackageQualifier", q);
                Support.Click(editor, "btnSave");
            });
            // Only the destination table is appended here, with no schema.
            string name = "Foreach Data Flow - " + q + " - Orders";
            Assert.Equal(new[] { name }, InProject());
            Assert.Equal("SELECT name FROM t", _packages.GetSelectedForeachDataFlowPackage(name).ForeachQuery);
            Func<string, Form> open = n => new frmPackageForeachDataFlow(new PackageModel { PackageName = n, ProjectID = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" });
            using (var editor = open(name))
            {
                editor.Show();
                // The query is typed straight in; RetypeQuery is not used for this editor.
                Support.Type(editor, "txtSourceQueryExpression", "SELECT 2");
                Support.Click(editor, "btnSave");
                Assert.Equal("SELECT 2", _packages.GetSelectedForeachDataFlowPackage(name).Query);
                CloneAndDelete(editor, q + "c", "Foreach Data Flow - " + q + "c - Orders", open);
            }
        }

        /// <summary>
        /// A Foreach Execute SQL package is saved without Evaluate, edited, cloned and deleted; a
        /// second editor then tries the name that is already taken.
        /// </summary>
        [Fact]
        public void ForeachExecuteSqlPackageAddEditCloneDelete()
        {
            string q = Support.Unique("q");
            Add<frmPackageForeachExecuteSQL>("Foreach Execute SQL", editor =>
            {
                // The final qualifier is typed at once, so no rename step follows.
                Support.Type(editor, "txtPackageQualifier", q);
                Support.Pick(editor, "cbForeachConnection", c => c == _connection);
                Support.Type(editor, "txtForeachQuery", "SELECT name FROM t");
                Support.Pick(editor, "cbConnection", c => c == _connection);
                Support.Type(editor, "txtQuery", "EXEC p");
                Support.Click(editor, "btnSave");
            });
            string name = "Foreach Execute SQL - " + q;
            Assert.Equal("EXEC p", _packages.GetSelecteForeachExecuteSQLPackage(name).Query);
            Func<string, Form> open = n => new frmPackageForeachExecuteSQL(new PackageModel { PackageName = n, ProjectID = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" });
            using (var editor = open(name))
            {
                editor.Show();
                Support.Type(editor, "txtQuery", "EXEC p2");
                Support.Click(editor, "btnSave");
                Assert.Equal("EXEC p2", _packages.GetSelecteForeachExecuteSQLPackage(name).Query);
                // Afterwards the original package under q is still stored, and the next block
                // depends on that.
                CloneAndDelete(editor, q + "c", "Foreach Execute SQL - " + q + "c", open);
            }
            // A Foreach Execute SQL name already taken is refused.
            using (var another = new frmPackageForeachExecuteSQL(new PackageModel { ProjectID = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" }))
            {
                // Opened with no PackageName, so this editor behaves as a new package.
                another.Show();
                Support.Type(another, "txtPackageQualifier", q);
                // Typing a taken qualifier shows the message in the first item of statusStrip1.
                Assert.Contains("The package name is already taken.", another.Controls.Find("statusStrip1", true).Cast<StatusStrip>().Select(s => s.Items[0].Text));
                // Evaluate saves first, so with the taken name it saves nothing.
                Support.Type(another, "txtForeachQuery", "SELECT other FROM t");
                // Evaluating the foreach query must report no saves, because its save is refused
                // under the taken name.
                Assert.Equal(0, Evaluate(another, "btnEvaluateForeachExp"));
                var stored = _packages.GetSelecteForeachExecuteSQLPackage(name);
                // The stored package keeps its own foreach query and connection, untouched by the
                // refused editor.
                Assert.Equal(("SELECT name FROM t", _connection), (stored.ForeachQuery, stored.ForeachConnection));
            }
        }

        /// <summary>
        /// Checks the Execute Process fields and its variables: saving the same variable name twice
        /// updates it, and deleting a clone removes the clone's variables but keeps the original's.
        /// </summary>
        [Fact]
        public void ExecuteProcessPackageWithVariablesAddEditCloneDelete()
        {
            string q = Support.Unique("q");
            Add<frmPackageExecuteProcess>("Execute Process", editor =>
            {
                Support.Type(editor, "txtPackageQualifier", q);
                Support.Type(editor, "txtExecutable", "tool");
                // Arguments are set through Text directly, and the stored ArgumentsExpression must
                // still be "-x".
                Support.Find<TextBox>(editor, "txtArguments").Text = "-x";
                Support.Click(editor, "btnSave");
            });
            string name = "Execute Process - " + q;
            Assert.Equal(("tool", "-x"), (_packages.GetSelectedExecuteProcessPackage(name).ExecutableExpression, _packages.GetSelectedExecuteProcessPackage(name).ArgumentsExpression));
            Func<string, Form> open = n => new frmPackageExecuteProcess(new PackageModel { PackageName = n, ProjectID = _project, ProjectName = "Project", ServerName = "srv", DatabaseName = "elt" });
            using (var editor = open(name))
            {
                editor.Show();
                Support.Find<TextBox>(editor, "txtVariableName").Text = "Folder";
                Support.Find<TextBox>(editor, "txtVariableValue").Text = "/data";
                // The first save stores Folder with the value "/data".
                Support.Click(editor, "btnSaveVariable");
                Support.Find<TextBox>(editor, "txtVariableValue").Text = "/data2";
                Support.Find<CheckBox>(editor, "chbEvaluateAsExpression").Checked = true;
                // Saving again under the same name with a new value and the expression flag set
                // must update the variable, not add a second one.
                Support.Click(editor, "btnSaveVariable");
                // The list still shows a single Folder entry.
                Assert.Equal(new object[] { "Folder" }, Support.Find<ListBox>(editor, "lbVariables").Items.Cast<object>().ToArray());
                var variable = _packages.GetSelectedExecuteProcessVariable(name, "Folder");
                // The stored variable holds the new value, the expression flag and the reference
                // "@[User::Folder]", built from the name.
                Assert.Equal(("/data2", true, "@[User::Folder]"), (variable.VariableValue, variable.IsExpression, variable.VariableReference));

                Support.Type(editor, "txtExecutable", "tool2");
                Support.Click(editor, "btnSave");
                Assert.Equal("tool2", _packages.GetSelectedExecuteProcessPackage(name).ExecutableExpression);
                // The clone is made after Folder was saved, so it gets its own copy of the
                // variables.
                CloneAndDelete(editor, q + "c", "Execute Process - " + q + "c", open);
                // The deleted clone's variables went with it, so the same name clones again.
                Assert.Empty(_packages.GetSelectedExecuteProcessVariable("Execute Process - " + q + "c", null).ExecuteProcessVariables);
                // A second clone under the same name must succeed, because the first clone's
                // delete also removed its variables.
                CloneAndDelete(editor, q + "c", "Execute Process - " + q + "c", open);
            }
            // The clone had the variables; its delete leaves the original's alone.
            Assert.Equal("/data2", _packages.GetSelectedExecuteProcessVariable(name, "Folder").VariableValue);
        }

        /// <summary>
        /// Order grid edits are saved and read back as sequence and parallel values.
        /// </summary>
        [Fact]
        public void SequenceNumbersAndParallelExecutionsAreSaved()
        {
            // Both names end with the project id, so they belong to this test alone; the packages
            // are saved with no connection or query.
            foreach (var q in new[] { "a", "b" })
                _packages.SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = "Execute SQL - " + q + _project, OldPackageName = "Execute SQL - " + q + _project, ProjectId = _project });
            using (var order = new frmSequenceNumber(new PackageModel { ProjectID = _project }))
            {
                order.Show();
                var grid = Support.Find<DataGridView>(order, "dgPackages");
                // Column 1 takes the sequence number and column 3 the parallel value. Row 0 gets 2
                // and 4, row 1 gets 1 and 1.
                grid.Rows[0].Cells[1].Value = 2;
                grid.Rows[0].Cells[3].Value = 4;
                grid.Rows[1].Cells[1].Value = 1;
                grid.Rows[1].Cells[3].Value = 1;
                Support.Click(order, "btnSave");
            }
            // The asserts expect the rows to come back in sequence order: package b first, then
            // package a.
            var rows = _packages.GetPackages(_project).Tables[0].Rows;
            // Package b is expected first, with DBNull in column 3.
            Assert.Equal(("Execute SQL - b" + _project, DBNull.Value), (rows[0][2], rows[0][3]));
            // Package a comes second with 4. Casting to object makes the tuple compare against the
            // boxed cell value.
            Assert.Equal(("Execute SQL - a" + _project, (object)4), (rows[1][2], rows[1][3]));
        }
    }
}
