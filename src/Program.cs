/*
 * Starts the desktop application by checking the licence, then ensuring the error-log table exists
 * and probing the configured database with one query. A successful probe opens the main form, and
 * a failed probe opens the connection-change form. An invalid licence shows its text and opens the
 * expired-licence form instead, and any exception escaping these steps ends in an error message
 * box.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using DatabaseWrapper;

namespace ELTSnapDeveloper
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                CheckLicenceController checkLicence = new CheckLicenceController();
                string licence = checkLicence.CheckLicence();

                // Validity is a substring test on the returned text, so any result containing this
                // phrase counts as valid.
                if (licence.Contains("Valid license."))
                {
                    // A missing ELTSnapConnection entry makes ToString throw on null, which lands
                    // in the outermost catch.
                    string ConStr = ConfigurationManager.ConnectionStrings["ELTSnapConnection"].ToString();

                    bool IsProperConnectionString = true;

                    ErrorLogController errorLog = new ErrorLogController("");
                    try
                    {
                        if (!errorLog.CheckIfAppliactionLogTableExistis())
                        {
                            errorLog.CreateErrorLogTable();
                        }

                        Application.EnableVisualStyles();
                        Application.SetCompatibleTextRenderingDefault(false);

                        try
                        {
                            SQLDatabaseWrapper sqlDatabaseWrapper = new SQLDatabaseWrapper(ConStr);
                            sqlDatabaseWrapper.ExecuteQuery("SELECT TOP 1 * FROM [elt].[project]");
                        }
                        catch (Exception ex)
                        {
                            errorLog.InsertErrorLog(ex);
                            IsProperConnectionString = false;
                        }

                        if (IsProperConnectionString)
                        {
                            Application.Run(new frmMain());
                        }
                        else
                        {
                            string[] ss = ConStr.Split(';');
                            // Takes the text after '=' in each of the first three ';' segments,
                            // e.g. "Data Source=srv;Initial Catalog=db;Integrated Security=True"
                            // gives srv, db and True; fewer than three segments makes the indexing
                            // throw.
                            Application.Run(new frmConnectionChange(ss[0].Split('=')[1], ss[1].Split('=')[1], ss[2].Split('=')[1], ConStr, null));
                        }
                    }
                    catch
                    {
                        // Reached when the log-table check or creation throws, so the user still
                        // gets the connection form.
                        string[] s = ConStr.Split(';');
                        Application.Run(new frmConnectionChange(s[0].Split('=')[1], s[1].Split('=')[1], s[2].Split('=')[1], ConStr, null));
                    }                    
                }
                else
                {
                    MessageBox.Show(licence.TrimStart('"').TrimEnd('"'), "Message", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    Application.Run(new frmExpiredLicence());
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(ex.Message + " Please contact us at support@vendor.example for assistance.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
