/*
 * Reads and changes parameter rows in the [elt] schema of the database named by the
 * ELTSnapConnection connection string, opening a new SQLDatabaseWrapper for each call. Reads build
 * SQL text and return the wrapper's DataSet. Writes go through stored procedures or an inline
 * DELETE batch. Every method catches any exception, passes it to ErrorLogController.InsertErrorLog
 * and then shows its message in an error dialog, so callers never receive an exception: they get
 * an empty DataSet, an empty string or no effect. The connection string is the only state kept
 * between calls.
 */
using DatabaseWrapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public class ParameterController
    {
        /// <summary>
        /// Read when the controller is constructed. If the ELTSnapConnection entry is absent from
        /// configuration, the indexer yields null and ToString throws, so construction fails
        /// outside any of the try blocks below.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        /// <summary>
        /// Copies an existing parameter under a new name for the given project. The copying happens
        /// inside [elt].[Clone Parameter]; this method only maps its three arguments onto the
        /// procedure's parameters.
        /// </summary>
        public void CloneParameter(string oldParameterName, string newParameterName, int projectId)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@old_parameter_name", oldParameterName },
                    { "@parameter_name", newParameterName },
                    { "@project_id", projectId }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Clone Parameter]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                // Each method uses the same error path: the exception is logged first and its
                // message is shown second. The discard drops the dialog result, because only OK is
                // offered.
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns all parameters sorted by name with six fixed columns. On failure the DataSet
        /// created above is returned with no tables, so Tables[0] does not exist in that case.
        /// </summary>
        public DataSet GetAllParameters()
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = "SELECT [parameter_name],[parameter_value],[parameter_reference_ads],[parameter_type],[key_vault_name],[is_sensitive] FROM [elt].[parameter] ORDER BY [parameter_name]";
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
        /// Looks up one parameter by exact name. Single quotes are doubled before the name goes
        /// into the literal, so O'Brien is sent as 'O''Brien', which the server reads back as
        /// O'Brien. A null name formats as nothing and produces the literal ''.
        /// </summary>
        public DataSet GetSelectedParameter(string parameterName)
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = string.Format("SELECT [parameter_name],[parameter_value],[parameter_reference_ads],[parameter_type],[key_vault_name],[is_sensitive] FROM [elt].[parameter] WHERE [parameter_name] = '{0}'", parameterName?.Replace("'", "''"));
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
        /// Returns the parameters whose parameter_type equals the given text, with the same quote
        /// doubling as above. Unlike the other reads it uses SELECT *, so its column set follows
        /// the table definition.
        /// </summary>
        public DataSet GetParametersOfType(string parameterType)
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = string.Format("SELECT * FROM [elt].[parameter] WHERE [parameter_type] = '{0}'", parameterType?.Replace("'", "''"));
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
        /// Resolves a value by parameter_reference_ads, not by parameter_name. With a null, empty
        /// or whitespace environment it reads the base value from [elt].[parameter]. With an
        /// environment it first looks for an override in [elt].[environment_parameter], joined on
        /// parameter_name, and falls back to the base value only when that query returns an empty
        /// table. Example: reference X has an override only for environment Prod; asking for Prod
        /// gives the override, asking for Test gives the base value.
        /// </summary>
        public string GetParameterValue(string parameterName, string environment)
        {
            string parameterValue = string.Empty;
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                DataSet dataSet = null;
                // Escaped once here and reused by both possible queries below.
                string safeParameterName = parameterName?.Replace("'", "''");
                if (string.IsNullOrWhiteSpace(environment))
                {
                    dataSet = wrapper.ExecuteQuery(string.Format("SELECT [parameter_value] FROM [elt].[parameter] where parameter_reference_ads = '{0}'", safeParameterName));
                }
                else
                {
                    dataSet = wrapper.ExecuteQuery(string.Format("SELECT ep.parameter_value FROM [elt].[environment_parameter] AS ep INNER JOIN [elt].[parameter] AS pp ON ep.parameter_name = pp.parameter_name AND ep.environment_name = '{0}' AND pp.parameter_reference_ads = '{1}'", environment.Replace("'", "''"), safeParameterName));
                    // The fallback runs only when a table came back with zero rows. A null
                    // DataSet, or one with no tables, skips it and leaves the result empty.
                    if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count == 0)
                    {
                        dataSet = wrapper.ExecuteQuery(string.Format("SELECT [parameter_value] FROM [elt].[parameter] where parameter_reference_ads = '{0}'", safeParameterName));
                    }
                }
                // Exactly one row is required. Zero rows, or two parameters sharing the same
                // reference, leave the result as string.Empty. The 'as string' cast turns DBNull
                // or a non-string value into null, so null can also be returned.
                if (dataSet != null && dataSet.Tables.Count > 0 && dataSet.Tables[0].Rows.Count == 1)
                {
                    parameterValue = dataSet.Tables[0].Rows[0][0] as string;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return parameterValue;
        }

        /// <summary>
        /// Sends the model's fields to [elt].[Save Parameter], which alone decides what gets
        /// written. IsSensitive is converted to 1 or 0. A null model throws inside the try, and
        /// that error is logged and shown like a database failure.
        /// </summary>
        public void SaveParameter(ParameterModel model)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@parameter_name", model.ParameterName },
                    { "@parameter_type", model.ParameterType },
                    { "@parameter_value", model.ParameterValue },
                    { "@key_vault_name", model.KeyVaultName },
                    { "@project_id", model.ProjectId},
                    { "@is_sensitive", model.IsSensitive ? 1 : 0 }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Save Parameter]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Removes the parameter and its project links in one batch. The name is declared once as a
        /// varchar(128) variable, and both DELETE statements compare against it. The batch runs
        /// through ExecuteQuery, and its result is discarded.
        /// </summary>
        public void DeleteParameter(string parameterName)
        {
            try
            {

                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                string query = string.Format("DECLARE @parameter_name varchar(128) = '{0}'; DELETE FROM [elt].[parameter] WHERE [parameter_name] = @parameter_name; DELETE FROM [elt].[project_parameter] WHERE [parameter_name] = @parameter_name;", parameterName?.Replace("'", "''"));
                _ = wrapper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Returns parameters linked to the project through [elt].[project_parameter]. projectId is
        /// an int, so it is formatted into the query unquoted.
        /// </summary>
        public DataSet GetParametersInProject(int projectId)
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = string.Format("SELECT [parameter_name],[parameter_value],[parameter_reference_ads],[parameter_type],[key_vault_name],[is_sensitive] FROM [elt].[parameter] WHERE [parameter_name] IN  ( SELECT [parameter_name] FROM [elt].[project_parameter] WHERE [project_id] = {0} )", projectId);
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
        /// Unlike GetParametersInProject, this uses a join instead of IN and returns every
        /// parameter column (p.*).
        /// </summary>
        public DataSet GetParameterReferences(int projectId)
        {
            DataSet dataSet = new DataSet();
            try
            {
                // Only String parameters linked to the project, minus names ending in
                // _ConnectString, _Server, _Database or _Provider. The underscore is escaped, as
                // in LIKE it would match any single character.
                string query = string.Format("SELECT p.* FROM [elt].[parameter] p INNER JOIN [elt].[project_parameter] pp ON p.parameter_name = pp.parameter_name WHERE [parameter_type] = 'String' AND  p.[parameter_name] NOT IN (SELECT [parameter_name] FROM [elt].[parameter] WHERE [parameter_name] like '%!_ConnectString' ESCAPE '!' OR [parameter_name] like '%!_Server' ESCAPE '!' OR [parameter_name] like '%!_Database' ESCAPE '!' OR [parameter_name] like '%!_Provider' ESCAPE '!') AND pp.project_id = {0}", projectId);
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
        /// Lists names of parameters not yet linked to this project. The project filter sits in the
        /// LEFT JOIN's ON clause rather than in WHERE, so links to other projects do not hide a
        /// parameter. WHERE pp.[parameter_name] IS NULL then keeps only the unmatched rows.
        /// Example: a parameter linked only to project 2 is listed when projectId is 5, but not
        /// when it is 2.
        /// </summary>
        public DataSet GetAvailableParameters(int projectId)
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = string.Format("SELECT p.[parameter_name] FROM [elt].[parameter] p LEFT JOIN [elt].[project_parameter] pp ON pp.[parameter_name] = p.[parameter_name] AND pp.[project_id] = {0} WHERE pp.[parameter_name] IS NULL", projectId);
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
        /// Returns only system variable names, sorted, from their own table.
        /// </summary>
        public DataSet GetSystemVariables()
        {
            DataSet dataSet = new DataSet();
            try
            {
                string query = "SELECT [system_variable_name] FROM [elt].[system_variables] ORDER BY [system_variable_name]";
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
        /// Finds what depends on a parameter through a table-returning database function chosen by
        /// type. System and environment variables are checked by the connections function; plain
        /// parameters are checked by the projects function. Any other enum value reaches default
        /// and returns the empty DataSet without querying.
        /// </summary>
        public DataSet ShowParameterDependencies(string parameterName, ArgumentTypeEnum type)
        {
            DataSet dataSet = new DataSet();
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);

                switch(type)
                {
                    case ArgumentTypeEnum.SystemVariable:
                    case ArgumentTypeEnum.EnvironmentVariable:
                        {
                            dataSet = wrapper.ExecuteFunction("[elt].[show connections using parameter]", new Dictionary<string, object> { { "@parameter_name", parameterName } });
                            break;
                        }
                    case ArgumentTypeEnum.Parameter:
                        {
                            dataSet = wrapper.ExecuteFunction("[elt].[show projects using parameter]", new Dictionary<string, object> { { "@parameter_name", parameterName } });
                            break;
                        }
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }
    }
}
