using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The Fact Table Partition (Standard) generator: the partition scheme and function, how many
    /// partitions of each date part to keep, and the switch-in table.
    /// </summary>
    public class frmQueryConfigFactTablePartition : frmQueryConfig
    {
        TextBox txtPartitionScheme, txtPartitionFunction, txtDaysAhead, txtDays, txtMonths, txtQuarters, txtYears;
        ComboBox cbSwitchInSchema, cbSwitchInTable;
        CheckBox chbTruncateSwitchTable;

        public frmQueryConfigFactTablePartition(ExecuteSQLPackageModel model)
        {
            txtPartitionScheme = AddText("txtPartitionScheme", "Partition Scheme");
            txtPartitionFunction = AddText("txtPartitionFunction", "Partition Function");
            txtDaysAhead = AddText("txtDaysAhead", "Days Ahead");
            txtDays = AddText("txtDays", "Day Partitions");
            txtMonths = AddText("txtMonths", "Month Partitions");
            txtQuarters = AddText("txtQuarters", "Quarter Partitions");
            txtYears = AddText("txtYears", "Year Partitions");
            cbSwitchInSchema = AddList("cbSwitchInSchema", "Switch In Schema", Packages.GetSchemaNames());
            cbSwitchInTable = AddList("cbSwitchInTable", "Switch In Table");
            cbSwitchInTable.DropDown += (s, e) => Fill(cbSwitchInTable, Packages.GetTableNames(cbSwitchInSchema.Text));
            chbTruncateSwitchTable = AddCheck("chbTruncateSwitchTable", "Truncate Switch In Table");
            Initialize(model, "Fact Table Partition (Standard)");

            var config = Packages.GetFactTablePartitionConfig(PackageName);
            txtPartitionScheme.Text = config.PartitionScheme;
            txtPartitionFunction.Text = config.PartitionFunction;
            // The stored counts are shown as text and read back through Number on save.
            txtDaysAhead.Text = config.DaysAhead.ToString();
            txtDays.Text = config.Days.ToString();
            txtMonths.Text = config.Months.ToString();
            txtQuarters.Text = config.Quarters.ToString();
            txtYears.Text = config.Years.ToString();
            // The switch-in table is kept in the model's StagingSchema and StagingTable fields,
            // not in separate ones.
            cbSwitchInSchema.Text = config.StagingSchema;
            cbSwitchInTable.Text = config.StagingTable;
            chbTruncateSwitchTable.Checked = config.TruncateSwitchTable;
        }

        protected override string SaveConfig()
        {
            // The model, with its Number reads, is built before the status label check. That way
            // the check comes after every number has been read.
            var model = new ExecuteSQLPackageModel
            {
                PackageName = PackageName,
                PartitionScheme = txtPartitionScheme.Text,
                PartitionFunction = txtPartitionFunction.Text,
                DaysAhead = Number(txtDaysAhead),
                Days = Number(txtDays),
                Months = Number(txtMonths),
                Quarters = Number(txtQuarters),
                Years = Number(txtYears),
                StagingSchema = cbSwitchInSchema.Text,
                StagingTable = cbSwitchInTable.Text,
                TruncateSwitchTable = chbTruncateSwitchTable.Checked,
            };
            // Any text in the status label stops the save. This happens before the required-field
            // check, so that check's message does not replace an earlier one.
            if (toolStripStatusLabel.Text != "")
                return null;
            // Only the scheme and the function are required. The counts and the switch-in table
            // may be zero or empty.
            if (string.IsNullOrWhiteSpace(model.PartitionScheme) || string.IsNullOrWhiteSpace(model.PartitionFunction))
            {
                toolStripStatusLabel.Text = "Please fill the partition scheme and function.";
                return null;
            }
            return Packages.SaveFactTablePartitionConfig(model);
        }
    }
}
