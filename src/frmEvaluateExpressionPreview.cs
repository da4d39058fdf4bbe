namespace ELTSnapDeveloper
{
    /// <summary>
    /// Has the runtime program evaluate a package's expressions (cmd.exe arguments ending in
    /// -evaluate "Y") and shows the result.
    /// </summary>
    public class frmEvaluateExpressionPreview : frmOutput
    {
        public frmEvaluateExpressionPreview(string commandArguments)
        {
            Text = "Evaluate Expression";
            RunInBackground(() => new PackageController().EvaluateExpressionRuntime(commandArguments));
        }
    }
}
