// Stand-in for Windows PowerShell hosting (System.Management.Automation), with only the members the
// program calls. A runspace's pipeline runs in real PowerShell (pwsh, the .NET tool); the global
// variables its scripts leave are handed back through SessionStateProxy.PSVariable.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;

namespace System.Management.Automation
{
    public class PSVariableIntrinsics
    {
        internal Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The variable's value, or null where the session has no such variable.</summary>
        public object GetValue(string name) => Values.TryGetValue(name, out object value) ? value : null;
    }
}

namespace System.Management.Automation.Runspaces
{
    public class RunspaceConfiguration
    {
        public static RunspaceConfiguration Create() => new RunspaceConfiguration();
    }

    public static class RunspaceFactory
    {
        /// <summary>
        /// The configuration is ignored in this stub, and every runspace starts with no variables.
        /// </summary>
        public static Runspace CreateRunspace(RunspaceConfiguration configuration) => new Runspace();
    }

    public class SessionStateProxy
    {
        public PSVariableIntrinsics PSVariable { get; } = new PSVariableIntrinsics();
    }

    public class Runspace : IDisposable
    {
        /// <summary>Scripts run in this runspace outside a pipeline; pwsh runs them ahead of the next one.</summary>
        internal List<string> History = new List<string>();

        public SessionStateProxy SessionStateProxy { get; } = new SessionStateProxy();

        /// <summary>
        /// Opening does nothing here, and a runspace that was never opened still runs pipelines,
        /// unlike PowerShell.
        /// </summary>
        public void Open() { }

        public Pipeline CreatePipeline() => new Pipeline(this);

        /// <summary>Each pipeline's pwsh has ended by then, so nothing is left to release.</summary>
        public void Dispose() { }
    }

    public class RunspaceInvoke
    {
        private readonly Runspace _runspace;

        public RunspaceInvoke(Runspace runspace) { _runspace = runspace; }

        /// <summary>
        /// PowerShell's RunspaceInvoke runs the script at once and returns its output. This stub
        /// only queues it. The script runs in front of the commands at every later pipeline Invoke,
        /// because History is never cleared.
        /// </summary>
        public void Invoke(string script) => _runspace.History.Add(script);
    }

    public class CommandParameter
    {
        public CommandParameter(string name, object value) { Name = name; Value = value; }
        public string Name { get; }
        public object Value { get; }
    }

    public class Command
    {
        public Command(string command) { CommandText = command; }
        public string CommandText { get; }
        internal bool IsScript { get; set; }
        public List<CommandParameter> Parameters { get; } = new List<CommandParameter>();

        internal string ToScript()
        {
            if (IsScript) return CommandText;
            return "& " + Quote(CommandText) + string.Concat(Parameters.Select(p => " -" + p.Name + " " + Quote(Convert.ToString(p.Value))));
        }

        internal static string Quote(string text) => "'" + (text ?? "").Replace("'", "''") + "'";
    }

    public class CommandCollection : List<Command>
    {
        public void AddScript(string script) => Add(new Command(script) { IsScript = true });
    }

    public class Pipeline
    {
        private const string Marker = "<<<variables>>>";
        private readonly Runspace _runspace;

        internal Pipeline(Runspace runspace) { _runspace = runspace; }

        public CommandCollection Commands { get; } = new CommandCollection();

        /// <summary>Runs the commands, piped one into the next, and reads back the global variables they set.</summary>
        public void Invoke()
        {
            // Unlike PowerShell, this returns no pipeline output. Only global variables that the
            // scripts create come back, apart from names starting with two underscores. They
            // arrive as JSON-decoded values nested at most four levels deep, not as the live
            // objects.
            string script = string.Join(Environment.NewLine, new[]
                {
                    // PowerShell has no execution policies on this platform: setting one is a no-op.
                    "function Set-ExecutionPolicy { param([string]$ExecutionPolicy, [string]$Scope) }",
                    "$__before = @(Get-Variable -Scope Global | ForEach-Object Name)",
                }
                .Concat(_runspace.History)
                .Concat(new[]
                {
                    string.Join(" | ", Commands.Select(c => c.ToScript())),
                    "$__after = @{}",
                    "Get-Variable -Scope Global | Where-Object { $__before -notcontains $_.Name -and $_.Name -notlike '__*' } | ForEach-Object { $__after[$_.Name] = $_.Value }",
                    "'" + Marker + "'",
                    "ConvertTo-Json -InputObject $__after -Depth 4 -Compress",
                }));
            string file = Path.Combine(Path.GetTempPath(), "pipeline-" + Guid.NewGuid().ToString("N") + ".ps1");
            File.WriteAllText(file, script);
            try
            {
                var start = new ProcessStartInfo(FindPwsh(), "-NoProfile -NonInteractive -NoLogo -File \"" + file + "\"")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                };
                using (var process = Process.Start(start))
                {
                    var error = process.StandardError.ReadToEndAsync();
                    string output = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    int at = output.LastIndexOf(Marker, StringComparison.Ordinal);
                    if (at < 0) throw new InvalidOperationException("PowerShell did not finish the pipeline. " + error.Result);
                    var values = (Dictionary<string, object>)new JavaScriptSerializer().DeserializeObject(output.Substring(at + Marker.Length).Trim());
                    foreach (var value in values) _runspace.SessionStateProxy.PSVariable.Values[value.Key] = value.Value;
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        private static string FindPwsh()
        {
            var candidates = (Environment.GetEnvironmentVariable("PATH") ?? "").Split(Path.PathSeparator).Select(d => Path.Combine(d, "pwsh"))
                .Concat(new[] { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".dotnet", "tools", "pwsh") });
            return candidates.FirstOrDefault(File.Exists) ?? "pwsh";
        }
    }
}
