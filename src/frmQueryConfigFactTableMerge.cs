/*
 * Lets the user pick a staging table and a destination table for a fact merge, loads the package's
 * saved choices, and on Save stores them and returns the statement the controller produces. Every
 * list except the server list is refilled when it opens, from the texts of the boxes above it.
 */
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The Fact Table Merge (Basic) generator: the staged rows are added to the fact table.
    /// </summary>
    public class frmQueryConfigFactTableMerge : frmQueryConfig
    {
        ComboBox cbStagingServer, cbStagingDatabase, cbStagingSchema, cbStagingTable, cbDestinationDatabase, cbDestinationSchema, cbDestinationTable;

        public frmQueryConfigFactTableMerge(ExecuteSQLPackageModel model)
        {
            cbStagingServer = AddList("cbStagingServer", "Staging Server", Packages.GetServerNames());
            cbStagingDatabase = AddList("cbStagingDatabase", "Staging Database");
            cbStagingDatabase.DropDown += (s, e) => Fill(cbStagingDatabase, Packages.GetDatabaseNames(cbStagingServer.Text));
            cbStagingSchema = AddList("cbStagingSchema", "Staging Schema");
            cbStagingSchema.DropDown += (s, e) => Fill(cbStagingSchema, Packages.GetSchemaNames(cbStagingDatabase.Text, cbStagingServer.Text));
            cbStagingTable = AddList("cbStagingTable", "Staging Table");
            cbStagingTable.DropDown += (s, e) => Fill(cbStagingTable, Packages.GetTableNames(cbStagingDatabase.Text, cbStagingServer.Text, cbStagingSchema.Text));
            cbDestinationDatabase = AddList("cbDestinationDatabase", "Destination Database");
            // The destination database, schema and table lists all query the staging server, as
            // there is no separate destination server field.
            cbDestinationDatabase.DropDown += (s, e) => Fill(cbDestinationDatabase, Packages.GetDatabaseNames(cbStagingServer.Text));
            cbDestinationSchema = AddList("cbDestinationSchema", "Destination Schema");
            cbDestinationSchema.DropDown += (s, e) => Fill(cbDestinationSchema, Packages.GetSchemaNames(cbDestinationDatabase.Text, cbStagingServer.Text));
            cbDestinationTable = AddList("cbDestinationTable", "Destination Table");
            cbDestinationTable.DropDown += (s, e) => Fill(cbDestinationTable, Packages.GetTableNames(cbDestinationDatabase.Text, cbStagingServer.Text, cbDestinationSchema.Text));
            // Called after the last field and before the config load, which needs the PackageName
            // set here.
            Initialize(model, "Fact Table Merge (Basic)");

            var config = Packages.GetFactTableMergeConfig(PackageName);
            cbStagingServer.Text = config.StagingServer;
            cbStagingDatabase.Text = config.StagingDatabase;
            cbStagingSchema.Text = config.StagingSchema;
            cbStagingTable.Text = config.StagingTable;
            cbDestinationDatabase.Text = config.DestinationDatabase;
            cbDestinationSchema.Text = config.DestinationSchema;
            cbDestinationTable.Text = config.DestinationTable;
        }

        protected override string SaveConfig()
        {
            // The staging server and both tables must be non-blank; the other fields may be empty
            // and are saved as typed.
            if (string.IsNullOrWhiteSpace(cbStagingServer.Text) || string.IsNullOrWhiteSpace(cbStagingTable.Text) || string.IsNullOrWhiteSpace(cbDestinationTable.Text))
            {
                toolStripStatusLabel.Text = "Please fill the staging server and both tables.";
                return null;
            }
            // Unlike the dimension form, there are no database parameters or added columns;
            // whatever the controller returns is taken as the statement, and an empty result keeps
            // the window open.
            return Packages.SaveFactTableMergeConfig(new ExecuteSQLPackageModel
            {
                PackageName = PackageName,
                StagingServer = cbStagingServer.Text,
                StagingDatabase = cbStagingDatabase.Text,
                StagingSchema = cbStagingSchema.Text,
                StagingTable = cbStagingTable.Text,
                DestinationDatabase = cbDestinationDatabase.Text,
                DestinationSchema = cbDestinationSchema.Text,
                DestinationTable = cbDestinationTable.Text,
            });
        }
    }
}
