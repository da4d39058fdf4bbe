using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// The Fact Table Switch (Standard) generator: the partition of the destination switched out,
    /// and the source switched in, the partition given by number or by a project parameter.
    /// </summary>
    public class frmQueryConfigFactTableSwitch : frmQueryConfig
    {
        ComboBox cbSourceSchema, cbSourceTable, cbDestinationSchema, cbDestinationTable, cbOutSchema, cbOutTable, cbProjectParameter;
        TextBox txtSwitchOption;

        public frmQueryConfigFactTableSwitch(ExecuteSQLPackageModel model)
        {
            cbSourceSchema = AddList("cbSourceSchema", "Source Schema", Packages.GetSchemaNames());
            cbSourceTable = AddList("cbSourceTable", "Source Table");
            cbSourceTable.DropDown += (s, e) => Fill(cbSourceTable, Packages.GetTableNames(cbSourceSchema.Text));
            cbDestinationSchema = AddList("cbDestinationSchema", "Destination Schema", Packages.GetSchemaNames());
            cbDestinationTable = AddList("cbDestinationTable", "Destination Table");
            cbDestinationTable.DropDown += (s, e) => Fill(cbDestinationTable, Packages.GetTableNames(cbDestinationSchema.Text));
            cbOutSchema = AddList("cbOutSchema", "Switch Out Schema", Packages.GetSchemaNames());
            cbOutTable = AddList("cbOutTable", "Switch Out Table");
            cbOutTable.DropDown += (s, e) => Fill(cbOutTable, Packages.GetTableNames(cbOutSchema.Text));
            txtSwitchOption = AddText("txtSwitchOption", "Partition Number");
            cbProjectParameter = AddList("cbProjectParameter", "Partition Parameter");
            // The parameter list is filled once, when the form is built. Unlike the table lists,
            // it is not refreshed on drop-down.
            foreach (var parameter in Packages.GetProjectParamNames())
                cbProjectParameter.Items.Add(parameter.ToString());
            Initialize(model, "Fact Table Switch (Standard)");

            var config = Packages.GetFactTableSwitchConfig(PackageName);
            cbSourceSchema.Text = config.SourceSchema;
            cbSourceTable.Text = config.SourceTable;
            cbDestinationSchema.Text = config.DestinationSchema;
            cbDestinationTable.Text = config.DestinationTable;
            cbOutSchema.Text = config.OutSchemaName;
            cbOutTable.Text = config.OutTableName;
            // SwitchOption is the partition number shown as text and read back through Number on
            // save.
            txtSwitchOption.Text = config.SwitchOption.ToString();
            cbProjectParameter.Text = config.ProjectParameter;
        }

        protected override string SaveConfig()
        {
            var model = new ExecuteSQLPackageModel
            {
                PackageName = PackageName,
                SourceSchema = cbSourceSchema.Text,
                SourceTable = cbSourceTable.Text,
                DestinationSchema = cbDestinationSchema.Text,
                DestinationTable = cbDestinationTable.Text,
                OutSchemaName = cbOutSchema.Text,
                OutTableName = cbOutTable.Text,
                SwitchOption = Number(txtSwitchOption),
                ProjectParameter = cbProjectParameter.Text,
            };
            // Any text in the status label stops the save. The model is built first so the Number
            // read of the partition number comes before this check.
            if (toolStripStatusLabel.Text != "")
                return null;
            // The source schema and table and the destination table are required. The destination
            // schema, the switch-out table and the partition parameter may be empty.
            if (string.IsNullOrWhiteSpace(model.SourceSchema) || string.IsNullOrWhiteSpace(model.SourceTable) || string.IsNullOrWhiteSpace(model.DestinationTable))
            {
                toolStripStatusLabel.Text = "Please fill the source and destination tables.";
                return null;
            }
            return Packages.SaveFactTableSwitchConfig(model);
        }
    }
}
