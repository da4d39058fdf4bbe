/*
 * Schedules the runtime executable in one of three ways: as a Windows Task Scheduler task, as a
 * SQL Agent job built by the [elt].[Create SQL Agent Job] procedure, or as rows saved through the
 * [dbo].[Save Job] and [dbo].[Save Job Step] procedures. Each method derives the executable and
 * its folder from the RuntimeWorkingDirectory app setting, so that setting must hold the
 * executable's path. The methods share no state, and each one writes every failure through
 * ErrorLogController and shows it in a message box instead of rethrowing.
 */
using DatabaseWrapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Windows.Forms;

using Microsoft.Win32.TaskScheduler;
using System.Management.Automation;

namespace ELTSnapDeveloper
{
    public class RunSnapController
    {        
        /// <summary>
        /// Creates the named task in the configured folder or, when a task with that name already
        /// exists there, rewrites its actions; the outcome is reported to the user and nothing is
        /// returned.
        /// </summary>
        public void CreateRunSnapJob(string connectionString, string name, string command, string server)
        {
            try
            {
                // The setting holds the path of the runtime executable: the task runs its file name
                // in its full folder, e.g. "C:\Run\snap.exe" gives "snap.exe" in "C:\Run".
                string runtimePath = Path.GetFullPath(ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].ToString());
                string executableName = Path.GetFileName(runtimePath);
                string directoryName = Path.GetDirectoryName(runtimePath);

                // Folder name from the TaskSchedulerFolderName setting; the lookup and both
                // registration paths all use this folder.
                string frolderName = ConfigurationManager.AppSettings["TaskSchedulerFolderName"];

                using (TaskService ts = new TaskService())
                {
                    string taskName = name;
                    Task task = null;
                    // A missing folder holds no tasks yet; it is created further down.
                    foreach (Task t in ts.GetFolder(frolderName)?.AllTasks ?? new Task[0])
                    {
                        // Uses ordinal, case-sensitive string equality, so names differing only in
                        // letter case do not match here.
                        if (t.Name == taskName)
                        {
                            task = t;
                        }
                    }

                    if (task == null)
                    {
                        // Create a new task definition and assign properties
                        TaskDefinition td = ts.NewTask();
                        td.RegistrationInfo.Description = string.Format("New task for the job '{0}'", name);
                        td.RegistrationInfo.Date = DateTime.Now;
                        td.Actions.Add(new ExecAction(executableName, command, directoryName));
                        try
                        {
                            // Registers into the folder when it exists; otherwise creates it under
                            // the root folder first and then registers.
                            if (ts.GetFolder(frolderName) != null)
                            {
                                ts.GetFolder(frolderName).RegisterTaskDefinition(name, td);
                            }
                            else
                            {
                                ts.RootFolder.CreateFolder(frolderName, null, true);
                                ts.GetFolder(frolderName).RegisterTaskDefinition(name, td);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogController errorLog = new ErrorLogController("");
                            errorLog.InsertErrorLog(ex);
                            MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    else
                    {
                        // Update path: the stored definition is reused, its date refreshed and
                        // every action overwritten with the current executable, arguments and
                        // folder, then registered again under the same name.
                        TaskDefinition td = task.Definition;
                        td.RegistrationInfo.Date = DateTime.Now;
                        foreach (Microsoft.Win32.TaskScheduler.Action a in td.Actions)
                        {
                            // The cast assumes each action is an ExecAction; any other action type
                            // throws InvalidCastException, which only the outermost catch handles.
                            ExecAction action = (ExecAction)a;
                            action.WorkingDirectory = directoryName;
                            action.Arguments = command;
                            action.Path = executableName;
                        }
                        try
                        {
                            if (ts.GetFolder(frolderName) != null)
                            {
                                ts.GetFolder(frolderName).RegisterTaskDefinition(name, td);
                            }
                            else
                            {
                                ts.RootFolder.CreateFolder(frolderName, null, true);
                                ts.GetFolder(frolderName).RegisterTaskDefinition(name, td);
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogController errorLog = new ErrorLogController("");
                            errorLog.InsertErrorLog(ex);
                            // Every registration failure on update is shown as this
                            // security-options message whatever the exception was; the exception
                            // itself is logged just above.
                            MessageBox.Show("We are not able to update task due to security options. The selected option is to run task, whether user is logged on or not and in order to change the task please use Windows Task Scheduler application.", "Message", 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Exclamation);
                            return;
                        }                      
                    }                    
                }
                // Shown after both create and update; a failed registration returns before it.
                MessageBox.Show(string.Format("New Task with the name '{0}' is created in Windows Task Scheduler. Please note that Security option for created task is 'Run only when user is logged on'! This behavior can be changed directly in ‘Window Task Scheduler’.", name), "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                // Catches failures outside registration, such as a missing RuntimeWorkingDirectory
                // setting, where ToString on null throws.
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void CreateSQLAgentJob(string connectionString, string projectName, string databaseName, string serverName)
        {
            try
            {
                string runtimePath = Path.GetFullPath(ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].ToString());
                string directoryName = Path.GetDirectoryName(runtimePath);
                // The base name is the text before the first dot, trimmed: "C:\Run\snap.exe" gives
                // "snap", and "run.v2.exe" gives "run".
                string runtimeExecutable = Path.GetFileName(runtimePath).Split('.')[0].Trim();
                SQLDatabaseWrapper sqlDatabase = new SQLDatabaseWrapper(connectionString);
                Dictionary<string, object> prms = new Dictionary<string, object>();
                prms.Add("@runtime_executable", runtimeExecutable);
                prms.Add("@runtime_directory", directoryName);
                prms.Add("@server_name", serverName);
                prms.Add("@database_name", databaseName);
                prms.Add("@project_name", projectName);                
                sqlDatabase.ExecuteStoredProcedure("[elt].[Create SQL Agent Job]", prms);
                // Shown only when the procedure call did not throw.
                MessageBox.Show("SQL Agent job is successfully created. Please edit this job to add a schedule.", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);               
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Makes sure a job row with this name exists and saves its "Run job" step, returning the
        /// job id; the result stays 0 when no id can be parsed or an exception is caught first.
        /// </summary>
        public int CreateRunSnapJobWithoutWinTask(string connectionString, string name, string command, string server)
        {
            int jobId = 0;
            try
            {
                SQLDatabaseWrapper sqlDatabase = new SQLDatabaseWrapper(connectionString);

                // Apostrophes are doubled so the name stays inside the SQL literal, e.g. it's
                // becomes it''s.
                DataSet dsJobExist = sqlDatabase.ExecuteQuery(string.Format(@"SELECT * FROM [dbo].[job] WHERE [job_name] = '{0}'", name?.Replace("'", "''")));

                // A new job is saved only when the lookup returned a table with no rows; a null
                // result or one with no tables falls to the else branch, whose Tables[0] access
                // throws and is caught, leaving jobId at 0.
                if (dsJobExist != null && dsJobExist.Tables.Count > 0 && dsJobExist.Tables[0].Rows.Count == 0)
                {

                    Dictionary<string, object> jobParams = new Dictionary<string, object>();
                    jobParams.Add("@job_id", 0);
                    jobParams.Add("@job_name", name);
                    jobParams.Add("@enabled", "Y");
                    jobParams.Add("@description", "New job created using ELTSnap");
                    jobParams.Add("@created_by", Environment.UserName);

                    // The new job's id is read from the first column of the first row this
                    // procedure returns.
                    dsJobExist = sqlDatabase.ExecuteStoredProcedure("[dbo].[Save Job]", jobParams);
                    if (dsJobExist != null && dsJobExist.Tables.Count > 0 && dsJobExist.Tables[0].Rows.Count > 0)
                    {
                        // TryParse leaves jobId at 0 if that value is not an integer.
                        int.TryParse(dsJobExist.Tables[0].Rows[0][0].ToString(), out jobId);
                    }

                    // The executable is the last backslash-separated segment of the setting with
                    // its extension kept: "C:\Run\snap.exe" gives "snap.exe", unlike the
                    // extension-less base name passed by CreateSQLAgentJob.
                    string[] ar = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');

                    Dictionary<string, object> jobStepParams = new Dictionary<string, object>();
                    jobStepParams.Add("@job_id", jobId);
                    jobStepParams.Add("@step_id", 0);
                    jobStepParams.Add("@step_name", "Run job");
                    jobStepParams.Add("@executable", ar[ar.Length - 1]);
                    jobStepParams.Add("@parameters", command);
                    // The run directory is the folder of the setting's full path, the same folder
                    // the other two methods use.
                    jobStepParams.Add("@run_in_directory", Path.GetDirectoryName(Path.GetFullPath(ConfigurationManager.AppSettings["RuntimeWorkingDirectory"])));
                    jobStepParams.Add("@escape_backslashes_in_command", "N");
                    sqlDatabase.ExecuteStoredProcedure("[dbo].[Save Job Step]", jobStepParams);
                }
                else
                {
                    // Existing job: its id comes from the job_id column of the first matching row,
                    // and the step is saved again with the same values used for a new job.
                    int.TryParse(dsJobExist.Tables[0].Rows[0]["job_id"].ToString(), out jobId);

                    string[] ar = ConfigurationManager.AppSettings["RuntimeWorkingDirectory"].Split('\\');

                    Dictionary<string, object> jobStepParams = new Dictionary<string, object>();
                    jobStepParams.Add("@job_id", jobId);
                    jobStepParams.Add("@step_id", 0);
                    jobStepParams.Add("@step_name", "Run job");
                    jobStepParams.Add("@executable", ar[ar.Length - 1]);
                    jobStepParams.Add("@parameters", command);
                    jobStepParams.Add("@run_in_directory", Path.GetDirectoryName(Path.GetFullPath(ConfigurationManager.AppSettings["RuntimeWorkingDirectory"])));
                    jobStepParams.Add("@escape_backslashes_in_command", "N");

                    sqlDatabase.ExecuteStoredProcedure("[dbo].[Save Job Step]", jobStepParams);
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController("");
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Also reached after a caught exception, returning whatever id had been parsed before
            // the failure.
            return jobId;
        }
    }
}
