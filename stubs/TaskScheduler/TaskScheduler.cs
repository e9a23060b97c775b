// Stand-in for the Task Scheduler 1.0 wrapper library (namespace TaskScheduler), which no package registry serves
// and whose Windows service Linux lacks. Tasks are kept as "<name>.job" XML files in ScheduledTasks.Folder
// (default: <ApplicationData>/TaskScheduler); nothing runs them, the folder shows them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace TaskScheduler
{
    [Flags]
    public enum TaskFlags
    {
        Disabled = 0x4,
        SystemRequired = 0x1000
    }

    public abstract class Trigger
    {
        public DateTime BeginDate { get; set; }
        public abstract DateTime? NextRun(DateTime after);
    }

    public class RunOnceTrigger : Trigger
    {
        public RunOnceTrigger(DateTime runTime) { BeginDate = runTime; }
        public override DateTime? NextRun(DateTime after) => BeginDate > after ? BeginDate : (DateTime?)null;
    }

    public class ScheduledTasks
    {
        public static string Folder { get; set; } =
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TaskScheduler");

        internal static string FileOf(string name) => Path.Combine(Folder, Task.BaseName(name) + ".job");

        public string[] GetTaskNames() =>
            Directory.Exists(Folder) ? Directory.GetFiles(Folder, "*.job").Select(Path.GetFileName).OrderBy(n => n).ToArray() : new string[0];

        public Task OpenTask(string name) => File.Exists(FileOf(name)) ? Task.Load(name) : null;

        public Task CreateTask(string name)
        {
            if (File.Exists(FileOf(name))) throw new ArgumentException("Task existiert bereits: " + name);
            return new Task(Task.BaseName(name));
        }
    }

    public class Task
    {
        internal Task(string name) { Name = name; }

        internal static string BaseName(string name) =>
            name.EndsWith(".job", StringComparison.OrdinalIgnoreCase) ? name.Substring(0, name.Length - 4) : name;

        [ReadOnly(true)] public string Name { get; }
        public string ApplicationName { get; set; } = string.Empty;
        public string WorkingDirectory { get; set; } = string.Empty;
        public string Comment { get; set; } = string.Empty;
        public bool MaxRunTimeLimited { get; set; } = true;
        public TaskFlags Flags { get; set; }
        [ReadOnly(true)] public string AccountName { get; private set; } = string.Empty;
        [Browsable(false)] public List<Trigger> Triggers { get; } = new List<Trigger>();

        [DisplayName("Startzeit")]
        public DateTime RunTime
        {
            get => Triggers.Count > 0 ? Triggers[0].BeginDate : DateTime.MinValue;
            set { if (Triggers.Count > 0) Triggers[0].BeginDate = value; else Triggers.Add(new RunOnceTrigger(value)); }
        }

        // The next start of an enabled task; DateTime.MinValue when there is none.
        public DateTime NextRunTime
        {
            get
            {
                if ((Flags & TaskFlags.Disabled) != 0) return DateTime.MinValue;
                DateTime now = DateTime.Now;
                DateTime?[] runs = Triggers.Select(t => t.NextRun(now)).Where(d => d.HasValue).ToArray();
                return runs.Length > 0 ? runs.Min().Value : DateTime.MinValue;
            }
        }

        // Only the account name is kept: the stand-in has no safe store for the password.
        public void SetAccountInformation(string accountName, string password) => AccountName = accountName ?? string.Empty;

        public void Save()
        {
            Directory.CreateDirectory(ScheduledTasks.Folder);
            new XElement("Task",
                new XAttribute("Name", Name),
                new XElement("ApplicationName", ApplicationName),
                new XElement("WorkingDirectory", WorkingDirectory),
                new XElement("Comment", Comment),
                new XElement("MaxRunTimeLimited", MaxRunTimeLimited),
                new XElement("Flags", (int)Flags),
                new XElement("AccountName", AccountName),
                Triggers.OfType<RunOnceTrigger>().Select(t => new XElement("RunOnce", t.BeginDate.ToString("o", CultureInfo.InvariantCulture))))
                .Save(ScheduledTasks.FileOf(Name));
        }

        internal static Task Load(string name)
        {
            XElement x = XElement.Load(ScheduledTasks.FileOf(name));
            var t = new Task(BaseName(name))
            {
                ApplicationName = (string)x.Element("ApplicationName") ?? string.Empty,
                WorkingDirectory = (string)x.Element("WorkingDirectory") ?? string.Empty,
                Comment = (string)x.Element("Comment") ?? string.Empty,
                MaxRunTimeLimited = (bool?)x.Element("MaxRunTimeLimited") ?? true,
                Flags = (TaskFlags)((int?)x.Element("Flags") ?? 0),
                AccountName = (string)x.Element("AccountName") ?? string.Empty
            };
            foreach (XElement r in x.Elements("RunOnce"))
                t.Triggers.Add(new RunOnceTrigger(DateTime.Parse(r.Value, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind)));
            return t;
        }

        // Shows the task's settings for editing; true when confirmed with OK (the caller saves).
        public bool DisplayForEdit()
        {
            using (var f = new Form { Text = Name, Width = 460, Height = 360, StartPosition = FormStartPosition.CenterScreen })
            {
                var grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = this, ToolbarVisible = false };
                var ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                f.Controls.Add(grid);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                return f.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Does nothing in this stub; in the Task Scheduler wrapper library Close releases the
        /// task's COM object, and the Task must not be used afterwards.
        /// </summary>
        public void Close() { }
    }
}
