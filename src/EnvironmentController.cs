/*
 * Reads and changes environment records, their parameters and their links to projects in the [elt]
 * schema, opening a new SQLDatabaseWrapper on each call from one configured connection string.
 * Read methods start from an empty DataSet and replace it with the query result, so after a
 * failure the caller gets an empty DataSet instead of an exception. Every public method wraps its
 * work in a try block whose catch passes the exception to ErrorLogController.InsertErrorLog and
 * then shows the message in a modal error box. Text values placed into SQL go through
 * EscapeSqlString, integer project ids are formatted straight into the SQL, and the remaining
 * values are sent as stored procedure or function parameters.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using DatabaseWrapper;

namespace ELTSnapDeveloper
{
    public class EnvironmentController
    {
        /// <summary>
        /// Read when the controller is constructed; if the named entry is missing from
        /// configuration the indexer yields null and ToString throws, so construction fails outside
        /// any of the try blocks below.
        /// </summary>
        string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        /// <summary>
        /// Get all the environments
        /// </summary>
        public DataSet GetAllEnvironments()
        {
            // Starts empty so that an exception before the assignment still returns a DataSet with
            // no tables rather than null.
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                ds = db.ExecuteQuery("SELECT * FROM [elt].[environment] ORDER BY [environment_name]");
            }
            catch (Exception ex)
            {
                // A new logger is created per failure and writes to the same configured database,
                // so when that database is unreachable the logging may fail too and show its own
                // message box before this one.
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        public DataSet GetEnvironment(string environmentName)
        {
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The name is quoted into the WHERE clause after EscapeSqlString doubles its
                // single quotes, so a'b is matched as the literal a'b; a null name becomes an
                // empty string.
                ds = db.ExecuteQuery("SELECT * FROM [elt].[environment] WHERE [environment_name] = '" + EscapeSqlString(environmentName) + "'");
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Save the Environment data in the database
        /// </summary>
        public void SaveEnvironment(EnvironmentModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Only the model's name, template group and project id are passed; parameter
                // fields of the model are saved separately through SaveEnvironmentParameter.
                db.ExecuteStoredProcedure("[elt].[Save Environment]",
                    new Dictionary<string, object>
                    {
                        { "@environment_name", model.EnvironmentName},
                        { "build_template_group", model.TemplateGroup},
                        { "@project_id", model.ProjectId}
                    }
                );
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Delete an environment and all its dependecies
        /// </summary>
        public void DeleteEnvironment(string environmentName)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // One batch stores the escaped name in a single nvarchar(32) variable and reuses
                // it in three DELETE statements, which remove the environment row, its parameter
                // rows and its project links.
                db.ExecuteQuery(string.Format(@"
                    DECLARE @environemnt nvarchar(32) = '{0}';
                    DELETE FROM [elt].[environment] WHERE [environment_name] = @environemnt;
                    DELETE FROM [elt].[environment_parameter] WHERE [environment_name] = @environemnt;
                    DELETE FROM [elt].[project_environment] WHERE [environment_name] = @environemnt;", EscapeSqlString(environmentName)
                ));
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Clone an environment into a new environment
        /// </summary>
        /// <param name="oldEnvironmentName">Old Environemnt Name</param>
        /// <param name="newEnvironmentName">New Environemnt Name</param>
        /// <param name="templateGroup">The selected template group</param>
        public void CloneEnvironment(string oldEnvironmentName, string newEnvironmentName, string templateGroup, int projectID)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The old name identifies the source environment, and the new name, template group
                // and project id describe the copy; all copying is done inside the stored
                // procedure.
                db.ExecuteStoredProcedure("[elt].[Clone Environment]",
                    new Dictionary<string, object>
                    {
                        { "@old_environment_name", oldEnvironmentName },
                        { "@environment_name", newEnvironmentName },
                        { "@build_template_group", templateGroup },
                        { "@project_id", projectID }
                    }
                );
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Shows the connections and projects that use the envrironment 
        /// </summary>
        public DataSet ShowEnvironmentDependencies(string environmentName, ArgumentTypeEnum type)
        {
            // Stays empty when the switch below matches no case.
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Connection queries the connections function, while Project and Environemnt
                // query the projects function. Any other value leaves ds empty without error.
                switch (type)
                {
                    case ArgumentTypeEnum.Connection:
                        ds = db.ExecuteFunction(
                            "[elt].[show connections using environment]",
                            new Dictionary<string, object>
                            {
                                { "@environment_name", environmentName }
                            }
                        );
                        break;

                    case ArgumentTypeEnum.Project:
                    case ArgumentTypeEnum.Environemnt:
                        ds = db.ExecuteFunction(
                            "[elt].[show projects using environment]",
                            new Dictionary<string, object>
                            {
                                { "@environment_name", environmentName }
                            }
                        );
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Get the environments that are not yet in the project
        /// </summary>
        public DataSet GetAvailableEnvironments(int projectId)
        {
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The project filter sits in the ON clause, so every environment row is kept and
                // only those with no link to this project end up with a null pe column, which the
                // WHERE keeps. Example: with environments A and B and only A linked to project 5,
                // passing 5 returns B. Moving the project condition into WHERE would return no
                // rows.
                ds = db.ExecuteQuery(string.Format(@"SELECT e.[environment_name]
                    FROM [elt].[environment] e
                    LEFT JOIN [elt].[project_environment] pe ON pe.[environment_name] = e.[environment_name] AND pe.[project_id] = {0}
                    WHERE pe.[environment_name] IS NULL", projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Get all the environments that are in a project
        /// </summary>
        public DataSet GetEnvironmentsInProject(int projectId)
        {
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // The IN subquery lists the names linked to the project, so each linked
                // environment appears once; a project with no links gives an empty table.
                ds = db.ExecuteQuery(string.Format(@"SELECT *
                    FROM [elt].[environment] 
                    WHERE [environment_name] IN (
	                    SELECT [environment_name] FROM [elt].[project_environment] WHERE [project_id] = {0}
                    )", projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Get all the Environment Parameters
        /// </summary>
        public DataSet GetAllEnvironmentParameters()
        {
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Ordering by environment name keeps each environment's parameters next to each
                // other.
                ds = db.ExecuteQuery("SELECT * FROM [elt].[environment_parameter] ORDER BY [environment_name]");
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Get all the environment parameters that are only in the porject
        /// </summary>
        public DataSet GetAllEnvironmentParametersInProject(int projectId)
        {
            DataSet ds = new DataSet();

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Joins parameters to the project's links by environment name, so a parameter
                // appears once for each link row of its environment in this project; a project
                // with no environments gives an empty table.
                ds = db.ExecuteQuery(string.Format("SELECT ep.* FROM  [elt].[environment_parameter] ep INNER JOIN [elt].[project_environment] pe ON pe.environment_name = ep.environment_name WHERE pe.project_id = {0}", projectId));
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            return ds;
        }

        /// <summary>
        /// Save the environment parameter
        /// </summary>
        public void SaveEnvironmentParameter(EnvironmentModel model)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Sends the environment name, parameter name, value and key vault name taken from
                // the model.
                db.ExecuteStoredProcedure("[elt].[Save Environment Parameter]",
                    new Dictionary<string, object>
                    {
                        { "@environment_name", model.EnvironmentName },
                        { "@parameter_name", model.ParameterName },
                        { "@parameter_value", model.ParameterValue },
                        { "@key_vault_name", model.KeyVaultName }
                    }
                );
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Delete an environment parameter
        /// </summary>
        public void DeleteEnvironmentParameter(string environmentName, string environmentParameter)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Both values are escaped and both must match; when no row matches, nothing is
                // deleted and no error is raised.
                db.ExecuteQuery(string.Format(@"DELETE FROM [elt].[environment_parameter] WHERE [environment_name] = '{0}' AND [parameter_name] = '{1}'", EscapeSqlString(environmentName), EscapeSqlString(environmentParameter)));
            }
            catch (Exception ex)
            {
                ErrorLogController errorLog = new ErrorLogController();
                errorLog.InsertErrorLog(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Escape a value for use inside a quoted SQL string literal
        /// </summary>
        private static string EscapeSqlString(string value)
        {
            // Null becomes an empty string and each single quote is doubled, so a'b becomes a''b,
            // which SQL Server reads back as a'b inside quotes. The caller supplies the
            // surrounding quotes.
            return (value ?? string.Empty).Replace("'", "''");
        }
    }
}
