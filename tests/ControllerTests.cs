/*
 * Drives the project, parameter, connection, environment, package and error-log controllers
 * directly against the metadata database, and checks what each save, move or delete leaves in the
 * rows their read methods return. Each test makes its own names through Support.Unique, and
 * assertions such as Single and exact list equality depend on those names matching no rows left by
 * other tests. A test creates what it needs first, usually a project through NewProject, and then
 * calls the controller under test, so no test depends on another having run.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>The controllers' jobs against the throwaway metadata database.</summary>
    public class ControllerTests
    {

        /// <summary>
        /// Adds a project with a fresh name and returns the id from SaveProject, which tests pass
        /// as ProjectId or ProjectID to tie new items to a project whose item lists start empty.
        /// </summary>
        static int NewProject()
        {
            return new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });
        }

        [Fact]
        public void SaveProjectThenListIt()
        {
            var controller = new ProjectController();
            string name = Support.Unique("Project");
            int id = controller.SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            // A new project, with ProjectId left at 0, gets a positive id from the insert, and
            // that id must then appear in project_id of the row listed under the name.
            Assert.True(id > 0);
            var row = controller.GetAllProjects().Tables[0].Rows.Cast<DataRow>().Single(r => (string)r["project_name"] == name);
            Assert.Equal(id, (int)row["project_id"]);
            // CheckProjectNameExists answers true for a taken name, the opposite sense to
            // CheckConnectionName further down.
            Assert.True(controller.CheckProjectNameExists(name));

            // An id other than 0 updates the same row instead of adding one.
            Assert.Equal(id, controller.SaveProject(new ProjectModel { ProjectId = id, ProjectName = name + "x", TemplateGroup = "Framework Logging" }));
            // GetSelectedProject reads the row back by id, so the renamed value shows the update
            // reached the same row.
            Assert.Equal(name + "x", controller.GetSelectedProject(id).Tables[0].Rows[0]["project_name"]);
        }

        [Fact]
        public void SaveParameterThenReadItBackAndDeleteItWithItsLinks()
        {
            int project = NewProject();
            string name = Support.Unique("Parameter");
            var controller = new ParameterController();
            // The parameter is tied to the new project through ProjectId, which is what makes it
            // appear in GetParametersInProject below.
            controller.SaveParameter(new ParameterModel { ParameterName = name, ParameterType = "Password", ParameterValue = "secret", KeyVaultName = "", ProjectId = project, IsSensitive = true });

            var row = controller.GetSelectedParameter(name).Tables[0].Rows[0];
            // The selected row's columns come back in this order: name, value, a reference built
            // from the name, type, key vault name and the sensitive flag. For a parameter P the
            // reference is @[$Project::P].
            Assert.Equal(new object[] { name, "secret", "@[$Project::" + name + "]", "Password", "", true }, row.ItemArray);
            // GetParameterValue looks the parameter up by its reference rather than its name, and
            // an empty environment name returns the parameter's own value.
            Assert.Equal("secret", controller.GetParameterValue("@[$Project::" + name + "]", ""));
            Assert.Single(controller.GetParametersInProject(project).Tables[0].Rows);

            // The delete batch binds the name to a declared variable first.
            controller.DeleteParameter(name);
            Assert.Empty(controller.GetSelectedParameter(name).Tables[0].Rows);
            // The parameter's link row in project_parameter must be gone as well, not only the
            // parameter itself.
            Assert.Empty(Support.Query($"SELECT * FROM [elt].[project_parameter] WHERE [parameter_name] = '{name}'").Tables[0].Rows);
        }

        [Fact]
        public void SaveOledbConnectionThenFindItInItsProjectWithItsParameters()
        {
            int project = NewProject();
            string name = Support.Unique("Conn");
            var controller = new ConnectionController();
            // Saving an OLE DB connection also creates parameters named after it, such as
            // name_Server and name_Database, which hold its server and database.
            controller.SaveOledbConnection(new ConnectionModel { ConnectionName = name, ServerName = "srv", DatabaseName = "db", Provider = "SQLNCLI11", CustomConnectString = "", ProjectId = project });

            // GetConnections gives just the names of the project's connections, here exactly the
            // one saved.
            Assert.Equal(new object[] { name }, controller.GetConnections(project).ToArray());
            var row = controller.GetOledbConnectionsInProject(project).Tables[0].Rows[0];
            // Columns 1 and 2 of the project listing hold server and database, and column 5 holds
            // text that names the name_Server parameter.
            Assert.Equal("srv", row[1]);
            Assert.Equal("db", row[2]);
            Assert.Contains(name + "_Server", (string)row[5]);
            // The check answers whether the name is still free.
            Assert.False(controller.CheckConnectionName(name));
            Assert.True(controller.CheckConnectionName(name + "x"));
            // The database parameter created by the save holds the database name in column 1, so
            // for connection C with database db, C_Database reads db.
            Assert.Equal("db", new ParameterController().GetSelectedParameter(name + "_Database").Tables[0].Rows[0][1]);
        }

        [Fact]
        public void EnvironmentParameterOverridesTheParameterValue()
        {
            string parameter = Support.Unique("Parameter");
            string environment = Support.Unique("Env");
            // The parameter is saved with no project; GetParameterValue still finds it by its
            // reference alone.
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "base", KeyVaultName = "" });
            var controller = new EnvironmentController();
            controller.SaveEnvironment(new EnvironmentModel { EnvironmentName = environment, TemplateGroup = "Framework Logging" });
            // Stores a value for this parameter under the environment, which GetParameterValue
            // returns instead of the base value when asked with that environment's name.
            controller.SaveEnvironmentParameter(new EnvironmentModel { EnvironmentName = environment, ParameterName = parameter, ParameterValue = "override", KeyVaultName = "" });

            // Column 1 of the environment row holds its template group.
            Assert.Equal("Framework Logging", controller.GetEnvironment(environment).Tables[0].Rows[0][1]);
            Assert.Equal("override", new ParameterController().GetParameterValue("@[$Project::" + parameter + "]", environment));
            Assert.Equal("base", new ParameterController().GetParameterValue("@[$Project::" + parameter + "]", ""));
        }

        [Fact]
        public void EachPackagePatternIsSavedAndReadBack()
        {
            int project = NewProject();
            var controller = new PackageController();
            // With an empty prefix Support.Unique gives just the qualifier, and each package name
            // is a pattern prefix followed by it. OldPackageName equals PackageName for a first
            // save; the rename test below passes a different one.
            string q = Support.Unique("");

            controller.SaveDataFlowPackage(new PackageModel { PackageName = "Data Flow - " + q, OldPackageName = "Data Flow - " + q, PackageQualifier = q, SourceConnection = "src", Query = "SELECT 1", DestinationConnection = "dst", DestinationSchema = "dbo", DestinationTable = "t", TruncateDestination = true, UseBulkCopy = true, BatchSize = 500, ProjectID = project });
            var dataFlow = controller.GetSelectedDataFlowPackage("Data Flow - " + q);
            // Fields not given on save come back at their defaults, so KeepIdentity reads false
            // here.
            Assert.Equal(("src", "SELECT 1", true, true, 500, false), (dataFlow.SourceConnection, dataFlow.Query, dataFlow.TruncateDestination, dataFlow.UseBulkCopy, dataFlow.BatchSize, dataFlow.KeepIdentity));

            // The foreach patterns take a second connection and query for the loop, and the source
            // connection may be a variable reference such as @[User::Item].
            controller.SaveForeachDataFlowPackage(new PackageModel { PackageName = "Foreach Data Flow - " + q, OldPackageName = "Foreach Data Flow - " + q, PackageQualifier = q, ForeachConnection = "fe", ForeachQuery = "SELECT 2", SourceConnection = "@[User::Item]", Query = "SELECT 3", DestinationConnection = "dst", ProjectID = project });
            var foreachDataFlow = controller.GetSelectedForeachDataFlowPackage("Foreach Data Flow - " + q);
            Assert.Equal(("fe", "SELECT 2", "@[User::Item]", "SELECT 3"), (foreachDataFlow.ForeachConnection, foreachDataFlow.ForeachQuery, foreachDataFlow.SourceConnection, foreachDataFlow.Query));

            controller.SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = "Execute SQL - " + q, OldPackageName = "Execute SQL - " + q, PackageQualifier = q, Connection = "c", Query = "EXEC p", ReturnRowCount = true, ProjectId = project });
            var executeSql = controller.GetSelectedExecuteSQLPackage("Execute SQL - " + q);
            // QueryConfigurationTable is never set on this save, and the reader returns N/A for
            // it.
            Assert.Equal(("c", "EXEC p", true, "N/A"), (executeSql.Connection, executeSql.Query, executeSql.ReturnRowCount, executeSql.QueryConfigurationTable));

            controller.SaveForeachExecuteSQLPackage(new PackageModel { PackageName = "Foreach Execute SQL - " + q, OldPackageName = "Foreach Execute SQL - " + q, PackageQualifier = q, ForeachConnection = "fe", ForeachQuery = "SELECT 4", SourceConnection = "c", Query = "EXEC q", ProjectID = project });
            var foreachSql = controller.GetSelecteForeachExecuteSQLPackage("Foreach Execute SQL - " + q);
            Assert.Equal(("fe", "SELECT 4", "c", "EXEC q"), (foreachSql.ForeachConnection, foreachSql.ForeachQuery, foreachSql.SourceConnection, foreachSql.Query));

            controller.SaveExecuteProcessPackage(new PackageModel { PackageName = "Execute Process - " + q, OldPackageName = "Execute Process - " + q, PackageQualifier = q, ExecutableExpression = "tool", ArgumentsExpression = "-x", WorkingDirectory = "/tmp", PlaceValuesInEltData = true, ProjectID = project });
            var process = controller.GetSelectedExecuteProcessPackage("Execute Process - " + q);
            Assert.Equal(("tool", "-x", "/tmp", true), (process.ExecutableExpression, process.ArgumentsExpression, process.WorkingDirectory, process.PlaceValuesInEltData));

            // Every package is in the project, numbered in the order it was added.
            var inProject = controller.GetPackagesInProject(project).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["package_name"]).ToArray();
            // Each listed name is the package's position, a space, a comma, a space and then the
            // name. For example, the third package added lists as 3 , Execute SQL - q.
            Assert.Equal(new[] { "1 , Data Flow - " + q, "2 , Foreach Data Flow - " + q, "3 , Execute SQL - " + q, "4 , Foreach Execute SQL - " + q, "5 , Execute Process - " + q }, inProject);
        }

        [Fact]
        public void RenamingAPackageUpdatesItInsteadOfAddingOne()
        {
            int project = NewProject();
            var controller = new PackageController();
            string q = Support.Unique("");
            controller.SaveDataFlowPackage(new PackageModel { PackageName = "Data Flow - " + q, OldPackageName = "Data Flow - " + q, PackageQualifier = q, ProjectID = project });
            // The second save names the stored package in OldPackageName and gives a new
            // PackageName, so it renames that package.
            controller.SaveDataFlowPackage(new PackageModel { PackageName = "Data Flow - " + q + "b", OldPackageName = "Data Flow - " + q, PackageQualifier = q + "b", ProjectID = project });

            // Asking for a name that no longer exists gives a model whose PackageName is null,
            // rather than throwing.
            Assert.Null(controller.GetSelectedDataFlowPackage("Data Flow - " + q).PackageName);
            Assert.Equal("Data Flow - " + q + "b", controller.GetSelectedDataFlowPackage("Data Flow - " + q + "b").PackageName);
            // The project still lists exactly one package, numbered 1, now under the new name.
            Assert.Equal(new[] { "1 , Data Flow - " + q + "b" }, controller.GetPackagesInProject(project).Tables[0].Rows.Cast<DataRow>().Select(r => (string)r["package_name"]));

            controller.DeleteDataFlowPackage("Data Flow - " + q + "b");
            // Deleting the package also takes it out of the project's package list.
            Assert.Empty(controller.GetPackagesInProject(project).Tables[0].Rows);
        }

        [Fact]
        public void ExecuteProcessVariableFirstOneIsShownWithTheNameList()
        {
            var controller = new PackageController();
            string q = Support.Unique(""), package = "Execute Process - " + q;
            controller.SaveExecuteProcessPackage(new PackageModel { PackageName = package, OldPackageName = package, PackageQualifier = q, ProjectID = NewProject() });
            // Variables are saved against the package by its name; this first one leaves
            // IsExpression at false.
            controller.SaveExecuteProcessVariable(new PackageModel { PackageName = package, VariableName = "a", VariableValue = "1" });
            controller.SaveExecuteProcessVariable(new PackageModel { PackageName = package, VariableName = "b", VariableValue = "2", IsExpression = true });

            // Without a name the batch takes the first variable (TOP 1) and lists all names.
            var first = controller.GetSelectedExecuteProcessVariable(package, null);
            Assert.Equal(new object[] { "a", "b" }, first.ExecuteProcessVariables.ToArray());
            var b = controller.GetSelectedExecuteProcessVariable(package, "b");
            // Each variable's reference is built from its name as @[User::name], so variable b
            // reads @[User::b].
            Assert.Equal(("2", "@[User::b]", true), (b.VariableValue, b.VariableReference, b.IsExpression));
        }

        [Fact]
        public void MoveItemsIntoAndOutOfAProject()
        {
            int project = NewProject();
            string parameter = Support.Unique("Parameter");
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "v", KeyVaultName = "" });
            var projects = new ProjectController();
            var parameters = new ParameterController();
            // A parameter saved without a project appears among the project's available
            // parameters, with its name in column 0.
            Assert.Contains(parameter, parameters.GetAvailableParameters(project).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));

            projects.Move(project, ArgumentTypeEnum.Parameter, ArgumentDirectionEnum.In_Project, parameter);
            // Rows[0] is enough here because the fresh project has no other parameter.
            Assert.Equal(parameter, parameters.GetParametersInProject(project).Tables[0].Rows[0][0]);
            Assert.DoesNotContain(parameter, parameters.GetAvailableParameters(project).Tables[0].Rows.Cast<DataRow>().Select(r => r[0]));

            // Moving in the Available direction takes the parameter back out of the project.
            projects.Move(project, ArgumentTypeEnum.Parameter, ArgumentDirectionEnum.Available, parameter);
            Assert.Empty(parameters.GetParametersInProject(project).Tables[0].Rows);
        }

        [Fact]
        public void ErrorLogTableIsFoundAndTakesAnError()
        {
            var log = new ErrorLogController();
            Assert.True(log.CheckIfAppliactionLogTableExistis());
            string message = Support.Unique("Failure");
            // Writes a row dated 61 days back straight into the table, so the purge has a row past
            // its limit to remove.
            Support.Query("INSERT INTO [dbo].[application_error_log] ([log_message], [log_date]) VALUES ('old', DATE_SUB(CURDATE(), INTERVAL 61 DAY))");
            try { throw new InvalidOperationException(message); }
            catch (Exception ex) { log.InsertErrorLog(ex); }

            // The insert purges rows more than 60 days old, then stores today's.
            var rows = Support.Query("SELECT [log_message], [log_date] FROM [dbo].[application_error_log]").Tables[0].Rows.Cast<DataRow>().ToList();
            // The stored date equals DateTime.Today, so it carries no time of day.
            Assert.Equal(DateTime.Today, rows.Single(r => (string)r[0] == message)[1]);
            Assert.DoesNotContain(rows, r => (string)r[0] == "old");
        }

        [Fact]
        public void ProjectsReusingAPackageAreListed()
        {
            int first = NewProject(), second = NewProject();
            string package = "Execute SQL - " + Support.Unique("");
            var controller = new PackageController();
            controller.SaveExecuteSQLPackage(new ExecuteSQLPackageModel { PackageName = package, OldPackageName = package, ProjectId = first });
            // The dependencies are the projects that hold the package: just one after a save with
            // ProjectId.
            Assert.Single(controller.ShowPackageDependencies(package).Tables[0].Rows);
            new ProjectController().Move(second, ArgumentTypeEnum.Package, ArgumentDirectionEnum.In_Project, package);
            // Moving the same package into a second project makes two projects share it, so two
            // rows come back.
            Assert.Equal(2, controller.ShowPackageDependencies(package).Tables[0].Rows.Count);
        }

        [Fact]
        public void ADuplicateProjectNameIsRefusedWithAnErrorBox()
        {
            var controller = new ProjectController();
            string name = Support.Unique("Project");
            controller.SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" });
            int id = -1;
            // CloseWindows runs the save while closing windows titled Error message and returns
            // how many it closed; a duplicate name must raise exactly one.
            int closed = Support.CloseWindows("Error message", () => id = controller.SaveProject(new ProjectModel { ProjectName = name, TemplateGroup = "Framework Logging" }));
            Assert.Equal(1, closed);
            // The refused save returns 0 instead of an id and writes no second row under the name.
            Assert.Equal(0, id);
            Assert.Single(controller.GetAllProjects().Tables[0].Rows.Cast<DataRow>(), r => (string)r["project_name"] == name);
        }
    }
}
