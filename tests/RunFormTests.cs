/*
 * Checks the screens that start the runtime program, preview expression evaluation, list query
 * history and create scheduled jobs, by reading what they print or write. OutputOf shows a form
 * and polls its output box until the text leaves its empty and "Running..." states, so the
 * assertions see finished output. xUnit builds a new instance for each test, so the constructor
 * resets the current directory before every one, because the runtime program's path is relative.
 * The scheduling tests read their results back from a task folder named by ELT_TASKS_DIR, or from
 * job tables through Support.Query.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ELTSnapDeveloper.Tests
{
    /// <summary>Runs, runtime commands, evaluation, query history and scheduling, through the stand-ins.</summary>
    public class RunFormTests
    {
        public RunFormTests()
        {
            // The runtime program is configured relative to the program's folder.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }


        /// <summary>
        /// Returns whatever text is present once the wait ends. After a timeout this is partial or
        /// placeholder text, so the failure shows up in the caller's assertion, not here.
        /// </summary>
        static string OutputOf(Form form)
        {
            form.Show();
            var output = Support.Find<TextBox>(form, "txtOutput");
            var started = DateTime.Now;
            // The box goes from empty to "Running..." to the program's output, and both early
            // states mean the program has not finished. At 20 ms per pass, the 30 seconds allow
            // about 1500 passes.
            while ((output.Text == "Running..." || output.Text == "") && DateTime.Now - started < TimeSpan.FromSeconds(30))
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return output.Text;
        }

        [Fact]
        public void RunPackagesShowsTheRuntimesOutput()
        {
            string project = Support.Unique("Project");
            new ProjectController().SaveProject(new ProjectModel { ProjectName = project, TemplateGroup = "Framework Logging" });
            // The packages are passed separated by semicolons, and the runtime echoes them
            // separated by commas: "Data Flow - a;Execute SQL - b" becomes "Data Flow - a, Execute
            // SQL - b".
            using (var run = new frmRunPackage("srv", "elt", project, "Test", "Data Flow - a;Execute SQL - b"))
            {
                string output = OutputOf(run);
                Assert.Contains("Packages: Data Flow - a, Execute SQL - b", output);
                Assert.Contains("Environment: Test", output);
                // The run message must be the last line, including its trailing newline.
                Assert.EndsWith("Project: " + project + " - run of the package(s) requested." + Environment.NewLine, output);
            }
        }

        [Fact]
        public void RunCommandShowsItsParametersAndRunsIt()
        {
            int project = new ProjectController().SaveProject(new ProjectModel { ProjectName = Support.Unique("Project"), TemplateGroup = "Framework Logging" });
            string parameter = Support.Unique("Parameter"), environment = Support.Unique("Env");
            new ParameterController().SaveParameter(new ParameterModel { ParameterName = parameter, ParameterType = "String", ParameterValue = "base", KeyVaultName = "", ProjectId = project });
            // An environment value for the same parameter, which frmCommand is expected to show in
            // place of the project's own value.
            new EnvironmentController().SaveEnvironmentParameter(new EnvironmentModel { EnvironmentName = environment, ParameterName = parameter, ParameterValue = "override", KeyVaultName = "" });

            using (var command = new frmCommand("runtime/Runtime -server \"srv\" -database \"elt\" -project \"Sales\"", project, environment))
            {
                command.Show();
                var grid = Support.Find<DataGridView>(command, "dgParameters");
                Assert.Equal(new object[] { parameter, "override" }, new[] { grid.Rows[0].Cells[0].Value, grid.Rows[0].Cells[1].Value });
                // OutputOf calls Show again on the already visible form, then waits for the output
                // of the run started here.
                Support.Click(command, "btnRun");
                string output = OutputOf(command);
                // With no -packages argument, the runtime reports a run of all packages.
                Assert.Contains("Packages: all packages of the project", output);
                Assert.Contains("Project: Sales - run of the project requested.", output);
            }
            // A command that writes much to standard error before it ends its output still ends.
            using (var command = new frmCommand("sh -c \"seq 20000 >&2; echo Project: done\"", project, environment))
            {
                command.Show();
                Support.Click(command, "btnRun");
                Assert.EndsWith("20000\nProject: done\n", OutputOf(command));
            }
            // Without an environment the parameter keeps its own value.
            using (var confirm = new frmRunConfirmationForm("Run?", project, "", true))
            {
                // With an empty environment the grid shows the project's own value, "base".
                confirm.Show();
                Assert.Equal("base", Support.Find<DataGridView>(confirm, "dgParameters").Rows[0].Cells[1].Value);
                Assert.Equal(DialogResult.Yes, Support.Find<Button>(confirm, "btnRunPackages").DialogResult);
                Assert.Equal("Run Project", Support.Find<Button>(confirm, "btnOk").Text);
            }
        }

        [Fact]
        public void EvaluationPreviewShowsWhatTheRuntimeEvaluated()
        {
            // The argument string is passed as it stands, beginning with "/c", and the output must
            // report the evaluation of the named package.
            using (var preview = new frmEvaluateExpressionPreview("/c runtime/Runtime -server \"srv\" -database \"elt\" -project \"Sales\" -environment \"\" -packages \"Execute SQL - a\" -evaluate \"Y\""))
            {
                string output = OutputOf(preview);
                Assert.Contains("Evaluate: the expressions of package(s) 'Execute SQL - a' would be evaluated.", output);
            }
        }

        [Fact]
        public void QueryHistoryListsThePackagesQueriesNewestFirst()
        {
            // Unique("") gives just the eight hex characters, so the package name is unique per
            // run.
            string package = "Execute SQL - " + Support.Unique("");
            // Two rows use the Execute SQL pattern and one uses Data Flow, all with 7. The filter
            // must drop the Data Flow row and order the rest newest first by the second column.
            Support.Query($"INSERT INTO [elt].[query_history] VALUES ('SELECT 1', '2026-01-01', 'Execute SQL', '{package}', 7), ('SELECT 2', '2026-02-01', 'Execute SQL', '{package}', 7), ('SELECT 3', '2026-03-01', 'Data Flow', '{package}', 7)");
            // The lookup filters by package, pattern and 7, and the form only displays the DataSet
            // it is given.
            using (var history = new frmQueryHistory(new PackageController().GetQueryHistory(package, QueryHistoryPattern.Execute_SQL, 7)))
            {
                history.Show();
                Assert.Equal(new object[] { "SELECT 2", "SELECT 1" }, Support.Column(history, "dgHistory", 0));
            }
            // A DataSet with no tables must give an empty grid rather than an error.
            using (var empty = new frmQueryHistory(new DataSet()))
            {
                empty.Show();
                Assert.Empty(Support.Column(empty, "dgHistory", 0));
            }
        }

        [Fact]
        public void AWindowsTaskIsCreatedThenUpdated()
        {
            // The scheduler writes its task files under this folder, named by ELT_TASKS_DIR.
            string store = Path.Combine(Path.GetTempPath(), Support.Unique("tasks"));
            Environment.SetEnvironmentVariable("ELT_TASKS_DIR", store);
            string job = Support.Unique("Job");
            // The same job name is scheduled twice, with packages "a" and then "b", so the second
            // pass must update the existing task instead of failing.
            foreach (string packages in new[] { "a", "b" })
            {
                using (var schedule = new frmScheduleMain($"-server \"srv\" -database \"elt\" -project \"Sales\" -environment \"\" -packages \"{packages}\" -template \"\"", "Sales", "srv", "elt", null))
                {
                    schedule.Show();
                    Support.Find<TextBox>(schedule, "txtJobName").Text = job;
                    // Answer returns the message box text, which must report the task as created
                    // on both passes.
                    string text = Support.Answer("Message", "OK", () => Support.Click(schedule, "btnWindowsTask"));
                    Assert.Contains($"New Task with the name '{job}' is created", text);
                }
            }
            // Tasks are stored under an "ELT" subfolder, in a file named after the job.
            var task = System.Xml.Linq.XElement.Load(Path.Combine(store, "ELT", job + ".xml"));
            // Single shows the update replaced the action instead of adding a second one.
            var exec = task.Element("Actions").Elements("Exec").Single();
            // The task runs Runtime.exe from the runtime folder under the program folder.
            Assert.Equal(("Runtime.exe", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime")), ((string)exec.Element("Command"), (string)exec.Element("WorkingDirectory")));
            // The arguments carry the second pass's packages, proving the update took effect.
            Assert.Contains("-packages \"b\"", (string)exec.Element("Arguments"));
        }

        [Fact]
        public void AnAgentJobIsCreatedForTheProject()
        {
            string project = Support.Unique("Project");
            using (var schedule = new frmScheduleMain("-server \"srv\"", project, "srv", "elt", null))
            {
                schedule.Show();
                Support.Answer("Message", "OK", () => Support.Click(schedule, "btnAgentJob"));
            }
            // The job is named "ELT - " followed by the project name.
            var step = Support.Query($"SELECT s.[command] FROM [msdb].[sysjobs] j JOIN [msdb].[sysjobsteps] s ON s.[job_id] = j.[job_id] WHERE j.[name] = 'ELT - {project}'").Tables[0];
            // The step changes into the runtime folder and then runs Runtime. The form appends
            // -database and -project from its constructor arguments to the "-server" string it was
            // given.
            Assert.Equal($"cd \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime")}\" && Runtime -server \"srv\" -database \"elt\" -project \"{project}\"", step.Rows.Cast<DataRow>().Single()[0]);
        }

        [Fact]
        public void ARuntimeJobIsFoundTheSecondTime()
        {
            string job = Support.Unique("Job");
            var ids = new int[2];
            // Both passes use the same job name with different packages, p0 and then p1.
            for (int i = 0; i < 2; i++)
            {
                using (var schedule = new frmScheduleMain("-server \"srv\" -packages \"p" + i + "\"", "Sales", "srv", "elt", null))
                {
                    schedule.Show();
                    Support.Find<TextBox>(schedule, "txtJobName").Text = job;
                    Support.Click(schedule, "btnRuntimeJob");
                    // The job_id value is read through ToString and parsed, so it works whatever
                    // numeric type the column has.
                    ids[i] = int.Parse(Support.Query($"SELECT [job_id] FROM [dbo].[job] WHERE [job_name] = '{job}'").Tables[0].Rows.Cast<DataRow>().Single()[0].ToString());
                    // The status strip names the job the run was added to.
                    Assert.Equal($"The run is a step of job {ids[i]}.", schedule.Controls.OfType<StatusStrip>().Single().Items[0].Text);
                }
            }
            // Both passes must find the same job, so the second pass reuses it rather than
            // creating a new one.
            Assert.Equal(ids[0], ids[1]);
            var steps = Support.Query($"SELECT [step_id], [executable], [parameters], [run_in_directory] FROM [dbo].[job_step] WHERE [job_id] = {ids[0]} ORDER BY [step_id]").Tables[0].Rows;
            // The second step, at index 1, belongs to the p1 pass: a relative executable, the
            // arguments exactly as given, and the absolute runtime folder as its directory.
            Assert.Equal(("runtime/Runtime.exe", "-server \"srv\" -packages \"p1\"", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "runtime")), (steps[1][1], steps[1][2], steps[1][3]));
        }
    }
}
