/*
 * Gives each test its own machine state in a new temporary folder, and the constructor points
 * process-wide environment variables at that folder's storage file, event log, user data folder
 * and task folder. The static constructor runs once and puts the stubs/bin folder found above the
 * test binaries at the head of PATH. Dispose deletes the folder with everything the program wrote
 * there.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IAStorIcon.Tests
{
    /// <summary>
    /// A machine of the test's own: the simulated storage system, the event log, the user's
    /// folder and the task scheduler's tasks all lie in a new folder, and the stand-ins are found.
    /// </summary>
    internal sealed class SimulatedMachine : IDisposable
    {
        /// <summary>
        /// Holds no root element, because the Storage setter wraps it in one. Tests derive changed
        /// states from it with string.Replace, so its exact attribute text matters.
        /// </summary>
        public const string NormalStorage =
            "<controller Id='vmd0' Vmd='true' TrialState='disabled'/><volume Id='0' Name='Volume_0000' State='normal'/>" +
            "<drive SerialNumber='D1' Status='normal'/><drive SerialNumber='D2' Status='normal'/>";

        public readonly string Folder = Path.Combine(Path.GetTempPath(), "iastor-test-" + Guid.NewGuid());

        static SimulatedMachine()
        {
            var root = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while(!Directory.Exists(Path.Combine(root.FullName, "stubs")))
                root = root.Parent;
            // Joined with ':', the Unix separator, so commands the program starts are looked up in
            // stubs/bin first.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(root.FullName, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        public SimulatedMachine(string storage = NormalStorage)
        {
            Directory.CreateDirectory(Folder);
            // With null no storage file is written, which the tests use for a machine without a
            // storage service.
            if(storage != null)
                Storage = storage;
            Environment.SetEnvironmentVariable("SSI_SIMULATION_FILE", StorageFile);
            // The local: form makes the platform's EventLog keep its entries as files under this
            // folder.
            Environment.SetEnvironmentVariable("MONO_EVENTLOG_TYPE", "local:" + Path.Combine(Folder, "eventlog"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Folder, "data"));
            Environment.SetEnvironmentVariable("SCHTASKS_DIR", TasksFolder);
        }

        public string StorageFile => Path.Combine(Folder, "storage.xml");

        public string TasksFolder => Path.Combine(Folder, "tasks");

        public string SettingsFile => Path.Combine(Folder, "data", "IAStorIcon", "UserSettings.xml");

        public string Storage
        {
            set => File.WriteAllText(StorageFile, "<storage>" + value + "</storage>");
        }

        /// <summary>
        /// The log folder exists only once an entry has been written, so an empty array is returned
        /// until then.
        /// </summary>
        public EventLogEntry[] Entries => Directory.Exists(Path.Combine(Folder, "eventlog"))
            ? new EventLog("Application").Entries.Cast<EventLogEntry>().ToArray()
            : new EventLogEntry[0];

        public void Dispose() => Directory.Delete(Folder, true);

        /// <summary>
        /// Checks every 100 ms until the time is up, then once more, so a condition that turns true
        /// right at the deadline still counts.
        /// </summary>
        public static bool Eventually(Func<bool> condition, int seconds = 15)
        {
            for(var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
                if(condition())
                    return true;
            return condition();
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

        /// <summary>
        /// The pixel at (8, 8) is what the tests compare, against the same pixel of the expected
        /// resource icon.
        /// </summary>
        public static Color ColorOf(Icon icon) => icon.ToBitmap().GetPixel(8, 8);
    }
}
