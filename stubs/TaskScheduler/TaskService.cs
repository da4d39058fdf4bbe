// Stand-in for Windows Task Scheduler (Microsoft.Win32.TaskScheduler), with only the members the
// program calls. The Windows service cannot run here: a task folder is a directory and a task an
// XML file under ELT_TASKS_DIR (default ~/.elt-tasks), so a task registered once is found and
// updated the next time.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Microsoft.Win32.TaskScheduler
{
    public class TaskService : IDisposable
    {
        internal static string Store => Environment.GetEnvironmentVariable("ELT_TASKS_DIR")
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".elt-tasks");

        public TaskFolder RootFolder => new TaskFolder(Store);

        /// <summary>The folder, or null where there is none.</summary>
        public TaskFolder GetFolder(string folderName)
        {
            string path = Path.Combine(Store, folderName ?? "");
            return Directory.Exists(path) ? new TaskFolder(path) : null;
        }

        public TaskDefinition NewTask() => new TaskDefinition();

        public void Dispose() { }
    }

    public class TaskFolder
    {
        private readonly string _path;

        internal TaskFolder(string path) { _path = path; }

        /// <summary>
        /// Lists only the task files in this folder, ordered by file name. It does not include
        /// tasks in subfolders, as the library's AllTasks does.
        /// </summary>
        public IEnumerable<Task> AllTasks => Directory.Exists(_path)
            ? Directory.GetFiles(_path, "*.xml").OrderBy(f => f).Select(f => new Task(Path.GetFileNameWithoutExtension(f), TaskDefinition.Load(f)))
            : Enumerable.Empty<Task>();

        /// <summary>
        /// sddlForm is ignored in this stub, so the folder gets no access rules as it would in Task
        /// Scheduler.
        /// </summary>
        public TaskFolder CreateFolder(string subFolderName, string sddlForm, bool exceptionOnExists)
        {
            string path = Path.Combine(_path, subFolderName);
            if (Directory.Exists(path) && exceptionOnExists)
                throw new IOException(string.Format("The folder '{0}' already exists.", subFolderName));
            Directory.CreateDirectory(path);
            return new TaskFolder(path);
        }

        /// <summary>Creates the task, or replaces the definition of the task of that name.</summary>
        public Task RegisterTaskDefinition(string path, TaskDefinition definition)
        {
            // Only the description, date and exec actions are written, as XML. An existing file of
            // that name is overwritten.
            definition.Save(Path.Combine(_path, path + ".xml"));
            return new Task(path, definition);
        }
    }

    public class Task
    {
        internal Task(string name, TaskDefinition definition) { Name = name; Definition = definition; }
        public string Name { get; }
        public TaskDefinition Definition { get; }
    }

    public class RegistrationInfo
    {
        public string Description { get; set; }
        public DateTime Date { get; set; }
    }

    public class TaskDefinition
    {
        public RegistrationInfo RegistrationInfo { get; } = new RegistrationInfo();
        public ActionCollection Actions { get; } = new ActionCollection();

        internal void Save(string file)
        {
            new XElement("Task",
                new XElement("Description", RegistrationInfo.Description),
                new XElement("Date", RegistrationInfo.Date.ToString("o")),
                new XElement("Actions", Actions.OfType<ExecAction>().Select(a =>
                    new XElement("Exec", new XElement("Command", a.Path), new XElement("Arguments", a.Arguments), new XElement("WorkingDirectory", a.WorkingDirectory)))))
                .Save(file);
        }

        internal static TaskDefinition Load(string file)
        {
            var task = XElement.Load(file);
            var definition = new TaskDefinition();
            definition.RegistrationInfo.Description = (string)task.Element("Description");
            definition.RegistrationInfo.Date = DateTime.Parse((string)task.Element("Date"), null, System.Globalization.DateTimeStyles.RoundtripKind);
            foreach (var exec in task.Element("Actions").Elements("Exec"))
                definition.Actions.Add(new ExecAction((string)exec.Element("Command"), (string)exec.Element("Arguments"), (string)exec.Element("WorkingDirectory")));
            return definition;
        }
    }

    public abstract class Action { }

    public class ActionCollection : List<Action> { }

    public class ExecAction : Action
    {
        public ExecAction(string path, string arguments, string workingDirectory)
        {
            Path = path;
            Arguments = arguments;
            WorkingDirectory = workingDirectory;
        }

        public string Path { get; set; }
        public string Arguments { get; set; }
        public string WorkingDirectory { get; set; }
    }
}
