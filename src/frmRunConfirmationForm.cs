using System.Data;
using System.Windows.Forms;

namespace ELTSnapDeveloper
{
    /// <summary>
    /// Asks before a run and shows the parameter values it will use. With the package option it
    /// offers "Run Selected Packages" (Yes) beside "Run Project" (OK); otherwise OK runs.
    /// </summary>
    public partial class frmRunConfirmationForm : Form
    {
        public frmRunConfirmationForm(string message, int projectId, string environmentName, bool showPackageOption = false)
        {
            InitializeComponent();
            lblMessage.Text = message;
            dgParameters.DataSource = GetRunParameters(projectId, environmentName);
            btnRunPackages.Visible = showPackageOption;
            if (showPackageOption)
                btnOk.Text = "Run Project";
        }

        /// <summary>The parameters a run of the project uses, with the environment's values where it has them.</summary>
        internal static DataTable GetRunParameters(int projectId, string environmentName)
        {
            var controller = new PackageController();
            if (!string.IsNullOrWhiteSpace(environmentName))
                return controller.GetListOfParmetersForSelectedProjectForEnvironment(projectId, environmentName);
            var parameters = controller.GetListOfParmetersForSelectedProject(projectId);
            return parameters.Tables.Count > 0 ? parameters.Tables[0] : null;
        }
    }
}
