/*
 * Serves as the data and process layer behind the package screens. It reads and writes package,
 * parameter and metadata rows in a SQL Server database through SQLDatabaseWrapper, starts an
 * external runner or other command lines through cmd.exe, and expands project and system variables
 * inside expressions. Every public method builds a new wrapper on the connection string read when
 * the controller is created and runs one query, function or stored procedure. On any exception it
 * logs through ErrorLogController, shows a message box and returns its default result instead of
 * throwing. String values spliced into SQL pass through EscapeSqlValue, and values spliced into a
 * command line pass through StripQuotes.
 */
using DatabaseWrapper;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Holds no state besides the connection string, so calls on one instance do not depend on each
    /// other or on the order in which they are made.
    /// </summary>
    public class PackageController
    {
        /// <summary>
        /// Read once per instance from the "ELTSnapConnection" entry of the application config. If
        /// that entry is absent, the indexer yields null and ToString throws, so creating the
        /// controller fails before any method can run.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        #region PackagesInProject

        /// <summary>
        /// Get list of available packages
        /// </summary>
        public DataSet GetAvailablePackages(int projectId)
        {
            // Starts as a DataSet with no tables and stays that way if the query throws. Callers
            // get a non-null result but must check Tables.Count before reading Tables[0].
            DataSet Dataset = new DataSet();

            try
            {
                // A new wrapper is built on every call. No wrapper instance is kept in a field
                // between calls.
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The project filter sits in the JOIN condition, not in the WHERE clause. The LEFT
                // JOIN therefore only finds links to this project, and the IS NULL test keeps the
                // packages this project lacks. Example: the view lists A, B and C, and project 5
                // already holds B. The result is A and C, even if A is linked to some other
                // project. projectId is an int, so only digits reach the SQL text.
                Dataset = db.ExecuteQuery(string.Format("SELECT p.[package_name] FROM [elt].[vw_packages] p LEFT JOIN [elt].[project_package] pp ON pp.[package_name] = p.[package_name] AND pp.[project_id] = {0} WHERE pp.[package_name] IS NULL",
                    projectId));
            }
            catch (Exception ex)
            {
                // Failure handling shared by every method below. The exception is written through
                // ErrorLogController, built here with an empty string. A modal error box then
                // shows the exception message. The call does not return until the user closes the
                // box.
                ErrorLogController logController = new ErrorLogController("");
                // Logging comes before the message box, so the error is recorded even if the user
                // leaves the box open.
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // After a failure this is still the empty DataSet created above, never null.
            return Dataset;
        }

        /// <summary>
        /// Get packages from selected project
        /// </summary>
        public DataSet GetPackagesInProject(int projectId)
        {
            // This empty DataSet is the result when the query fails, so callers see no tables in
            // that case.
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The column aliased package_name is not the bare name but a display label that
                // joins sequence and name. Example: sequence 3 and package LoadOrders give "3 ,
                // LoadOrders". GetPackages returns the bare name instead. The id is quoted and
                // compared through SQL Server's implicit conversion. Rows come back in sequence
                // order.
                Dataset = db.ExecuteQuery(string.Format("SELECT [project_id], [sequence_number], CONCAT([sequence_number], ' , ', [package_name]) AS 'package_name' FROM [elt].[project_package] WHERE [project_id] = '{0}' ORDER BY [sequence_number]",
                    projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Get list of packages that is not yet used in any project
        /// </summary>
        public DataSet GetPackagesNotUsedInAnyProject()
        {
            // Stays a table-less DataSet if the query throws.
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Unlike GetAvailablePackages, the join has no project filter. A package linked to
                // any project is excluded, and only packages with no project_package row anywhere
                // are returned.
                Dataset = db.ExecuteQuery("SELECT p.[package_name] FROM [elt].[vw_packages] p LEFT JOIN [elt].[project_package] pp ON pp.[package_name] = p.[package_name] WHERE pp.[package_name] IS NULL");
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Either the query result or the empty DataSet after a logged failure.
            return Dataset;
        }

        /// <summary>
        /// Get packages from selected project
        /// </summary>
        public DataSet GetPackages(int projectId)
        {
            // A table-less DataSet is what a failed query leaves for the caller.
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Same rows and order as GetPackagesInProject, but with the raw package_name and
                // the parallel_executions column. That column holds NULL for packages that
                // UpdateParallelExecutionsValue has cleared.
                Dataset = db.ExecuteQuery(string.Format("SELECT [project_id], [sequence_number], [package_name], [parallel_executions] FROM [elt].[project_package] WHERE [project_id] = '{0}' ORDER BY [sequence_number]",
                    projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                // Because the failure is shown here rather than thrown, an empty DataSet reaches
                // the caller as if the project had no packages.
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Update the sequence number of specified package
        /// </summary>
        /// <param name="sequenceNumber">Sequence number</param>
        /// <param name="packageName">Package name</param>
        public void UpdateSequenceNumber(int sequenceNumber, string packageName, int projectID)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The row is matched on both package name and project, so the same package's
                // position in other projects is left alone. The sequence is written as a quoted
                // literal that SQL Server converts on assignment. If no row matches, nothing
                // changes and no error is raised.
                db.ExecuteQuery(string.Format("UPDATE [elt].[project_package] SET [sequence_number] = '{0}' WHERE [package_name] = '{1}' AND [project_id] = {2}",
                    sequenceNumber, EscapeSqlValue(packageName), projectID));
            }
            catch (Exception ex)
            {
                // Since the exception stops here, the caller cannot tell a failed update from one
                // that matched no row.
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Update the parallel_execution value property of specified package
        /// </summary>
        /// <param name="parallelExecutions">Parallel executions</param>
        /// <param name="packageName">Package name</param>
        public void UpdateParallelExecutionsValue(int parallelExecutions, string packageName, int projectID)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Only counts above one are stored. A value of 1, 0 or any negative number clears
                // the column to NULL. Example: 4 writes '4', while 1 writes NULL, which
                // GetPackages then returns as DBNull.
                if (parallelExecutions > 1)
                {
                    // The count is quoted and converted by SQL Server. The package name is
                    // escaped, and the project id is an int.
                    db.ExecuteQuery(string.Format("UPDATE [elt].[project_package] SET [parallel_executions] = '{0}' WHERE [package_name] = '{1}' AND [project_id] = {2}",
                        parallelExecutions, EscapeSqlValue(packageName), projectID));
                }
                else
                {
                    // Clearing branch. The package and project filter is the same as above, so
                    // only this project's link changes.
                    db.ExecuteQuery(string.Format("UPDATE [elt].[project_package] SET [parallel_executions] = NULL WHERE [package_name] = '{0}' AND [project_id] = {1}",
                        EscapeSqlValue(packageName), projectID));
                }
            }
            catch (Exception ex)
            {
                // The method returns normally after the message box, so callers proceed whether or
                // not the row was written.
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// gets query history of that specific package
        /// </summary>
        public DataSet GetQueryHistory(string packageName, QueryHistoryPattern packagePattern, int projecID)
        {
            DataSet Dataset = new DataSet();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Reflection fetches the DescriptionAttribute on the enum member named by
                // packagePattern. Its Description text is the value matched against
                // package_pattern. A member without that attribute yields an empty array, so
                // value[0] throws IndexOutOfRangeException. A value with no named member makes
                // GetField return null and throws NullReferenceException. Both land in the catch
                // below, and an empty DataSet is returned.
                var value = ((DescriptionAttribute[])packagePattern.GetType().GetField(packagePattern.ToString())
                  .GetCustomAttributes(typeof(DescriptionAttribute), false));
                // Filters on pattern text, package and project together. There is no ORDER BY, so
                // history rows come back in whatever order the server picks, not necessarily by
                // insert_datetime.
                Dataset = db.ExecuteQuery(string.Format("SELECT [query], [insert_datetime] FROM [elt].[query_history] WHERE [package_pattern] = '{0}' AND [package_name] = '{1}' AND [project_id] = {2}",
                    value[0].Description, EscapeSqlValue(packageName), projecID));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Runs the specified package using Runsnap.exe file
        /// </summary>
        /// <param name="server">Server</param>
        /// <param name="database">Database</param>
        /// <param name="project">Project</param>
        /// <param name="environment">Environment</param>
        /// <param name="packageName">Package name</param>
        /// <returns>Output message of running a package</returns>
        public string RunPackage(string server, string database, string project, string environment, string packageName)
        {
            // The caller gets this empty string if anything before or during the run throws.
            string result = string.Empty;

            try
            {
                // Called with an empty template, so the project's build_template_group is looked
                // up before the runner starts. That method catches its own exceptions and shows
                // its own message box, so an unknown project name does not stop the run.
                UpdatePackageTemplateGroup(packageName, project, string.Empty);

                // The RuntimeWorkingDirectory setting is taken as a full path to the runner
                // executable and split on backslashes, so its last segment is the file name. The
                // setting must be present; a missing key gives null here, and Split throws into
                // the catch below.
                string[] appPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');
                // The working directory is the setting with the file-name text removed. Example:
                // C:\Tools\Runner\Runner.exe gives C:\Tools\Runner\. Replace acts on every
                // occurrence of that text in the path, not only on the final segment.
                string runSnapWorkingPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Replace(appPath[appPath.Length - 1], "");
                // The command name is the file name up to its first dot, so Runner.exe becomes
                // Runner. cmd.exe then resolves it from the working directory. A name with extra
                // dots, such as Run.Tool.exe, would become Run.
                string runSnapPath = appPath[appPath.Length - 1].Split('.')[0];

                // /c makes cmd.exe run the one command line and exit, so the output streams close
                // when the runner ends. Each value is wrapped in double quotes after StripQuotes
                // removes any embedded ones. Example: a value such as My "Proj" becomes "My Proj"
                // and stays one argument. Redirecting the streams requires UseShellExecute to be
                // false. Only the single packageName is passed to -packages.
                ProcessStartInfo processStart = new ProcessStartInfo()
                {
                    FileName = "cmd.exe",
                    Arguments = string.Format("/c {0} -server \"{1}\" -database \"{2}\" -project \"{3}\" -environment \"{4}\" -packages \"{5}\"",
                    runSnapPath, StripQuotes(server), StripQuotes(database), StripQuotes(project), StripQuotes(environment), StripQuotes(packageName)),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true,
                    ErrorDialog = true,
                    WorkingDirectory = runSnapWorkingPath
                };

                // The using block disposes the Process object once the output has been read.
                // Disposing releases the handle; it does not stop the child process.
                using (Process process = new Process())
                {
                    process.StartInfo = processStart;
                    // Start throws if cmd.exe cannot be launched, and the catch below turns that
                    // into a logged error and an empty result.
                    process.Start();
                    // Standard error is read alongside standard output, so a runner that fills one
                    // pipe while the other is still open cannot block.
                    var errorText = process.StandardError.ReadToEndAsync();

                    // This call blocks until the runner closes its output, which normally means it
                    // has exited.
                    result = process.StandardOutput.ReadToEnd();

                    // To fix runsnap's hiding error messages
                    if (result.Contains("Project:"))
                    {
                        // Output from the first "Project:" onward is treated as the per-project
                        // status; everything before it is kept as is. Reading errorText.Result
                        // blocks until the runner's error stream has been fully read.
                        string success = result.Substring(0, result.IndexOf("Project:"));

                        // The error text is inserted between the two parts with no separator.
                        // Example: output "Built\nProject: P1 failed" and error "Timeout" give
                        // "Built\nTimeoutProject: P1 failed". When the output has no "Project:",
                        // the error text is never used and the result is the output alone.
                        string error = errorText.Result
                            + result.Substring(result.IndexOf("Project:"));

                        result = success + error;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Either the combined text or an empty string after a failure. The runner's exit code
            // is not read, so a failed run is visible only through its printed text.
            return result;
        }

        /// <summary>
        /// Runs the specified command using CMD runtime
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns>Output message of cmd runtime</returns>
        public string RunCommand(string command)
        {
            // An empty string is returned when the process cannot be started or anything else
            // throws.
            string result = string.Empty;

            try
            {
                // Only the directory part of RuntimeWorkingDirectory is used here. The file name
                // is ignored because the caller supplies the whole command.
                string[] appPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');
                string runSnapWorkingPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Replace(appPath[appPath.Length - 1], "");

                // cmd.exe runs the text after /c as one command line and then exits. Any
                // redirection, piping or chaining in it is interpreted by cmd, and the command
                // runs in the runner's folder.
                ProcessStartInfo processStart = new ProcessStartInfo()
                {
                    FileName = "cmd.exe",
                    Arguments = string.Format("/c " + command),
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    ErrorDialog = true,
                    WorkingDirectory = runSnapWorkingPath
                };

                using (Process process = new Process())
                {
                    process.StartInfo = processStart;
                    process.Start();
                    // Standard error is read alongside standard output, so a runner that fills one
                    // pipe while the other is still open cannot block.
                    var errorText = process.StandardError.ReadToEndAsync();

                    // Blocks until cmd's output closes, which with /c means once the whole command
                    // line has finished.
                    result = process.StandardOutput.ReadToEnd();

                    // To fix runsnap's hiding error messages
                    if (result.Contains("Project:"))
                    {
                        // Same splice as in RunPackage: the error text is placed just before the
                        // first "Project:" and is ignored when that marker is absent.
                        string success = result.Substring(0, result.IndexOf("Project:"));

                        string error = errorText.Result
                            + result.Substring(result.IndexOf("Project:"));

                        result = success + error;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Evaluate the expression via CMD runtime
        /// </summary>
        /// <param name="command">Command</param>
        /// <returns>Evaluated value</returns>
        public string EvaluateExpressionRuntime(string command)
        {
            // Stays empty if the process fails to start or any step throws.
            string result = string.Empty;

            try
            {
                // As in RunCommand, only the directory of the configured runner path matters here.
                string[] appPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');
                string runSnapWorkingPath = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Replace(appPath[appPath.Length - 1], "");

                // The whole command text is handed to cmd.exe as its arguments with nothing added.
                // The caller has to include the /c switch itself for cmd to run the text and exit.
                ProcessStartInfo processStart = new ProcessStartInfo()
                {
                    FileName = "cmd.exe",
                    Arguments = command,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    CreateNoWindow = true,
                    RedirectStandardError = true,
                    ErrorDialog = true,
                    WorkingDirectory = runSnapWorkingPath
                };

                using (Process process = new Process())
                {
                    process.StartInfo = processStart;
                    process.Start();
                    // Standard error is read alongside standard output, so a runner that fills one
                    // pipe while the other is still open cannot block.
                    var errorText = process.StandardError.ReadToEndAsync();

                    // Whatever the command prints becomes the evaluated value, including any
                    // trailing line breaks, which are not trimmed here.
                    result = process.StandardOutput.ReadToEnd();

                    // Same splice of error text before the first "Project:" marker as in the two
                    // methods above.
                    if (result.Contains("Project:"))
                    {
                        string success = result.Substring(0, result.IndexOf("Project:"));

                        string error = errorText.Result
                            + result.Substring(result.IndexOf("Project:"));

                        result = success + error;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        /// <summary>
        /// Evaluate the expression. Project and System variables are evaluated in the app level; other expressions are returned unchanged
        /// </summary>
        /// <param name="query">Expression</param>
        /// <param name="environment">Environment name</param>
        /// <param name="database">MsSQL Database name</param>
        /// <param name="server">MsSQL Server name</param>
        /// <param name="project">Project name</param>
        /// <param name="package">Package name</param>
        /// <returns>Evaluated Value</returns>
        public string EvaluateExpression(string query, string environment, string database, string server, string project, string package)
        {
            string result = string.Empty;

            // Null, empty or whitespace-only input comes back exactly as given, so null stays null
            // rather than becoming an empty string.
            if (string.IsNullOrWhiteSpace(query))
                return result = query;

            // Only text that holds one of the two literal markers is scanned. Anything else,
            // including other kinds of variables, returns untouched from the else branch.
            if (query.Contains("@[$Project::") || query.Contains("@[$System::"))
            {
                try
                {
                    // Lazy match up to the first closing bracket: "@[$Project::Start]" captures
                    // Start, and two tokens in one string are matched separately. The pattern does
                    // not require the "@[$" prefix, but the replacement below only targets the
                    // full token, so a bare "Project::X]" elsewhere is left in place.
                    Regex projectRegEx = new Regex("Project::(.*?)]");
                    Regex systemRegEx = new Regex("System::(.*?)]");
                    // Project variable values come from ParameterController, looked up per token
                    // for the given environment.
                    ParameterController parameterController = new ParameterController();

                    // Both match sets are taken from the original query before any replacement.
                    // Text inserted by a substituted value is never scanned again, so tokens
                    // nested inside values are not expanded.
                    MatchCollection projectRegExMatches = projectRegEx.Matches(query);
                    MatchCollection systemRegExMatches = systemRegEx.Matches(query);
                    string newQuery = query;

                    foreach (Match projectRegExMatch in projectRegExMatches)
                    {
                        GroupCollection groups = projectRegExMatch.Groups;
                        // The full token is rebuilt from the captured name. Example: name
                        // StartDate gives "@[$Project::StartDate]", which is the exact text
                        // searched for below.
                        string variable = string.Format("@[$Project::{0}]", groups[1].Value);
                        string value = parameterController.GetParameterValue(variable, environment);
                        // Replace swaps every occurrence of the token at once, so a later match
                        // for the same name finds nothing left to change. If the lookup returns
                        // null, String.Replace removes the token entirely.
                        newQuery = newQuery.Replace(variable, value);
                    }
                    // System variables are replaced only after all project variables have been
                    // substituted.
                    foreach (Match systemRegExMatch in systemRegExMatches)
                    {
                        GroupCollection groups = systemRegExMatch.Groups;
                        string variable = string.Format("@[$System::{0}]", groups[1].Value);
                        // Values come from EvaluateSystemVariables. An unrecognised name gives an
                        // empty string, so its token is erased. Example: "@[$System::ProjectName]"
                        // with project Sales becomes Sales.
                        string value = EvaluateSystemVariables(groups[1].Value, database, server, environment, project, package);
                        newQuery = newQuery.Replace(variable, value);
                    }

                    // Holds the query with every recognised token substituted.
                    result = newQuery;
                }
                catch (Exception ex)
                {
                    // On any exception the result is this fixed text, not the partly substituted
                    // query. The error is also logged and shown.
                    result = "Unable to evaluate expression.";
                    ErrorLogController logController = new ErrorLogController("");
                    logController.InsertErrorLog(ex);
                    MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
                return result = query;

            // Reached only from the substitution branch, carrying either the substituted text or
            // the failure text.
            return result;
        }

        /// <summary>
        /// Reads the project's build template group when no template group is given
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <param name="project">Project name</param>
        /// <param name="template">Template group name</param>
        public void UpdatePackageTemplateGroup(string packageName, string project, string template)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The lookup runs only when the caller passes no template text. Rows[0] assumes
                // the project name exists: an unknown project leaves the first table empty, the
                // indexer throws, and the catch logs and shows it. A NULL build_template_group
                // gives null through the as cast.
                if (string.IsNullOrWhiteSpace(template))
                    template = db.ExecuteQuery(string.Format("SELECT [build_template_group] FROM [elt].[project] WHERE [project_name] = '{0}'",
                EscapeSqlValue(project))).Tables[0].Rows[0][0] as string;

            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Server Configuration
        /// <summary>
        /// Gets the server names
        /// </summary>
        /// <returns>Server names</returns>
        public DataSet GetServerNames()
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Every row of dim_server, with no filter and no ordering.
                Dataset = db.ExecuteQuery("SELECT [server_name] FROM [meta].[dim_server]");
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the distinct database names of the specified server
        /// </summary>
        /// <returns>Distinct database names</returns>
        public DataSet GetDatabaseNames(string serverName)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // DISTINCT collapses repeated database names for the server. The server name is
                // escaped before being placed in the literal.
                Dataset = db.ExecuteQuery(string.Format("SELECT DISTINCT [database_name] FROM [meta].[dim_database] WHERE [server_name] = '{0}'",
                    EscapeSqlValue(serverName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }
        #endregion

        #region Merge Configuration

        /// <summary>
        /// Gets the distinct schema names from specified server
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="servername">Server name</param>
        /// <returns>Distinct schema names</returns>
        public DataSet GetSchemaNames(string databaseName, string servername)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Schemas for one server and database. Both names are escaped, and DISTINCT
                // collapses a schema that occurs once per table.
                Dataset = db.ExecuteQuery(string.Format("SELECT DISTINCT [table_schema] FROM [meta].[dim_table] WHERE [server_name] = '{0}' AND [database_name] = '{1}'",
                    EscapeSqlValue(servername), EscapeSqlValue(databaseName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the distinct schema names from all databases
        /// </summary>
        /// <returns>Distinct schema names</returns>
        public DataSet GetSchemaNames()
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Covers every server and database, so a schema name shared by several databases
                // appears once.
                Dataset = db.ExecuteQuery("SELECT DISTINCT [table_schema] FROM [meta].[dim_table]");
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the distinct table names from specified server
        /// </summary>
        /// <param name="databaseName">Database name</param>
        /// <param name="servername">Server name</param>
        /// <param name="schemaName">Schema name</param>
        /// <returns>Distinct table names</returns>
        public DataSet GetTableNames(string databaseName, string servername, string schemaName)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Narrowed by server, database and schema together, with each value escaped.
                Dataset = db.ExecuteQuery(string.Format("SELECT DISTINCT [table_name] FROM [meta].[dim_table] WHERE [server_name] = '{0}' AND [database_name] = '{1}' AND [table_schema] = '{2}'",
                    EscapeSqlValue(servername), EscapeSqlValue(databaseName), EscapeSqlValue(schemaName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the distinct table names from specified schema
        /// </summary>
        /// <param name="schemaName">Schema name</param>
        /// <returns>Distinct table names</returns>
        public DataSet GetTableNames(string schemaName)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Only the schema is filtered. A table name that exists under that schema in
                // several databases or on several servers is returned once.
                Dataset = db.ExecuteQuery(string.Format("SELECT DISTINCT [table_name] FROM [meta].[dim_table] WHERE [table_schema] = '{0}'",
                    EscapeSqlValue(schemaName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }
        #endregion

        #region Parameter Configuration

        /// <summary>
        /// Gets the distinct paramater names
        /// </summary>
        /// <returns>Distinct parameter names</returns>
        public DataSet GetDatabaseParameterNames()
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Returns parameter_reference_ads but filters on parameter_reference. In LIKE the
                // underscore matches any single character. The pattern keeps references ending in
                // one character followed by "Database]", such as ...Stg_Database] and also
                // ...StgXDatabase].
                Dataset = db.ExecuteQuery("SELECT elt.parameter.parameter_reference_ads FROM elt.parameter WHERE(((elt.parameter.parameter_reference) Like '%_Database]'))");
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the distinct paramater names
        /// </summary>
        /// <returns>Distinct parameter names</returns>
        public List<object> GetProjectParamNames()
        {
            // An empty list is returned on failure or when the table has no rows.
            List<object> parameters = new List<object>();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // No project filter: every parameter in the table is listed.
                var result = db.ExecuteQuery("SELECT [parameter_reference_ads] FROM [elt].[parameter]");
                // Guard against a missing or empty first table, which would otherwise make
                // Tables[0] throw.
                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0) {
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        // Values are added as boxed objects, so a NULL reference arrives as
                        // DBNull.Value rather than null.
                        parameters.Add(row["parameter_reference_ads"]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return parameters;
        }

        /// <summary>
        /// Get list of parameters in the selected project
        /// </summary>
        /// <param name="projectId">Project Id</param>
        /// <returns>List of parameters</returns>
        public DataSet GetListOfParmetersForSelectedProject(int projectId)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Only parameters linked to the project through project_parameter are returned,
                // with their project-level values. No environment values are applied here.
                Dataset = db.ExecuteQuery(string.Format("select p.parameter_name, p.parameter_value from [elt].[parameter] p inner join [elt].[project_parameter] pp on p.parameter_name = pp.parameter_name where pp.project_id = {0}",
                    projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Get list of parameters in the selected project inside the environment
        /// </summary>
        /// <param name="projectId">Project Id</param>
        /// <param name="environmentName">Environment name</param>
        /// <returns>List of parameters</returns>
        public DataTable GetListOfParmetersForSelectedProjectForEnvironment(int projectId, string environmentName)
        {
            // Built up front with its two columns, so even a failed query returns a table with the
            // expected schema and no rows.
            DataTable Dataset = new DataTable("Parameters");
            DataColumn column;

            // Create new DataColumn, set DataType, ColumnName and add to DataTable. 	
            column = new DataColumn();
            // Both columns are typed as string, so any value copied in is held as text.
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "parameter_name";
            column.Caption = "parameter_name";
            column.ReadOnly = false;
            // Names must be unique in this table. A second row with the same parameter_name makes
            // Rows.Add throw ConstraintException.
            column.Unique = true;
            // Add the Column to the DataColumnCollection.
            Dataset.Columns.Add(column);

            // Create second column.
            column = new DataColumn();
            column.DataType = System.Type.GetType("System.String");
            column.ColumnName = "parameter_value";
            column.Caption = "parameter_value";
            column.AutoIncrement = false;
            column.ReadOnly = false;
            column.Unique = false;
            // Add the column to the table.
            Dataset.Columns.Add(column);

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // One batch returns two result sets: the project's parameters first, then every
                // parameter defined for the environment. The environment set is not limited to
                // parameters linked to the project.
                DataSet result = db.ExecuteQuery(string.Format("DECLARE @project_id int = {0}; select p.parameter_name, p.parameter_value from [elt].[parameter] p inner join [elt].[project_parameter] pp on p.parameter_name = pp.parameter_name where pp.project_id = @project_id; select [parameter_name], [parameter_value] from [elt].[environment_parameter] where environment_name = '{1}';",
                    projectId, EscapeSqlValue(environmentName)));

                // Both result sets must be present. Any other table count leaves the table empty.
                if (result != null && result.Tables.Count == 2)
                {
                    // Environment rows go in first, so for a shared name their value wins.
                    // Example: project Start=A with project-only End=B, and environment Start=C,
                    // give Start=C and End=B. A repeated name within the environment set hits the
                    // unique constraint; the catch then reports it, and the rows added so far are
                    // returned.
                    foreach (DataRow dr1 in result.Tables[1].Rows)
                    {
                        DataRow dr = Dataset.NewRow();
                        dr["parameter_name"] = dr1["parameter_name"];
                        dr["parameter_value"] = dr1["parameter_value"];
                        Dataset.Rows.Add(dr);
                    }
                    foreach (DataRow dr1 in result.Tables[0].Rows)
                    {
                        // A project parameter is added only if no row with that name exists yet.
                        // The check scans the whole table for each project row, and Field<string>
                        // maps a DBNull name to null.
                        if (Dataset.AsEnumerable().FirstOrDefault(tt => tt.Field<string>("parameter_name") == dr1["parameter_name"].ToString()) == null)
                        {
                            DataRow dr = Dataset.NewRow();
                            dr["parameter_name"] = dr1["parameter_name"];
                            dr["parameter_value"] = dr1["parameter_value"];
                            Dataset.Rows.Add(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // The merged table, or a partly filled or empty one when the query or a row insert
            // failed.
            return Dataset;
        }

        #endregion

        #region PackageDependency
        /// <summary>
        /// shows the dependency of the specified package
        /// </summary>
        public DataSet ShowPackageDependencies(string packageName)
        {
            DataSet dataSet = new DataSet();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The name travels as a parameter to the wrapper rather than being spliced into
                // SQL text.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@package_name", packageName },
                };

                // Calls the database routine with this bracketed name through the wrapper's
                // ExecuteFunction. The name contains spaces and must be kept exactly as written.
                dataSet = db.ExecuteFunction("[elt].[show projects which re-use package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Deletes the specified package by calling the corresponding package delete method based on its type
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <param name="packageType">Package type</param>
        public void DeletePackage(string packageName, string packageType)
        {
            try
            {
                // The type text is compared exactly and case-sensitively. Any other value,
                // including null, matches nothing, and the method returns without deleting. Each
                // target method catches its own exceptions, so failures are reported from there
                // rather than from the catch below.
                if (packageType == "Data Flow")
                    DeleteDataFlowPackage(packageName);
                else if (packageType == "Execute Process")
                    DeleteExecuteProcessPackage(packageName);
                else if (packageType == "Execute SQL")
                    DeleteExecuteSQLPackage(packageName);
                else if (packageType == "Foreach Data Flow")
                    DeleteForeachDataFlowPackage(packageName);
                else if (packageType == "Foreach Execute SQL")
                    DeleteForeachExecuteSQLPackage(packageName);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Data Flow

        /// <summary>
        /// Returns a data flow package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public PackageModel GetSelectedDataFlowPackage(string packageName)
        {
            // A fresh model is returned unchanged if the package has no row or the query fails.
            PackageModel package = new PackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                ConnectionController connectionController = new ConnectionController();

                // The name is escaped so it stays inside the quoted literal.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[package_config_data_flow] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                // Guards against a missing table or no matching row, either of which leaves the
                // default model.
                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // If several rows share the name, each overwrites the model in turn, and the
                    // last row wins. A DBNull in a bool column makes the cast throw
                    // InvalidCastException. That leaves the model partly filled, and the catch
                    // reports the error.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        package.SourceConnection = row["src_connection"].ToString();
                        package.Query = row["src_query"].ToString();
                        package.IsExpression = (bool)row["is_expression"];
                        package.PackageQualifier = row["package_qualifier"].ToString();
                        package.DestinationConnection = row["dst_connection"].ToString();
                        package.DestinationSchema = row["dst_schema"].ToString();
                        package.DestinationTable = row["dst_table"].ToString();
                        package.TruncateDestination = (bool)row["dst_truncate"];
                        package.KeepIdentity = (bool)row["keep_identity"];
                        package.PackageName = row["package_name"].ToString();
                        package.UseBulkCopy = (bool)row["use_bulk_copy"];
                        package.PackageSourceControl = row["package_source_control"] as string;
                        int batchSize = 0;
                        // A SQL NULL arrives in a DataRow as DBNull, not null, so the null test
                        // always passes. DBNull.ToString() gives an empty string, TryParse fails,
                        // and the batch size becomes 0. Example: NULL gives 0, and 5000 gives
                        // 5000.
                        int.TryParse(row["batch_size"] != null ? row["batch_size"].ToString() : "0", out batchSize);
                        package.BatchSize = batchSize;

                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the data flow package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of data flow parameters</param>
        public void SaveDataFlowPackage(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Three flags are sent as 1 or 0, while use_bulk_copy goes as a raw bool. Both the
                // current name and OldPackageName are sent, along with the project id, and the
                // stored procedure decides how they are used.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@src_connection", model.SourceConnection },
                    { "@src_query", model.Query },
                    { "@is_expression", model.IsExpression ? 1 : 0 },
                    { "@package_qualifier", model.PackageQualifier },
                    { "@dst_connection", model.DestinationConnection },
                    { "@dst_schema", model.DestinationSchema },
                    { "@dst_table", model.DestinationTable },
                    { "@dst_truncate", model.TruncateDestination ? 1 : 0 },
                    { "@keep_identity", model.KeepIdentity ? 1 : 0 },
                    { "@package_name", model.PackageName },
                    { "@old_package_name", model.OldPackageName},
                    {"@project_id", model.ProjectID },
                    {"@use_bulk_copy", model.UseBulkCopy },
                    {"@batch_size", model.BatchSize },
                };

                // All the writing happens inside the stored procedure. Nothing is returned, so
                // success or failure shows only through the error box.
                db.ExecuteStoredProcedure("[elt].[Save Data Flow Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the specified data flow package
        /// </summary>
        /// <param name="packageName">Package Name</param>
        public void DeleteDataFlowPackage(string packageName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // One batch removes the package's data-flow config, its links from every project
                // and its query history. The name is first assigned to an nvarchar(336) variable,
                // so a longer name would be cut to that length before the comparisons.
                db.ExecuteQuery(string.Format("DECLARE @name nvarchar(336) = '{0}'; DELETE FROM [elt].[package_config_data_flow] WHERE [package_name] = @name; DELETE FROM [elt].[project_package] WHERE [package_name] = @name; DELETE FROM [elt].[query_history] WHERE [package_name] = @name;", EscapeSqlValue(packageName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Foreach Data Flow

        /// <summary>
        /// Returns a foreach data flow package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public PackageModel GetSelectedForeachDataFlowPackage(string packageName)
        {
            PackageModel package = new PackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Same shape as the data-flow read, but against the foreach table, where the
                // queries live in src_query_expr and foreach_query_expr.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[package_config_foreach_data_flow] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // Last row wins when several match. A DBNull in a bool column throws into the
                    // catch.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        package.SourceConnection = row["src_connection"].ToString();
                        package.Query = row["src_query_expr"].ToString();
                        package.ForeachConnection = row["foreach_connection"].ToString();
                        package.ForeachQuery = row["foreach_query_expr"].ToString();
                        package.PackageQualifier = row["package_qualifier"].ToString();
                        package.DestinationConnection = row["dst_connection"].ToString();
                        package.DestinationSchema = row["dst_schema"].ToString();
                        package.DestinationTable = row["dst_table"].ToString();
                        package.TruncateDestination = (bool)row["dst_truncate"];
                        package.KeepIdentity = (bool)row["keep_identity"];
                        package.PackageName = row["package_name"].ToString();
                        package.UseBulkCopy = (bool)row["use_bulk_copy"];
                        int batchSize = 0;
                        // Same DBNull behaviour as the data-flow read: NULL becomes an empty
                        // string and parses to 0.
                        int.TryParse(row["batch_size"] != null ? row["batch_size"].ToString() : "0", out batchSize);
                        package.BatchSize = batchSize;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the foreach data flow package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of foreach data flow parameters</param>
        public void SaveForeachDataFlowPackage(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // ForeachQuery and Query go to @foreach_query and @src_query. dst_truncate and
                // keep_identity are sent as 1 or 0, and use_bulk_copy as a raw bool.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@foreach_connection", model.ForeachConnection },
                    { "@src_connection", model.SourceConnection },
                    { "@foreach_query", model.ForeachQuery },
                    { "@src_query", model.Query },
                    { "@package_qualifier", model.PackageQualifier },
                    { "@dst_connection", model.DestinationConnection },
                    { "@dst_schema", model.DestinationSchema },
                    { "@dst_table", model.DestinationTable },
                    { "@dst_truncate", model.TruncateDestination ? 1 : 0 },
                    { "@keep_identity", model.KeepIdentity ? 1 : 0 },
                    { "@package_name", model.PackageName },
                    { "@old_package_name", model.OldPackageName},
                    {"@project_id", model.ProjectID },
                    { "@use_bulk_copy", model.UseBulkCopy },
                    { "@batch_size", model.BatchSize }
                };

                // The stored procedure does the insert or update; no result is read back.
                db.ExecuteStoredProcedure("[elt].[Save Foreach Data Flow Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the specified foreach data flow package
        /// </summary>
        /// <param name="packageName">Package Name</param>
        public void DeleteForeachDataFlowPackage(string packageName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Same three deletes as the data-flow delete, against the foreach data-flow config
                // table, with the same 336-character name variable.
                db.ExecuteQuery(string.Format("DECLARE @name nvarchar(336) = '{0}'; DELETE FROM [elt].[package_config_foreach_data_flow] WHERE [package_name] = @name; DELETE FROM [elt].[project_package] WHERE [package_name] = @name; DELETE FROM [elt].[query_history] WHERE [package_name] = @name;", EscapeSqlValue(packageName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Execute sql package

        /// <summary>
        /// Returns a execute sql package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public ExecuteSQLPackageModel GetSelectedExecuteSQLPackage(string packageName)
        {
            // A default model is returned if no row is found or the read fails.
            ExecuteSQLPackageModel package = new ExecuteSQLPackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // LEFT JOINs take one marker column from each of the four generator config tables.
                // A marker stays NULL where the package has no row in that table. A package with
                // several rows in a joined table produces several result rows.
                var result = db.ExecuteQuery(string.Format("SELECT  t.*, m.stg_server AS 'Dim_Merge', f.stg_server AS 'Fact_Merge', p.partition_scheme AS 'Fact_Partition', s.src_schema_name AS 'Fact_Switch' FROM [elt].[package_config_execute_sql] t LEFT JOIN [elt].[dim_table_merge_config] m ON t.package_name = m.package_name LEFT JOIN [elt].[fact_table_merge_config] f ON t.package_name = f.package_name LEFT JOIN [elt].[fact_table_partition_config] p ON t.package_name = p.package_name LEFT JOIN [elt].[fact_table_switch_config] s ON t.package_name = s.package_name WHERE t.package_name = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // Only the first result row is read, even when the joins produced more.
                    DataRow row = result.Tables[0].Rows[0];

                    package.Connection = row["connection_manager"].ToString();
                    package.PackageQualifier = row["package_qualifier"].ToString();
                    package.Query = row["query"].ToString();
                    package.IsExpression = (bool)row["is_expression"];
                    package.ReturnRowCount = (bool)row["return_row_count"];
                    package.PackageName = row["package_name"].ToString();
                    package.PackageSourceControl = row["package_source_control"] as string;
                    // A generator is reported only when exactly one marker is non-blank. Example:
                    // Dim_Merge SRV1 with the other three NULL gives "Dim Table Merge". All four
                    // blank, or two or more filled, fall to the else branch with "N/A" and false.
                    // The as casts turn DBNull, or a non-string value, into null, which counts as
                    // blank.
                    if (!string.IsNullOrWhiteSpace(row["Dim_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Partition"] as string) && string.IsNullOrWhiteSpace(row["Fact_Switch"] as string))
                    {
                        package.QueryConfigurationTable = "Dim Table Merge";
                        package.IsCodeGeneratorUsed = true;
                    }
                    else if (string.IsNullOrWhiteSpace(row["Dim_Merge"] as string) && !string.IsNullOrWhiteSpace(row["Fact_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Partition"] as string) && string.IsNullOrWhiteSpace(row["Fact_Switch"] as string))
                    {
                        package.QueryConfigurationTable = "Fact Table Merge";
                        package.IsCodeGeneratorUsed = true;
                    }
                    else if (string.IsNullOrWhiteSpace(row["Dim_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Merge"] as string) && !string.IsNullOrWhiteSpace(row["Fact_Partition"] as string) && string.IsNullOrWhiteSpace(row["Fact_Switch"] as string))
                    {
                        package.QueryConfigurationTable = "Fact Table Partition";
                        package.IsCodeGeneratorUsed = true;
                    }
                    else if (string.IsNullOrWhiteSpace(row["Dim_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Merge"] as string) && string.IsNullOrWhiteSpace(row["Fact_Partition"] as string) && !string.IsNullOrWhiteSpace(row["Fact_Switch"] as string))
                    {
                        package.QueryConfigurationTable = "Fact Table Switch";
                        package.IsCodeGeneratorUsed = true;
                    }
                    else
                    {
                        package.QueryConfigurationTable = "N/A";
                        package.IsCodeGeneratorUsed = false;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the execute sql package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of execute sql parameters</param>
        public void SaveExecuteSQLPackage(ExecuteSQLPackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The flags go as raw bool values, unlike the 1/0 used by the data-flow save.
                // OldPackageName is sent alongside the new name for the stored procedure.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@connection_manager", model.Connection },
                    { "@query", model.Query },
                    { "@package_qualifier", model.PackageQualifier },
                    { "@old_package_name", model.OldPackageName },
                    {"@project_id", model.ProjectId },
                    { "@package_name", model.PackageName },
                    { "@is_expression", model.IsExpression },
                    { "@return_row_count", model.ReturnRowCount },
                };

                db.ExecuteStoredProcedure("[elt].[Save Execute SQL Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// clone the execute sql package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of execute sql parameters</param>
        public void CloneExecuteSQLPackage(ExecuteSQLPackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Same values as the save, but without @old_package_name, and sent to a different
                // stored procedure.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@connection_manager", model.Connection },
                    { "@query", model.Query },
                    { "@package_qualifier", model.PackageQualifier },
                    {"@project_id", model.ProjectId },
                    { "@package_name", model.PackageName },
                    { "@is_expression", model.IsExpression },
                    { "@return_row_count", model.ReturnRowCount },
                };

                db.ExecuteStoredProcedure("[elt].[Clone Execute SQL Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the specified execute sql package
        /// </summary>
        /// <param name="packageName">Package Name</param>
        public void DeleteExecuteSQLPackage(string packageName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Besides the config row, project links and history, the batch removes the
                // package's rows in all four generator config tables. The name is declared as
                // nvarchar(128), a shorter limit than the 336 used by the data-flow deletes.
                db.ExecuteQuery(string.Format("DECLARE @name nvarchar(128) = '{0}'; DELETE FROM [elt].[package_config_execute_sql] WHERE [package_name] = @name; DELETE FROM [elt].[fact_table_merge_config] WHERE [package_name] = @name; DELETE FROM [elt].[dim_table_merge_config] WHERE [package_name] = @name; DELETE FROM [elt].[fact_table_partition_config] WHERE [package_name] = @name; DELETE FROM [elt].[fact_table_switch_config] WHERE [package_name] = @name; DELETE FROM [elt].[project_package] WHERE [package_name] = @name; DELETE FROM [elt].[query_history] WHERE [package_name] = @name;", EscapeSqlValue(packageName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Foreach SQL Execute
        /// <summary>
        /// Returns a foreach execute sql package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public PackageModel GetSelecteForeachExecuteSQLPackage(string packageName)
        {
            PackageModel package = new PackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The name is escaped before being quoted into the SELECT.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[package_config_foreach_execute_sql] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // The source connection comes from the query_connection column, and
                    // SaveForeachExecuteSQLPackage sends the same model property as
                    // @src_connection. Last row wins. A DBNull in a bool column throws
                    // InvalidCastException into the catch.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        package.SourceConnection = row["query_connection"].ToString();
                        package.Query = row["query"].ToString();
                        package.IsExpression = (bool)row["is_expression"];
                        package.PackageQualifier = row["package_qualifier"].ToString();
                        package.ForeachConnection = row["foreach_connection"].ToString();
                        package.ForeachQuery = row["foreach_query_expr"].ToString();
                        package.ReturnRowCount = (bool)row["return_row_count"];
                        package.PackageName = row["package_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the foreach execute sql package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of foreach execute sql parameters</param>
        public void SaveForeachExecuteSQLPackage(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // is_expression and return_row_count are sent as 1 or 0, and SourceConnection and
                // Query go to the src_ parameters.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@foreach_connection", model.ForeachConnection },
                    { "@src_connection", model.SourceConnection },
                    { "@foreach_query", model.ForeachQuery },
                    { "@src_query", model.Query },
                    { "@package_qualifier", model.PackageQualifier },
                    { "@is_expression", model.IsExpression ? 1 : 0 },
                    { "@return_row_count", model.ReturnRowCount ? 1 : 0 },
                    { "@old_package_name", model.OldPackageName },
                    { "@package_name", model.PackageName },
                    { "@project_id", model.ProjectID }
                };

                // The insert or update is left entirely to the stored procedure.
                db.ExecuteStoredProcedure("[elt].[Save Foreach Execute SQL Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the specified foreach execute sql package
        /// </summary>
        /// <param name="packageName">Package Name</param>
        public void DeleteForeachExecuteSQLPackage(string packageName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Same three deletes against the foreach execute SQL config table, using a
                // 336-character name variable.
                db.ExecuteQuery(string.Format("DECLARE @name nvarchar(336) = '{0}'; DELETE FROM [elt].[package_config_foreach_execute_sql] WHERE [package_name] = @name; DELETE FROM [elt].[project_package] WHERE [package_name] = @name; DELETE FROM [elt].[query_history] WHERE [package_name] = @name;", EscapeSqlValue(packageName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Execute Process
        /// <summary>
        /// Returns a execute process package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public PackageModel GetSelectedExecuteProcessPackage(string packageName)
        {
            PackageModel package = new PackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The LEFT JOIN to dim_table_merge_config brings that table's dst_schema, which
                // stays NULL when the package has no dim merge config.
                DataSet result = db.ExecuteQuery(string.Format("SELECT process.*, code.dst_schema FROM [elt].[package_config_execute_process] process LEFT JOIN [elt].[dim_table_merge_config] code on process.package_name = code.package_name WHERE process.[package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // Last row wins if there are several. A DBNull in place_values_in_ELT_Data
                    // throws into the catch.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        package.PackageQualifier = row["package_qualifier"].ToString();
                        package.ExecutableExpression = row["executable_expr"].ToString();
                        package.ArgumentsExpression = row["arguments_expr"].ToString();
                        package.WorkingDirectory = row["working_directory"].ToString();
                        package.PlaceValuesInEltData = (bool)row["place_values_in_ELT_Data"];
                        package.PackageName = row["package_name"].ToString();
                        package.PackageSourceControl = row["package_source_control"] as string;
                        package.Query = row["source_query"] as string;
                        // A non-blank dst_schema from the joined row marks the package as using a
                        // dim table merge. The as cast makes NULL count as blank.
                        if (!string.IsNullOrWhiteSpace(row["dst_schema"] as string))
                        {
                            package.QueryConfigurationTable = "Dim Table Merge";
                            package.IsDimTableMergeUsed = true;
                        }
                        else
                        {
                            package.QueryConfigurationTable = "N/A";
                            package.IsDimTableMergeUsed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the execute process package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of execute process parameters</param>
        public void SaveExecuteProcessPackage(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // @comment is always sent as an empty string, and the model's Query goes as
                // @source_query.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@package_qualifier", model.PackageQualifier },
                    { "@executable_expr", model.ExecutableExpression },
                    { "@arguments_expr", model.ArgumentsExpression },
                    { "@working_directory", model.WorkingDirectory },
                    { "@place_values_in_ELT_Data", model.PlaceValuesInEltData },
                    { "@package_name", model.PackageName },
                    { "@old_package_name", model.OldPackageName },
                    {"@project_id", model.ProjectID },
                    {"@comment", string.Empty },
                    {"@source_query", model.Query },
                };

                // Persists through the stored procedure; no rows are read back.
                db.ExecuteStoredProcedure("[elt].[Save Execute Process Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// clone the execute process package and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of execute process parameters</param>
        public void CloneExecuteProcessPackage(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Same as the save, but without @comment and @source_query.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@package_qualifier", model.PackageQualifier },
                    { "@executable_expr", model.ExecutableExpression },
                    { "@arguments_expr", model.ArgumentsExpression },
                    { "@working_directory", model.WorkingDirectory },
                    { "@place_values_in_ELT_Data", model.PlaceValuesInEltData },
                    { "@package_name", model.PackageName },
                    { "@old_package_name", model.OldPackageName },
                    {"@project_id", model.ProjectID },
                };

                // A separate stored procedure handles the clone, receiving both the new and the
                // old package name.
                db.ExecuteStoredProcedure("[elt].[Clone Execute Process Package]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the specified execute process package
        /// </summary>
        /// <param name="packageName">Package Name</param>
        public void DeleteExecuteProcessPackage(string packageName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Removes the process config, its dim_table_merge_config row, the project links
                // and the query history in one batch. The name is declared as nvarchar(128).
                db.ExecuteQuery(string.Format("DECLARE @name nvarchar(128) = '{0}'; DELETE FROM [elt].[package_config_execute_process] WHERE [package_name] = @name; DELETE FROM [elt].[dim_table_merge_config] WHERE [package_name] = @name; DELETE FROM [elt].[project_package] WHERE [package_name] = @name; DELETE FROM [elt].[query_history] WHERE [package_name] = @name;", EscapeSqlValue(packageName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Execute Process Variable
        /// <summary>
        /// Returns a execute process variable in package config
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <param name="variableName">Variable name</param>
        /// <returns>Package object</returns>
        public PackageModel GetSelectedExecuteProcessVariable(string packageName, string variableName)
        {
            // The name list is created before the query, so callers get an empty list rather than
            // null when nothing is found or the read fails.
            PackageModel package = new PackageModel();
            package.ExecuteProcessVariables = new List<object>();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                DataSet result = null;
                // With no variable name, the first query takes TOP 1 with no ORDER BY, so which
                // variable is shown is left to the server. Both branches also return the package's
                // variable names as a second result set. The package name is held in varchar(128),
                // which is non-Unicode.
                if (string.IsNullOrWhiteSpace(variableName))
                {
                    result = db.ExecuteQuery(string.Format("DECLARE @package_name varchar(128) = '{0}'; SELECT TOP 1 * FROM [elt].[package_config_execute_process_variable] WHERE [package_name] = @package_name; SELECT [name] FROM [elt].[package_config_execute_process_variable] WHERE [package_name] = @package_name;", EscapeSqlValue(packageName)));
                }
                else
                {
                    // Fetches the named variable. Both names are escaped before being quoted into
                    // the batch.
                    result = db.ExecuteQuery(string.Format("DECLARE @package_name varchar(128) = '{0}'; SELECT * FROM [elt].[package_config_execute_process_variable] WHERE [package_name] = @package_name AND [name] = '{1}'; SELECT [name] FROM [elt].[package_config_execute_process_variable] WHERE [package_name] = @package_name;", EscapeSqlValue(packageName), EscapeSqlValue(variableName)));
                }

                // Needs both result sets and at least one row in the first. If the named variable
                // does not exist, nothing is filled, not even the name list, even when the package
                // has other variables.
                if (result != null && result.Tables != null && result.Tables.Count == 2 && result.Tables[0].Rows.Count > 0)
                {
                    // Only the first row is used; in the TOP 1 branch there is at most one.
                    DataRow row = result.Tables[0].Rows[0];

                    package.PackageName = row["package_name"].ToString();
                    package.VariableName = row["name"].ToString();
                    package.VariableValue = row["variable_value"].ToString();
                    package.VariableReference = row["variable_reference"].ToString();
                    package.IsExpression = (bool)row["evaluate_as_expression"];

                    // Names are added as boxed objects in server order.
                    foreach (DataRow dataRow in result.Tables[1].Rows)
                    {
                        package.ExecuteProcessVariables.Add(dataRow["name"]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return package;
        }

        /// <summary>
        /// Saves the execute process variable in package config and updates the package based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of execute process variable parameters</param>
        public void SaveExecuteProcessVariable(PackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Only four values are sent. variable_reference, which the method above reads, is
                // not among them.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@package_name", model.PackageName },
                    { "@name", model.VariableName },
                    { "@evaluate_as_expression", model.IsExpression },
                    { "@variable_value", model.VariableValue },
                };

                // The stored procedure writes the variable; no result is read back.
                db.ExecuteStoredProcedure("[elt].[Save Execute Process Variable]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Added Column
        /// <summary>
        /// Gets the list of added column namings
        /// </summary>
        /// <returns>Added column namings</returns>
        public DataSet GetAddedColumnNamings()
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // All namings, sorted by tag.
                Dataset = db.ExecuteQuery("SELECT * FROM [elt].[added_dim_column_names] ORDER BY [added_dim_column_names_tag]");
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Gets the list of added column namings include to selected project
        /// </summary>
        /// <param name="projectId">Project Id</param>
        /// <returns>Added column namings</returns>
        public DataSet GetAddedColumnNamingsInProject(int projectId)
        {
            DataSet Dataset = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Reaches namings through the dim merge configs of packages linked to the project.
                // DISTINCT collapses a naming used by several packages.
                Dataset = db.ExecuteQuery(string.Format("SELECT DISTINCT cn.* FROM  [elt].[added_dim_column_names] cn INNER JOIN [elt].[dim_table_merge_config] tmc ON cn.added_dim_column_names_tag = tmc.added_dim_column_names_tag INNER JOIN [elt].[project_package] pp ON pp.package_name = tmc.package_name WHERE pp.project_id = {0}",
                    projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return Dataset;
        }

        /// <summary>
        /// Saves the added column naming
        /// </summary>
        /// <param name="model">Added column naming object</param>
        public void SaveAddedColumnNaming(ExecuteSQLPackageModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The stored procedure receives the tag and the five column names exactly as held
                // in the model.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@added_dim_column_names_tag", model.ColumnNameTag },
                    { "@row_is_current", model.CurrentRow },
                    { "@row_effective_date", model.RowEffectiveDate },
                    { "@row_expiration_date", model.RowExpirationDate },
                    { "@row_insert_date", model.RowInsertDate },
                    { "@row_update_date", model.RowUpdateDate },
                };

                db.ExecuteStoredProcedure("[elt].[Save Added Column Naming]", parameters);
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Deletes the added column naming
        /// </summary>
        /// <param name="columnName">Added column detail</param>
        public void DeleteAddedColumnNaming(string columnName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);
                // Deletes only the naming row with this tag. dim_table_merge_config rows that
                // refer to the tag are not touched by this statement.
                db.ExecuteQuery(string.Format("DELETE FROM [elt].[added_dim_column_names] WHERE [added_dim_column_names_tag] = '{0}';", EscapeSqlValue(columnName)));
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion

        #region Dim Table Merge
        /// <summary>
        /// Returns a dim table merge configuration
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public ExecuteSQLPackageModel GetDimTableMergeConfig(string packageName)
        {
            // The default model is returned when no config row exists or the read fails.
            ExecuteSQLPackageModel configuration = new ExecuteSQLPackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The escaped name selects the package's dim merge config row.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[dim_table_merge_config] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    // Last row wins when several rows match.
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        configuration.StagingServer = row["stg_server"].ToString();
                        configuration.StagingDatabase = row["stg_database"].ToString();
                        configuration.StagingSchema = row["stg_schema"].ToString();
                        configuration.DestinationSchema = row["dst_schema"].ToString();
                        configuration.StagingTable = row["stg_table"].ToString();
                        configuration.DestinationTable = row["dst_table"].ToString();
                        configuration.StagingParamName = row["stg_database_param_name"].ToString();
                        configuration.DestinationParamName = row["dst_database_param_name"].ToString();
                        // The tag links this config to a row of added_dim_column_names.
                        configuration.ColumnNameTag = row["added_dim_column_names_tag"].ToString();
                        configuration.PackageName = row["package_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return configuration;
        }

        /// <summary>
        /// Updates the dim table merge configuration based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of dim table merge configuration</param>
        /// <returns>Query text</returns>
        public string SaveDimTableMergeConfig(ExecuteSQLPackageModel model)
        {
            string result = string.Empty;
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The staging and destination parameter names are sent alongside the table
                // coordinates and the naming tag.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@stg_server", model.StagingServer },
                    { "@stg_database", model.StagingDatabase },
                    { "@stg_schema", model.StagingSchema },
                    { "@dst_schema", model.DestinationSchema },
                    { "@stg_table", model.StagingTable },
                    { "@dst_table", model.DestinationTable },
                    { "@stg_database_param_name", model.StagingParamName },
                    { "@dst_database_param_name", model.DestinationParamName },
                    { "@package_name", model.PackageName },
                    { "@added_dim_column_names_tag", model.ColumnNameTag }
                };

                // The stored procedure's first result set carries the text returned to the caller.
                DataSet ds = db.ExecuteStoredProcedure("[elt].[Save Dim Table Merge Config]", parameters);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The first column of the first row is the result. A DBNull or non-string
                    // value gives null through the as cast, and an empty result leaves the empty
                    // string set above.
                    result = ds.Tables[0].Rows[0][0] as string;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }
        #endregion

        #region Fact Table Merge
        /// <summary>
        /// Returns a fact table merge configuration
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public ExecuteSQLPackageModel GetFactTableMergeConfig(string packageName)
        {
            ExecuteSQLPackageModel configuration = new ExecuteSQLPackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Reads the fact merge config for the escaped package name.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[fact_table_merge_config] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        configuration.StagingServer = row["stg_server"].ToString();
                        configuration.StagingDatabase = row["stg_database"].ToString();
                        // Unlike the dim merge config, this one carries a destination database
                        // name.
                        configuration.DestinationDatabase = row["dst_database"].ToString();
                        configuration.StagingSchema = row["stg_schema"].ToString();
                        configuration.DestinationSchema = row["dst_schema"].ToString();
                        configuration.StagingTable = row["stg_table"].ToString();
                        configuration.DestinationTable = row["dst_table"].ToString();
                        configuration.PackageName = row["package_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return configuration;
        }

        /// <summary>
        /// Updates the fact table merge configuration based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of fact table merge configuration</param>
        /// <returns>Query text</returns>
        public string SaveFactTableMergeConfig(ExecuteSQLPackageModel model)
        {
            string result = string.Empty;
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@stg_server", model.StagingServer },
                    { "@stg_database", model.StagingDatabase },
                    { "@dst_database", model.DestinationDatabase },
                    { "@stg_schema", model.StagingSchema },
                    { "@dst_schema", model.DestinationSchema },
                    { "@stg_table", model.StagingTable },
                    { "@dst_table", model.DestinationTable },
                    { "@package_name", model.PackageName }
                };

                // As with the dim merge save, the returned text comes from the procedure's first
                // result set.
                DataSet ds = db.ExecuteStoredProcedure("[elt].[Save Fact Table Merge Config]", parameters);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // First cell of the first row, or null if it is not a string; stays empty when
                    // no row is returned.
                    result = ds.Tables[0].Rows[0][0] as string;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }
        #endregion

        #region Fact table Partition
        /// <summary>
        /// Returns a fact table partition configuration
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public ExecuteSQLPackageModel GetFactTablePartitionConfig(string packageName)
        {
            ExecuteSQLPackageModel configuration = new ExecuteSQLPackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Reads the partition config for the escaped package name.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[fact_table_partition_config] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        configuration.PartitionScheme = row["partition_scheme"].ToString();
                        configuration.PartitionFunction = row["partition_function"].ToString();
                        // The int casts need a non-null value stored as int. A DBNull, or another
                        // numeric type such as smallint, throws InvalidCastException, which the
                        // catch reports with the model partly filled.
                        configuration.DaysAhead = (int)row["days_ahead"];
                        configuration.Days = (int)row["day_partitions"];
                        configuration.Months = (int)row["month_partitions"];
                        configuration.Quarters = (int)row["quarter_partitions"];
                        configuration.Years = (int)row["year_partitions"];
                        // The switch-in schema and table are held in the model's StagingSchema and
                        // StagingTable. SaveFactTablePartitionConfig sends those same properties
                        // back as the switch-in names.
                        configuration.StagingSchema = row["switch_in_schema_name"].ToString();
                        configuration.StagingTable = row["switch_in_table_name"].ToString();
                        // A DBNull here also throws on the bool cast.
                        configuration.TruncateSwitchTable = (bool)row["truncate_switch_in_table"];
                        configuration.PackageName = row["package_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return configuration;
        }

        /// <summary>
        /// Updates the fact table partition configuration based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of fact table partition configuration</param>
        /// <returns>Query text</returns>
        public string SaveFactTablePartitionConfig(ExecuteSQLPackageModel model)
        {
            string result = string.Empty;
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@partition_scheme", model.PartitionScheme },
                    { "@partition_function", model.PartitionFunction },
                    { "@days_ahead", model.DaysAhead },
                    { "@day_partitions", model.Days },
                    { "@month_partitions", model.Months },
                    { "@quarter_partitions", model.Quarters },
                    { "@year_partitions", model.Years },
                    { "@switch_in_schema_name", model.StagingSchema },
                    { "@switch_in_table_name", model.StagingTable },
                    { "@truncate_switch_in_table", model.TruncateSwitchTable },
                    { "@package_name", model.PackageName }
                };

                // The stored procedure's first result set supplies the returned text.
                DataSet ds = db.ExecuteStoredProcedure("[elt].[Save Fact Table Partition Config]", parameters);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // Same extraction as the other config saves: first cell as string, or null, or
                    // the empty default.
                    result = ds.Tables[0].Rows[0][0] as string;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }
        #endregion
        #region Fact Table Switch
        /// <summary>
        /// Returns a fact table switch configuration
        /// </summary>
        /// <param name="packageName">Package name</param>
        /// <returns>Package object</returns>
        public ExecuteSQLPackageModel GetFactTableSwitchConfig(string packageName)
        {
            ExecuteSQLPackageModel configuration = new ExecuteSQLPackageModel();
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Reads the switch config for the escaped package name.
                var result = db.ExecuteQuery(string.Format("SELECT * FROM [elt].[fact_table_switch_config] WHERE [package_name] = '{0}'", EscapeSqlValue(packageName)));

                if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0)
                {
                    foreach (DataRow row in result.Tables[0].Rows)
                    {
                        configuration.SourceSchema = row["src_schema_name"].ToString();
                        configuration.SourceTable = row["src_table_name"].ToString();
                        configuration.DestinationSchema = row["dst_schema_name"].ToString();
                        configuration.DestinationTable = row["dst_table_name"].ToString();
                        configuration.OutSchemaName = row["out_schema_name"].ToString();
                        configuration.OutTableName = row["out_table_name"].ToString();
                        // switch_option must be a non-null int; anything else throws into the
                        // catch.
                        configuration.SwitchOption = (int)row["switch_option"];
                        configuration.ProjectParameter = row["project_parameter"].ToString();
                        configuration.PackageName = row["package_name"].ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return configuration;
        }

        /// <summary>
        /// Updates the fact table switch configuration based on the set parameters
        /// </summary>
        /// <param name="model">Package object consisting of fact table switch configuration</param>
        /// <returns>Query text</returns>
        public string SaveFactTableSwitchConfig(ExecuteSQLPackageModel model)
        {
            string result = string.Empty;
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Source, destination and out table coordinates go with the switch option and the
                // project parameter name.
                Dictionary<string, object> parameters = new Dictionary<string, object>
                {
                    { "@src_schema_name", model.SourceSchema },
                    { "@src_table_name", model.SourceTable },
                    { "@dst_schema_name", model.DestinationSchema },
                    { "@dst_table_name", model.DestinationTable },
                    { "@out_schema_name", model.OutSchemaName },
                    { "@out_table_name", model.OutTableName },
                    { "@package_name", model.PackageName },
                    { "@switch_option", model.SwitchOption },
                    { "@project_parameter", model.ProjectParameter },
                };

                DataSet ds = db.ExecuteStoredProcedure("[elt].[Save Fact Table Switch Config]", parameters);

                if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    // The first cell of the procedure's first result set is returned as text when
                    // present.
                    result = ds.Tables[0].Rows[0][0] as string;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController logController = new ErrorLogController("");
                logController.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at info@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }
        #endregion

        /// <summary>
        /// Resolves a system variable name, the text EvaluateExpression captured between "System::"
        /// and the closing bracket, to its value.
        /// </summary>
        private string EvaluateSystemVariables(string name, string database, string server, string environment, string project, string package)
        {
            string result = string.Empty;
            // Names are matched exactly and case-sensitively. Any name not listed leaves the empty
            // string.
            switch (name)
            {
                case "CurrentDatetime":
                    // Current local time in the current culture's default date and time format, so
                    // the text differs between machines with different regional settings.
                    result = DateTime.Now.ToString();
                    break;
                case "EltsnapDatabase":
                    // The database, server, environment, package and project names are the
                    // caller's arguments, passed through unchanged.
                    result = database;
                    break;
                case "EltsnapServer":
                    result = server;
                    break;
                case "EnvironmentName":
                    result = environment;
                    break;
                case "PackageName":
                    result = package;
                    break;
                case "PackageRunGIUD":
                    // PackageRunGIUD, PackageRunGUID and ProjectRunGUID all yield the literal
                    // "-1".
                    result = "-1";
                    break;
                case "PackageRunGUID":
                    result = "-1";
                    break;
                case "ProjectName":
                    result = project;
                    break;
                case "ProjectRunGUID":
                    result = "-1";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Doubles single quotes so the value stays inside a SQL string literal
        /// </summary>
        private static string EscapeSqlValue(string value)
        {
            // Example: O'Brien becomes O''Brien, which SQL Server reads back as O'Brien inside the
            // quotes. Null stays null, and string.Format renders null as empty text, so the
            // literal becomes ''.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Removes double quotes so the value stays inside a quoted command line argument
        /// </summary>
        private static string StripQuotes(string value)
        {
            // Example: a "b" becomes a b. Null stays null and is formatted as empty text, giving
            // "" on the command line.
            return value == null ? null : value.Replace("\"", "");
        }
    }
}
