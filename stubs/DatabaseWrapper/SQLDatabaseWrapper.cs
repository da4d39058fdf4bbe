// Stand-in for the data-access library DatabaseWrapper (class SQLDatabaseWrapper). SQL Server cannot
// be had here: MariaDB in sql_mode=MSSQL stands in for it, through MySqlConnector. Only the few
// T-SQL forms the program sends that MariaDB cannot read are rewritten.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text.RegularExpressions;
using MySqlConnector;

namespace DatabaseWrapper
{
    public class SQLDatabaseWrapper
    {
        private readonly string _connectionString;

        /// <summary>
        /// Takes a SQL Server style connection string (Server=…;Database=…;&lt;authentication&gt;).
        /// Integrated security means the operating-system user over the local socket, whose path
        /// ELT_MARIADB_SOCKET may set.
        /// </summary>
        public SQLDatabaseWrapper(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
            string Get(params string[] keys) => keys.Where(source.ContainsKey).Select(k => source[k].ToString()).FirstOrDefault();

            string server = Get("Server", "Data Source", "Address") ?? "localhost";
            string integrated = Get("Integrated Security", "Trusted_Connection") ?? "";
            var target = new MySqlConnectionStringBuilder
            {
                Database = Get("Database", "Initial Catalog") ?? "",
                AllowUserVariables = true,
                ConnectionTimeout = 5,
            };
            if (integrated.Equals("True", StringComparison.OrdinalIgnoreCase) || integrated.Equals("SSPI", StringComparison.OrdinalIgnoreCase) || integrated.Equals("yes", StringComparison.OrdinalIgnoreCase))
            {
                target.UserID = Environment.UserName;
                bool local = new[] { "localhost", ".", "(local)", "127.0.0.1", Environment.MachineName }.Contains(server, StringComparer.OrdinalIgnoreCase);
                target.Server = local ? (Environment.GetEnvironmentVariable("ELT_MARIADB_SOCKET") ?? "/run/mysqld/mysqld.sock") : server;
                if (local) target.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
            }
            else
            {
                target.Server = server;
                target.UserID = Get("User ID", "UID", "User") ?? "";
                target.Password = Get("Password", "PWD") ?? "";
            }
            _connectionString = target.ConnectionString;
        }

        /// <summary>Runs a batch and returns every result set it gives.</summary>
        public DataSet ExecuteQuery(string query)
        {
            return Run(connection => new MySqlCommand(Rewrite(query), connection));
        }

        /// <summary>Calls a procedure by name, binding the values by the procedure's parameter names.</summary>
        public DataSet ExecuteStoredProcedure(string procedureName, Dictionary<string, object> parameters)
        {
            return Run(connection => Call(connection, procedureName, parameters));
        }

        /// <summary>A table-valued function stands as a procedure that returns its rows.</summary>
        public DataSet ExecuteFunction(string functionName, Dictionary<string, object> parameters)
        {
            return Run(connection => Call(connection, functionName, parameters));
        }

        private DataSet Run(Func<MySqlConnection, MySqlCommand> build)
        {
            try
            {
                using (var connection = new MySqlConnection(_connectionString))
                {
                    connection.Open();
                    new MySqlCommand("SET SESSION sql_mode = 'MSSQL'", connection).ExecuteNonQuery();
                    var result = new DataSet();
                    using (var adapter = new MySqlDataAdapter(build(connection)))
                    {
                        adapter.Fill(result);
                    }
                    return result;
                }
            }
            catch (MySqlException ex) when (ex.ErrorCode == MySqlErrorCode.AccessDenied || ex.Number == 1698)
            {
                // SQL Server reports a refused sign-in with this text, which the program looks for.
                throw new Exception("Login failed. " + ex.Message, ex);
            }
        }

        private static MySqlCommand Call(MySqlConnection connection, string name, Dictionary<string, object> parameters)
        {
            var parts = Regex.Matches(name, @"\[([^\]]*)\]|([^.\[\]]+)").Cast<Match>().Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            string schema = parts.Count > 1 ? parts[0] : connection.Database;
            string routine = parts.Last();

            var names = new List<string>();
            var lookup = new MySqlCommand("SELECT PARAMETER_NAME FROM information_schema.PARAMETERS WHERE SPECIFIC_SCHEMA = @s AND SPECIFIC_NAME = @n AND ROUTINE_TYPE = 'PROCEDURE' AND ORDINAL_POSITION > 0 ORDER BY ORDINAL_POSITION", connection);
            lookup.Parameters.AddWithValue("@s", schema);
            lookup.Parameters.AddWithValue("@n", routine);
            using (var reader = lookup.ExecuteReader())
            {
                while (reader.Read()) names.Add(reader.GetString(0));
            }

            // SQL Server's client adds a missing '@' to a parameter name, so both spellings bind.
            var values = (parameters ?? new Dictionary<string, object>()).ToDictionary(p => p.Key.TrimStart('@'), p => p.Value, StringComparer.OrdinalIgnoreCase);
            foreach (var unknown in values.Keys.Where(k => !names.Contains(k, StringComparer.OrdinalIgnoreCase)))
            {
                throw new ArgumentException(string.Format("Procedure or function {0} has no parameter named @{1}.", name, unknown));
            }

            var command = new MySqlCommand(string.Format("CALL `{0}`.`{1}`({2})", schema, routine, string.Join(", ", names.Select((n, i) => "@p" + i))), connection);
            for (int i = 0; i < names.Count; i++)
            {
                values.TryGetValue(names[i], out object value);
                command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>The T-SQL forms MariaDB cannot read, each turned into its MariaDB twin.</summary>
        public static string Rewrite(string query)
        {
            // DECLARE @v type = value;  →  SET @v = value;
            query = Regex.Replace(query, @"\bDECLARE\s+(@\w+)\s+\w+(\s*\([^)]*\))?\s*=", "SET $1 =", RegexOptions.IgnoreCase);
            query = Regex.Replace(query, @"\bGETDATE\(\)", "NOW()", RegexOptions.IgnoreCase);
            // datediff(day, a, b) counts b - a in days; MariaDB's DATEDIFF takes them the other way round.
            query = Regex.Replace(query, @"\bdatediff\s*\(\s*day\s*,\s*([^,()]+?)\s*,\s*([^,()]+(\(\))?)\s*\)", "DATEDIFF($2, $1)", RegexOptions.IgnoreCase);
            // CREATE TABLE in SQL Server's form: [type] after a column  →  type; n?varchar(max)  →
            // LONGTEXT; IDENTITY(1,1)  →  AUTO_INCREMENT; [NON]CLUSTERED, WITH (index options) and
            // ON [PRIMARY] dropped.
            if (Regex.IsMatch(query, @"^\s*CREATE\s+TABLE\b", RegexOptions.IgnoreCase))
            {
                query = Regex.Replace(query, @"(\]\s+)\[(\w+)\]", "$1$2");
                query = Regex.Replace(query, @"\bn?varchar\s*\(\s*max\s*\)", "LONGTEXT", RegexOptions.IgnoreCase);
                query = Regex.Replace(query, @"\bIDENTITY\s*\(\s*1\s*,\s*1\s*\)", "AUTO_INCREMENT", RegexOptions.IgnoreCase);
                query = Regex.Replace(query, @"\b(NON)?CLUSTERED\b|\bWITH\s*\([^)]*\)|\bON\s+\[PRIMARY\]", "", RegexOptions.IgnoreCase);
            }
            // SELECT TOP n …  →  SELECT … LIMIT n, at the end of that statement.
            return string.Join(";", query.Split(';').Select(statement =>
            {
                var top = Regex.Match(statement, @"\bSELECT\s+TOP\s*\(?\s*(\d+)\s*\)?\s+", RegexOptions.IgnoreCase);
                return top.Success
                    ? statement.Remove(top.Index, top.Length).Insert(top.Index, "SELECT ").TrimEnd() + " LIMIT " + top.Groups[1].Value
                    : statement;
            }));
        }
    }
}
