/*
 * Reads and changes OLE DB and SMTP connection records, their links to projects, and table
 * metadata in the database named by the ELTSnapConnection connection string. Each public method
 * opens a fresh SQLDatabaseWrapper and runs one query, stored procedure or table function. It
 * returns the rows as a DataSet or a list. Exceptions inside a method are caught, logged through
 * ErrorLogController and shown in a message box, and the method then returns an empty result or
 * false. An empty result can therefore mean either no rows or an error. Text values formatted into
 * SQL pass through EscapeSqlLiteral.
 */
using DatabaseWrapper;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;

namespace ELTSnapDeveloper {
	public class ConnectionController {
		#region Fields
		/// <summary>
		/// Read when each instance is constructed. If the ELTSnapConnection entry is missing,
		/// ToString is called on null and construction throws, outside every method's catch.
		/// </summary>
		private string _connectionString = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();
		#endregion

		#region Public methods
		/// <summary>
		/// Returns the names of OLE DB connections linked to the project through
		/// project_oledb_connection. projectId is an int, so it is formatted straight into the SQL
		/// text with no quoting. No rows and an error both give an empty list.
		/// </summary>
		public List<object> GetConnections(int projectId) {
			List<object> connections = new List<object>();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				DataSet result = wrapper.ExecuteQuery(String.Format("SELECT connection.connection_name FROM [elt].[oledb_connection] connection JOIN [elt].[project_oledb_connection] project ON project.connection_name = connection.connection_name WHERE project.project_id = {0}", projectId));
				// The checks short-circuit left to right, so Tables[0] and its rows are touched
				// only after the DataSet and a first table are known to exist.
				if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0) {
					foreach (DataRow row in result.Tables[0].Rows) {
						connections.Add(row["connection_name"]);
					}
				}
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

			return connections;
		}

		/// <summary>
		/// Names of every OLE DB connection, ordered by name, each added as the raw cell value
		/// rather than converted to string.
		/// </summary>
		public List<object> GetOleDBConnections() {
			List<object> connections = new List<object>();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				DataSet result = wrapper.ExecuteQuery("SELECT [connection_name] FROM [elt].[oledb_connection] ORDER BY [connection_name]");
				if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0) {
					foreach (DataRow row in result.Tables[0].Rows) {
						connections.Add(row["connection_name"]);
					}
				}
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return connections;
		}

		/// <summary>
		/// Returns false when the first row's Column1 value converts to more than zero, for example
		/// 1. It returns true when there are no rows or the value is zero or less. An error also
		/// returns false, so a failed check looks the same as a positive count.
		/// </summary>
		public bool CheckConnectionName(string connectionName) {
			try {
				Dictionary<string, object> queryParams = new Dictionary<string, object>() {
					{ "@connection_name", connectionName }
				};

				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				DataSet result = wrapper.ExecuteStoredProcedure("[elt].[Check Connection Name]", queryParams);
				if (result != null && result.Tables != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 && Convert.ToInt32(result.Tables[0].Rows[0]["Column1"]) > 0) {
					return false;
				}
				return true;
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// Returns true once the procedure runs without throwing; any rows it returns are ignored.
		/// type is passed as given, while DeleteConnection sends an enum member name.
		/// </summary>
		public bool CloneConnection(string oldConnectionName, string newConnectionName, string type, int projectID) {
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				wrapper.ExecuteStoredProcedure("[elt].[Clone Connection]", new Dictionary<string, object>() { { "@old_connection_name", oldConnectionName }, { "@connection_name", newConnectionName }, { "@connection_type", type }, { "@project_id", projectID } });
				return true;
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return false;
			}
		}

		/// <summary>
		/// The enum is sent as its member name, so ArgumentTypeEnum.Package becomes the text
		/// Package. The caller gets no result, because errors are only logged and shown.
		/// </summary>
		public void DeleteConnection(string connectionName, ArgumentTypeEnum type, int projectID) {
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				wrapper.ExecuteStoredProcedure("[elt].[Delete Connection]", new Dictionary<string, object>() { { "@connection_name", connectionName }, { "@connection_type", type.ToString() }, { "@project_id", projectID } });
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}

		}

		/// <summary>
		/// Connection queries the projects function and Package queries the packages function, both
		/// keyed by connection name only. Any other enum value, or an error, returns the empty
		/// DataSet created above.
		/// </summary>
		public DataSet ShowConnectionDependencies(string connectionName, ArgumentTypeEnum type) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				switch (type) {
					case ArgumentTypeEnum.Connection:
						result = wrapper.ExecuteFunction("[elt].[show projects using connection]", new Dictionary<string, object>() { { "@connection_name", connectionName } });
						break;
					case ArgumentTypeEnum.Package:
						result = wrapper.ExecuteFunction("[elt].[show packages using connection]", new Dictionary<string, object>() { { "@connection_name", connectionName } });
						break;
				}
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// All columns of every OLE DB connection, ordered by name.
		/// </summary>
		public DataSet GetAllOledbConnections() {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery("SELECT * FROM [elt].[oledb_connection] ORDER BY [connection_name]");
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Matches an exact name, with its quotes doubled by EscapeSqlLiteral.
		/// GetSchemasByConnectionName and GetTablesByConnectionName read server_name and
		/// database_name from the first row of this result.
		/// </summary>
		public DataSet GetSelectedOledbConnection(string connectionName) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT * FROM [elt].[oledb_connection] WHERE [connection_name] = '{0}'", EscapeSqlLiteral(connectionName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Model values go in as procedure parameters, not as SQL text. What happens when the name
		/// already exists is decided by the stored procedure.
		/// </summary>
		public void SaveOledbConnection(ConnectionModel model) {
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				wrapper.ExecuteStoredProcedure("[elt].[Save OleDB Connection]", new Dictionary<string, object>() {
					{ "@connection_name", model.ConnectionName },
					{ "@server_name", model.ServerName },
					{ "@database_name", model.DatabaseName },
					{ "@provider", model.Provider },
					{ "@custom_connect_string", model.CustomConnectString },
					{ "@project_id", model.ProjectId }
				});
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// The project filter sits in the ON clause, so every connection is kept and those linked
		/// to this project get a NULL pc.connection_name, which WHERE removes. Putting the filter
		/// in WHERE instead would drop every row, since unmatched rows carry a NULL project_id.
		/// Returns names only.
		/// </summary>
		public DataSet GetAvailableOledbConnections(int projectId) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT c.[connection_name] FROM [elt].[oledb_connection] c LEFT JOIN [elt].[project_oledb_connection] pc ON pc.[connection_name] = c.[connection_name] AND pc.[project_id] = {0} WHERE pc.[connection_name] IS NULL", projectId));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Selects the same connections as GetAvailableOledbConnections, but returns all columns
		/// and uses NOT IN instead of a join.
		/// </summary>
		public DataSet GetOledbConnectionsNotInProject(int projectId) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT * FROM [elt].[oledb_connection] WHERE [connection_name] NOT IN ( SELECT [connection_name] FROM [elt].[project_oledb_connection] WHERE [project_id] = {0} )", projectId));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// All columns of the OLE DB connections linked to the project, the complement of
		/// GetOledbConnectionsNotInProject.
		/// </summary>
		public DataSet GetOledbConnectionsInProject(int projectId) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT * FROM [elt].[oledb_connection] WHERE [connection_name] IN ( SELECT [connection_name] FROM [elt].[project_oledb_connection] WHERE [project_id] = {0} )", projectId));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// The insert runs through ExecuteQuery and its result is discarded. Whether a repeated
		/// project and name pair is rejected depends on the table's constraints; if it is, the
		/// error is only logged and shown.
		/// </summary>
		public void AddOledbConnectionToSelectedProject(string connectionName, int projectId) {
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				wrapper.ExecuteQuery(String.Format("INSERT INTO [elt].[project_oledb_connection]([project_id],[connection_name])VALUES({0},'{1}')", projectId, EscapeSqlLiteral(connectionName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Returns the distinct table names in meta.dim_table whose server and database equal those
		/// stored on the named connection. An unknown name joins nothing and yields an empty table.
		/// </summary>
		public DataSet GetTableSchemaByConnections(string connectionName) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT DISTINCT t.[table_name] FROM [meta].[dim_table] t INNER JOIN [elt].[oledb_connection] c ON t.server_name = c.server_name AND t.database_name = c.database_name WHERE c.connection_name = '{0}'", EscapeSqlLiteral(connectionName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}


		/// <summary>
		/// SMTP counterpart of GetAllOledbConnections, reading smtp_connection ordered by name.
		/// </summary>
		public DataSet GetAllSmtpConnections() {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery("SELECT * FROM [elt].[smtp_connection] ORDER BY [connection_name]");
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Exact-name lookup in smtp_connection, escaped the same way as
		/// GetSelectedOledbConnection.
		/// </summary>
		public DataSet GetSelectedSmtpConnection(string connectionName) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT * FROM [elt].[smtp_connection] WHERE [connection_name] = '{0}'", EscapeSqlLiteral(connectionName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Username and password are taken from the model and passed as procedure parameters.
		/// </summary>
		public void SaveSmtpConnection(ConnectionModel model) {
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				wrapper.ExecuteStoredProcedure("[elt].[Save SMTP Connection]", new Dictionary<string, object>() {
					{ "@connection_name", model.ConnectionName },
					{ "@server_name", model.ServerName },
					{ "@username", model.SMTPUsername },
					{ "@password", model.SMTPPassword },
					{ "@project_id", model.ProjectId }
				});
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Same ON-clause anti-join as GetAvailableOledbConnections, run against
		/// project_smtp_connection; returns names only.
		/// </summary>
		public DataSet GetAvailableSMTPConnections(int projectId) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT c.[connection_name] FROM [elt].[smtp_connection] c LEFT JOIN [elt].[project_smtp_connection] pc ON pc.[connection_name] = c.[connection_name] AND pc.[project_id] = {0} WHERE pc.[connection_name] IS NULL", projectId));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// All columns of the SMTP connections linked to the project through
		/// project_smtp_connection.
		/// </summary>
		public DataSet GetSMTPConnectionsInProject(int projectId) {
			DataSet result = new DataSet();
			try {
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT * FROM [elt].[smtp_connection] WHERE [connection_name] IN ( SELECT [connection_name] FROM [elt].[project_smtp_connection] WHERE [project_id] = {0} )", projectId));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// First looks up the connection's server and database through a second controller
		/// instance, then lists distinct schemas for that pair. The lookup catches its own errors
		/// and returns an empty DataSet. So if it finds no row or fails, both names stay empty
		/// strings and the second query matches only rows with empty names.
		/// </summary>
		public DataSet GetSchemasByConnectionName(string connectionName) {
			DataSet result = new DataSet();
			try {
				ConnectionController ctrl = new ConnectionController();
				var serverName = string.Empty;
				var databaseName = string.Empty;
				DataSet connection = ctrl.GetSelectedOledbConnection(connectionName);
				if (connection != null && connection.Tables.Count > 0 && connection.Tables[0].Rows.Count > 0) {
					DataRow row = connection.Tables[0].Rows[0];
					// as string turns a DBNull cell into null. EscapeSqlLiteral passes null
					// through and String.Format writes null as nothing, so the literal becomes ''.
					serverName = row["server_name"] as string;
					databaseName = row["database_name"] as string;
				}
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT DISTINCT [table_schema] FROM [meta].[dim_table] WHERE [server_name] = '{0}' AND [database_name] = '{1}'", EscapeSqlLiteral(serverName), EscapeSqlLiteral(databaseName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		/// <summary>
		/// Same two-step lookup as GetSchemasByConnectionName, with schemaName, escaped like the
		/// others, as a third filter.
		/// </summary>
		public DataSet GetTablesByConnectionName(string connectionName, string schemaName) {
			DataSet result = new DataSet();
			try {
				ConnectionController ctrl = new ConnectionController();
				var serverName = string.Empty;
				var databaseName = string.Empty;
				DataSet connection = ctrl.GetSelectedOledbConnection(connectionName);
				if (connection != null && connection.Tables.Count > 0 && connection.Tables[0].Rows.Count > 0) {
					DataRow row = connection.Tables[0].Rows[0];
					serverName = row["server_name"] as string;
					databaseName = row["database_name"] as string;
				}
				SQLDatabaseWrapper wrapper = new SQLDatabaseWrapper(_connectionString);
				result = wrapper.ExecuteQuery(String.Format("SELECT DISTINCT [table_name] FROM [meta].[dim_table] WHERE [server_name] = '{0}' AND [database_name] = '{1}' AND  [table_schema] = '{2}'", EscapeSqlLiteral(serverName), EscapeSqlLiteral(databaseName), EscapeSqlLiteral(schemaName)));
			} catch (Exception ex) {
				ErrorLogController ctrl = new ErrorLogController("");
				ctrl.InsertErrorLog(ex);

				System.Windows.Forms.MessageBox.Show(ex.Message + " Please contact us at support@example.com for assistance.", "Error message", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
			}
			return result;
		}

		#endregion

		#region Private methods
		/// <summary>
		/// Doubles each single quote, so it's becomes it''s and the quote is read as part of the
		/// surrounding '...' literal rather than ending it. null is returned unchanged.
		/// </summary>
		private static string EscapeSqlLiteral(string value) {
			return value == null ? null : value.Replace("'", "''");
		}
		#endregion
	}
}
