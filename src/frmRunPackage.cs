namespace ELTSnapDeveloper
{
    /// <summary>
    /// Runs one package, or several joined by ';', with the runtime program and shows its output.
    /// </summary>
    public class frmRunPackage : frmOutput
    {
        public frmRunPackage(string serverName, string databaseName, string projectName, string environmentName, string packages)
        {
            Text = string.Format("Run Package - {0}", packages);
            RunInBackground(() => new PackageController().RunPackage(serverName, databaseName, projectName, environmentName, packages));
        }
    }
}
