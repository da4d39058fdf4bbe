using System;
using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Shows what depends on an item: the projects that use it and the packages or connections
    /// that refer to it. Without a sub menu item it asks to confirm a save or delete (OK goes on);
    /// with one it is the "Show Dependencies" view of that menu item.
    /// </summary>
    public partial class frmWarningConnection : Form
    {
        public frmWarningConnection(string message, string itemName, ArgumentTypeEnum type, string subMenuItem = null)
        {
            InitializeComponent();
            lblMessage.Text = message;
            DataSet projects = new DataSet(), others = new DataSet();
            switch (type)
            {
                case ArgumentTypeEnum.OleDb:
                case ArgumentTypeEnum.SMTP:
                    projects = new ConnectionController().ShowConnectionDependencies(itemName, ArgumentTypeEnum.Connection);
                    others = new ConnectionController().ShowConnectionDependencies(itemName, ArgumentTypeEnum.Package);
                    lblOthers.Text = "Packages using the connection";
                    break;
                case ArgumentTypeEnum.Parameter:
                    projects = new ParameterController().ShowParameterDependencies(itemName, ArgumentTypeEnum.Parameter);
                    others = new ParameterController().ShowParameterDependencies(itemName, ArgumentTypeEnum.SystemVariable);
                    lblOthers.Text = "Connections using the parameter";
                    break;
                case ArgumentTypeEnum.Package:
                    projects = new PackageController().ShowPackageDependencies(itemName);
                    break;
                case ArgumentTypeEnum.Environemnt:
                    projects = new EnvironmentController().ShowEnvironmentDependencies(itemName, ArgumentTypeEnum.Environemnt);
                    others = new EnvironmentController().ShowEnvironmentDependencies(itemName, ArgumentTypeEnum.Connection);
                    lblOthers.Text = "Connections with values in the environment";
                    break;
            }
            dgProjects.DataSource = projects.Tables.Count > 0 ? projects.Tables[0] : null;
            dgOthers.DataSource = others.Tables.Count > 0 ? others.Tables[0] : null;
            lblOthers.Visible = dgOthers.Visible = others.Tables.Count > 0;

            if (subMenuItem != null)
            {
                Text = subMenuItem;
                btnOk.Visible = false;
                btnCancel.Text = "Close";
            }
        }
    }
}
