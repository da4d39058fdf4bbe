/*
 * Records exceptions in a [dbo].[application_error_log] table and can check for that table and
 * create it. Each log call first deletes rows more than 60 days old, then inserts the exception's
 * message, inner exception text, source and stack trace with the current date. Failures inside
 * these methods are shown in a message box instead of thrown, except that the existence check
 * rethrows login failures. The connection string is the constructor argument when it is not blank,
 * otherwise the configured entry.
 */
using System;
using System.Windows.Forms;
using DatabaseWrapper;

namespace ELTSnapDeveloper
{
    public class ErrorLogController
    {
        /// <summary>
        /// This initializer runs before the constructor body, so configuration is read even when a
        /// connection string is passed in, and a missing entry throws here either way.
        /// </summary>
        private string _connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

        /// <summary>
        /// An empty or whitespace argument falls back to the configured connection string.
        /// </summary>
        public ErrorLogController(string connectionString = "")
        {
            // This is used when we create the connection bfore we save it
            if (!string.IsNullOrWhiteSpace(connectionString))
            {
                _connectionString = connectionString;
                return;
            }
            
            _connectionString = System.Configuration.ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();
        }

        /// <summary>
        /// Check if error log table exists
        /// </summary>
        public Boolean CheckIfAppliactionLogTableExistis()
        {
            Boolean exists =  false;

            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Any query that succeeds, even one that returns no rows, counts as proof the
                // table exists; any other error is read as the table being absent.
                db.ExecuteQuery("SELECT TOP 1 log_id FROM [dbo].[application_error_log]");
                exists = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.StartsWith("Login failed."))
                {
                    // A message starting with "Login failed." is rethrown, so bad credentials
                    // reach the caller instead of reading as a missing table.
                    throw ex;
                }

                exists = false;
            }

            return exists;
        }

        /// <summary>
        /// Create the Error Log Table
        /// </summary>
        public void CreateErrorLogTable()
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Running this when the table already exists makes the server raise an error,
                // which the catch below shows in a message box. log_date has the date type, so the
                // stored value keeps no time of day.
                db.ExecuteQuery(@"CREATE TABLE [dbo].[application_error_log](
	                [log_id] [int] IDENTITY(1,1) NOT NULL,
	                [log_message] [nvarchar](max) NOT NULL,
	                [inner_exception] [nvarchar](max) NULL,
	                [source] [nvarchar](max) NULL,
	                [stack_trace] [nvarchar](max) NULL,
	                [log_date] [date] NOT NULL,
                CONSTRAINT [PK_dbo_application_error_log] PRIMARY KEY NONCLUSTERED 
                (
	                [log_id] ASC
                )WITH (PAD_INDEX = OFF, STATISTICS_NORECOMPUTE = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS = ON, ALLOW_PAGE_LOCKS = ON) ON [PRIMARY]
                ) ON [PRIMARY]");
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Insert the error into the log table
        /// </summary>
        /// <param name="exception"></param>
        public void InsertErrorLog(Exception exception)
        {
            // The purge runs before the insert, so a new row is never removed by the same call.
            CheckOldErrorLogs();

            InsertError(exception);
        }

        /// <summary>
        /// Check for errors older than 60 days and delete them
        /// </summary>
        private void CheckOldErrorLogs()
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // DATEDIFF counts day boundaries crossed, so a row dated 61 days before today is
                // deleted and one dated 60 days before is kept.
                db.ExecuteQuery(@"DELETE FROM [dbo].[application_error_log] WHERE datediff(day, [log_date], GETDATE())  > 60");
            }
            catch (Exception ex)
            {
                // A failed purge is logged through InsertError, which does not purge again, so the
                // logging does not recurse.
                InsertError(ex);
                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Insert the error
        /// </summary>
        /// <param name="exception"></param>
        private void InsertError(Exception exception)
        {
            try
            {
                SQLDatabaseWrapper db = new SQLDatabaseWrapper(_connectionString);

                // Single quotes are removed from the text values rather than doubled, so a'b is
                // stored as ab; the inner exception is stored in full through ToString, and an
                // absent inner exception is stored as an empty string.
                db.ExecuteQuery(string.Format(@"INSERT INTO [dbo].[application_error_log]
                    ([log_message]
                    ,[inner_exception]
                    ,[source]
                    ,[stack_trace]
                    ,[log_date])
                VALUES
                    ('{0}'
                    ,'{1}'
                    ,'{2}'
                    ,'{3}'
                    ,GETDATE())", exception.Message.Replace("'", ""), (exception.InnerException != null ? exception.InnerException.ToString().Replace("'", "") : string.Empty), exception.Source.Replace("'", ""), exception.StackTrace.Replace("'", "")));
            }
            catch (Exception ex)
            {

                MessageBox.Show(string.Format("{0} Please contact us at support@vendor.example for assistance.", ex.Message), "Error message", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

    }
}
