/*
 * Reads and changes project rows in the [elt] schema through the ELTSnapConnection connection
 * string, opening a new SQLDatabaseWrapper for each call. Reads and the template-group update are
 * inline SQL, while save, delete, clone and argument moves call stored procedures. Exceptions are
 * logged and shown in a dialog, and the method then returns its default: an empty DataSet, 0 or
 * false.
 */
using DatabaseWrapper;
using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ELTSnapDeveloper
{
    public class ProjectController
    {
        /// <summary>
        /// Read at construction; a missing ELTSnapConnection entry makes ToString throw before any
        /// method runs.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        /// <summary>
        /// Sets build_template_group on a project and, when an environment name is given, on that
        /// environment too. Only two input shapes write anything: a project id and template without
        /// an environment, or all three values. Every other combination does nothing, including
        /// projectId 0 or a blank template. The early return below covers only the all-empty case,
        /// and the later branches would skip it anyway.
        /// </summary>
        public void UpdateTemplateGroup(int projectId, string environmentName, string templateName)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                if (projectId == 0 && string.IsNullOrWhiteSpace(environmentName) && string.IsNullOrWhiteSpace(templateName))
                {
                    return;
                }
                if (projectId != 0 && string.IsNullOrWhiteSpace(environmentName) && !string.IsNullOrWhiteSpace(templateName))
                {
                    _ = wrapper.ExecuteQuery(string.Format("UPDATE [elt].[project] SET [build_template_group] = '{0}' WHERE [project_id] = {1}", templateName.Replace("'", "''"), projectId));
                }
                else if (projectId != 0 && !string.IsNullOrWhiteSpace(environmentName) && !string.IsNullOrWhiteSpace(templateName))
                {
                    // Both UPDATE statements go to the server as one batch. The escaped template
                    // name is inserted twice, once for each statement.
                    _ = wrapper.ExecuteQuery(string.Format("UPDATE [elt].[project] SET [build_template_group] = '{0}' WHERE [project_id] = {1}; UPDATE [elt].[environment] SET [build_template_group] = '{2}' where [environment_name] = '{3}'", templateName.Replace("'", "''"), projectId, templateName.Replace("'", "''"), environmentName.Replace("'", "''")));
                }
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns id, name and template group for one project. An unknown id gives a table with no
        /// rows.
        /// </summary>
        public DataSet GetSelectedProject(int projectId)
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = string.Format("SELECT [project_id], [project_name], [build_template_group] FROM [elt].[project] WHERE [project_id] = {0}", projectId);
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                dataSet = wrapper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Returns every project, sorted by name.
        /// </summary>
        public DataSet GetAllProjects()
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = "SELECT [project_id], [project_name], [build_template_group] FROM [elt].[project] ORDER BY [project_name]";
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                dataSet = wrapper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }

        /// <summary>
        /// Returns the integer in the first cell of [elt].[Save Project]'s result. If the result
        /// has no table or no row, the indexing throws, the error is logged and shown, and 0 is
        /// returned. A value that does not parse also leaves 0.
        /// </summary>
        public int SaveProject(ProjectModel model)
        {
            int retVal = 0;
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                DataSet dataSet = wrapper.ExecuteStoredProcedure("[elt].[Save Project]", new Dictionary<string, object>
                {
                    { "@project_name", model.ProjectName },
                    { "@template_group",  model.TemplateGroup },
                    { "@project_id", model.ProjectId},
                });
                // Going through ToString accepts any numeric column type. DBNull gives an empty
                // string, which does not parse, so retVal stays 0.
                _ = int.TryParse(dataSet.Tables[0].Rows[0][0].ToString(), out retVal);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return retVal;
        }

        /// <summary>
        /// Deletes by project name rather than id; the procedure decides which related rows go with
        /// it.
        /// </summary>
        public void DeleteProject(string projectName)
        {
            try
            {

                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@project_name", projectName }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Delete Project]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Passes the source project id and the new name to [elt].[Clone Project], which performs
        /// the copy.
        /// </summary>
        public void CloneProject(int projectId, string projectName)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@project_id", projectId },
                    { "@project_name", projectName }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Clone Project]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Type and direction are sent as their enum member names via ToString, so the procedure
        /// receives text such as 'Parameter' rather than a number. Renaming an enum member
        /// therefore changes what the procedure receives.
        /// </summary>
        public void Move(int projectID, ArgumentTypeEnum type, ArgumentDirectionEnum direction, string name)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@project_id", projectID },
                    { "@type", type.ToString() },
                    { "@direction", direction.ToString() },
                    { "@name", name }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Move Arguments]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Counts projects with exactly this name and returns true for any non-zero count. If the
        /// query fails, projectCount stays 0 and the method answers false after showing the error.
        /// </summary>
        public bool CheckProjectNameExists(string projectName)
        {
            int projectCount = 0;
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                DataSet dataSet = wrapper.ExecuteQuery(string.Format("SELECT COUNT([project_id]) FROM [elt].[project] WHERE [project_name] = '{0}'", projectName?.Replace("'", "''")));
                // A COUNT query returns one row, so this guard only skips parsing when the DataSet
                // came back without a table or without that row.
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count == 1)
                {
                    _ = int.TryParse(dataSet.Tables[0].Rows[0][0].ToString(), out projectCount);
                }
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if (projectCount != 0)
            {
                return true;
            }
            return false;
        }
    }
}
