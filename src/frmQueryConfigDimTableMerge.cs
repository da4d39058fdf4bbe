/*
 * Lets the user pick staging and destination tables for a dimension merge and the five added
 * column names, and loads the package's saved choices into the fields. On Save it stores the
 * column naming under its tag and the merge configuration, returning the statement the controller
 * gives back. Each staging list is refilled when it opens, from the texts of the lists above it,
 * so a changed server or database takes effect the next time a lower list is opened. Picking a
 * naming tag copies its stored names into the five text boxes, and Delete Naming removes the tag
 * and reloads the list.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The Dim Table Merge (Standard) generator: staging and destination tables, their database
    /// parameters, and the names of the added dimension columns (kept under a tag).
    /// </summary>
    public class frmQueryConfigDimTableMerge : frmQueryConfig
    {
        ComboBox cbStagingServer, cbStagingDatabase, cbStagingSchema, cbStagingTable, cbStagingParameter;
        ComboBox cbDestinationSchema, cbDestinationTable, cbDestinationParameter, cbColumnNameTag;
        TextBox txtCurrentRow, txtEffectiveDate, txtExpirationDate, txtInsertDate, txtUpdateDate;
        DataTable _namings;

        public frmQueryConfigDimTableMerge(ExecuteSQLPackageModel model)
        {
            cbStagingServer = AddList("cbStagingServer", "Staging Server", Packages.GetServerNames());
            cbStagingDatabase = AddList("cbStagingDatabase", "Staging Database");
            cbStagingDatabase.DropDown += (s, e) => Fill(cbStagingDatabase, Packages.GetDatabaseNames(cbStagingServer.Text));
            cbStagingSchema = AddList("cbStagingSchema", "Staging Schema");
            cbStagingSchema.DropDown += (s, e) => Fill(cbStagingSchema, Packages.GetSchemaNames(cbStagingDatabase.Text, cbStagingServer.Text));
            cbStagingTable = AddList("cbStagingTable", "Staging Table");
            cbStagingTable.DropDown += (s, e) => Fill(cbStagingTable, Packages.GetTableNames(cbStagingDatabase.Text, cbStagingServer.Text, cbStagingSchema.Text));
            cbStagingParameter = AddList("cbStagingParameter", "Staging Database Parameter", Packages.GetDatabaseParameterNames());
            // The destination schema list is filled once here, and the destination table list
            // looks up by schema alone, with no server or database.
            cbDestinationSchema = AddList("cbDestinationSchema", "Destination Schema", Packages.GetSchemaNames());
            cbDestinationTable = AddList("cbDestinationTable", "Destination Table");
            cbDestinationTable.DropDown += (s, e) => Fill(cbDestinationTable, Packages.GetTableNames(cbDestinationSchema.Text));
            cbDestinationParameter = AddList("cbDestinationParameter", "Destination Database Parameter", Packages.GetDatabaseParameterNames());
            cbColumnNameTag = AddList("cbColumnNameTag", "Added Column Naming");
            cbColumnNameTag.SelectedIndexChanged += (s, e) => ShowNaming();
            txtCurrentRow = AddText("txtCurrentRow", "Current Row Column");
            txtEffectiveDate = AddText("txtEffectiveDate", "Effective Date Column");
            txtExpirationDate = AddText("txtExpirationDate", "Expiration Date Column");
            txtInsertDate = AddText("txtInsertDate", "Insert Date Column");
            txtUpdateDate = AddText("txtUpdateDate", "Update Date Column");
            AddButton("btnDeleteNaming", "Delete Naming", btnDeleteNaming_Click);
            // Initialize comes after every field so the buttons sit below them, and before the
            // config load because it sets PackageName.
            Initialize(model, "Dim Table Merge (Standard)");
            LoadNamings();

            var config = Packages.GetDimTableMergeConfig(PackageName);
            cbStagingServer.Text = config.StagingServer;
            cbStagingDatabase.Text = config.StagingDatabase;
            cbStagingSchema.Text = config.StagingSchema;
            cbStagingTable.Text = config.StagingTable;
            cbStagingParameter.Text = config.StagingParamName;
            cbDestinationSchema.Text = config.DestinationSchema;
            cbDestinationTable.Text = config.DestinationTable;
            cbDestinationParameter.Text = config.DestinationParamName;
            cbColumnNameTag.Text = config.ColumnNameTag;
            // Called directly so the text boxes show the loaded tag's names whether or not setting
            // the text raised SelectedIndexChanged; with no matching tag they stay empty.
            ShowNaming();
        }

        private void LoadNamings()
        {
            var namings = Packages.GetAddedColumnNamings();
            // _namings is set before Fill so ShowNaming, which can run from SelectedIndexChanged
            // during the refill, always has a table; a DataSet without tables gives an empty one,
            // so nothing matches.
            _namings = namings.Tables.Count > 0 ? namings.Tables[0] : new DataTable();
            Fill(cbColumnNameTag, namings);
        }

        private void ShowNaming()
        {
            // The tag is matched against the first column by exact, case-sensitive comparison;
            // with no match, the text boxes keep what they show.
            var naming = _namings.Rows.Cast<DataRow>().FirstOrDefault(r => r[0].ToString() == cbColumnNameTag.Text);
            if (naming == null)
                return;
            txtCurrentRow.Text = naming["row_is_current"].ToString();
            txtEffectiveDate.Text = naming["row_effective_date"].ToString();
            txtExpirationDate.Text = naming["row_expiration_date"].ToString();
            txtInsertDate.Text = naming["row_insert_date"].ToString();
            txtUpdateDate.Text = naming["row_update_date"].ToString();
        }

        private void btnDeleteNaming_Click(object sender, EventArgs e)
        {
            // The current text is passed as it is, even when blank; afterwards the tag is cleared
            // and the list reloaded, but the five text boxes keep the deleted naming's values.
            Packages.DeleteAddedColumnNaming(cbColumnNameTag.Text);
            cbColumnNameTag.Text = "";
            LoadNamings();
        }

        protected override string SaveConfig()
        {
            var model = new ExecuteSQLPackageModel
            {
                PackageName = PackageName,
                StagingServer = cbStagingServer.Text,
                StagingDatabase = cbStagingDatabase.Text,
                StagingSchema = cbStagingSchema.Text,
                StagingTable = cbStagingTable.Text,
                StagingParamName = cbStagingParameter.Text,
                DestinationSchema = cbDestinationSchema.Text,
                DestinationTable = cbDestinationTable.Text,
                DestinationParamName = cbDestinationParameter.Text,
                ColumnNameTag = cbColumnNameTag.Text,
                CurrentRow = txtCurrentRow.Text,
                RowEffectiveDate = txtEffectiveDate.Text,
                RowExpirationDate = txtExpirationDate.Text,
                RowInsertDate = txtInsertDate.Text,
                RowUpdateDate = txtUpdateDate.Text,
            };
            // On failure this returns null with its own message, so btnSave_Click keeps that
            // message instead of the generic failure text, and nothing is stored.
            if (string.IsNullOrWhiteSpace(model.StagingServer) || string.IsNullOrWhiteSpace(model.StagingTable) || string.IsNullOrWhiteSpace(model.DestinationTable))
            {
                toolStripStatusLabel.Text = "Please fill the staging server and both tables.";
                return null;
            }
            // The column names are kept under their tag, for this and other dimension packages.
            if (!string.IsNullOrWhiteSpace(model.ColumnNameTag))
                Packages.SaveAddedColumnNaming(model);
            // Runs after the naming is saved; its result becomes MergeQuery, and a null or empty
            // result keeps the window open.
            return Packages.SaveDimTableMergeConfig(model);
        }
    }
}
