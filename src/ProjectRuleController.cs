/*
 * Reads and edits project rule constraints; each links a project to a rule in [elt].[project_rule]
 * together with wait-time and rule quantity settings. The two list methods share one join of
 * constraints, rules and projects and rename columns to display labels such as 'Target Project'.
 * GetAllProjectRulesInProject adds a project filter. Saving and cloning call stored procedures,
 * and deletion is inline SQL keyed by the constraint's Guid. Every method logs exceptions and
 * shows them instead of throwing.
 */
using DatabaseWrapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    public class ProjectRuleController
    {
        /// <summary>
        /// Read at construction from the ELTSnapConnection entry, like the other controllers.
        /// </summary>
        private string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        ///<summary>
        /// Retrieves all Project Rules
        ///</summary>
        public DataSet GetAllProjectRules()
        {
            DataSet dataSet = new DataSet();
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                // Inner joins drop any constraint whose rule or project row is missing. The
                // aliases become the DataTable column names, so code reading this result must use
                // these exact labels, for example 'Wait Time Date Part' for wait_time_unit.
                dataSet = wrapper.ExecuteQuery("select rc.[id] as 'ConstraintId', rc.[rule_id] as 'RuleID', rc.[project_id] as 'ProjectID', rc.[wait_time_quantity] as 'Wait Time Quantity', rc.[wait_time_unit] as 'Wait Time Date Part', p.[project_name] as 'Target Project', r.[rule] as 'Target Rule', rc.referenced_projects as 'Reference Project(s)', r.rule_qualifier as 'Rule Qualifier', rc.rule_quantity as 'Rule Quantity', rc.rule_date_part as 'Rule Date Part' from [elt].[project_rule_constraints] rc join [elt].[project_rule] r ON rc.rule_id = r.rule_id join [elt].[project] p ON p.project_id = rc.project_id");
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dataSet;
        }
        ///<summary>
        /// Retrieves all Project Rules per Project
        ///</summary>
        public DataSet GetAllProjectRulesInProject(int projectID)
        {
            DataSet dataSet = new DataSet();
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                // Same query as GetAllProjectRules plus a filter on p.project_id. The int is
                // formatted in unquoted, and the two column lists need to stay identical for
                // callers that read either result.
                dataSet = wrapper.ExecuteQuery(string.Format("select rc.[id] as 'ConstraintId', rc.[rule_id] as 'RuleID', rc.[project_id] as 'ProjectID', rc.[wait_time_quantity] as 'Wait Time Quantity', rc.[wait_time_unit] as 'Wait Time Date Part', p.[project_name] as 'Target Project', r.[rule] as 'Target Rule', rc.referenced_projects as 'Reference Project(s)', r.rule_qualifier as 'Rule Qualifier', rc.rule_quantity as 'Rule Quantity', rc.rule_date_part as 'Rule Date Part' from [elt].[project_rule_constraints] rc join [elt].[project_rule] r ON rc.rule_id = r.rule_id join [elt].[project] p ON p.project_id = rc.project_id WHERE p.project_id = {0}", projectID));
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
        /// Sends the constraint to [elt].[Save Project Rule] and returns the integer in the first
        /// cell of its result. The method returns 0 when the call fails, the result is empty or the
        /// value does not parse. The rule qualifier is not sent; the list queries read it from
        /// [elt].[project_rule].
        /// </summary>
        public int SaveProjectRule(ProjectRuleModel model)
        {
            int retVal = 0;
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                DataSet dataSet = wrapper.ExecuteStoredProcedure("[elt].[Save Project Rule]", new Dictionary<string, object>
                {
                    { "@constraint_id", model.ConstraintId },
                    { "@wait_time_quantity",  model.WaitTimeQueantity },
                    { "@wait_time_unit",  model.WaitTimeUnit },
                    { "@project_id",  model.ProjectId },
                    { "@rule_id",  model.RuleId },
                    { "@referenced_projects", model.ReferenceProjects },
                    { "@rule_quantity", model.RuleQuantity },
                    { "@rule_date_part", model.RuleDatePart }
                });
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
        /// Passes the constraint's Guid and the project id to [elt].[Clone Project Rule], which
        /// performs the copy.
        /// </summary>
        public void CloneProjectRule(Guid constraintID, int projectID)
        {
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                Dictionary<string, object> storedProcedureInputs = new Dictionary<string, object>()
                {
                    { "@project_id", projectID },
                    { "@constraint_id", constraintID }
                };
                wrapper.ExecuteStoredProcedure("[elt].[Clone Project Rule]", storedProcedureInputs);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void DeleteProjectRule(Guid constraintId)
        {
            try
            {

                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                // A Guid formats as hyphenated hexadecimal digits, so it can be quoted without
                // escaping. A Guid with no matching row deletes nothing and raises no error.
                string query = string.Format("DELETE FROM [elt].[project_rule_constraints] WHERE [id] = '{0}'", constraintId);
                wrapper.ExecuteQuery(query);
            }
            catch (Exception ex)
            {
                ErrorLogController controller = new ErrorLogController("");
                controller.InsertErrorLog(ex);
                _ = MessageBox.Show(ex.Message + " Please contact us at info@company.example for assistance.", "Error message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Retrieves Rules
        /// </summary>
        public DataSet GetAllRules()
        {
            DataSet dataSet = new DataSet();
            try
            {
                SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
                dataSet = wrapper.ExecuteQuery("select * from [elt].[project_rule]");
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
