/*
 * Runs the tray program end to end against a SimulatedMachine. RunProgram starts Program.Main on
 * its own thread, waits for the icon, hands the running StorageIcon to the test and then ends the
 * message loop. Helpers read private fields by reflection and pass every touch of the form through
 * Invoke, since its controls belong to the program's window thread. Tests change the storage file
 * while the program runs and wait with Eventually for the event log, the tray colour or a balloon
 * tip to follow. Each test makes its machine before starting the program, because the constructor
 * sets the environment the program reads.
 */
using IAStorCommon;
using IaStorIcon.Properties;
using L10N;
using SSI_Managed;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static IAStorIcon.Tests.SimulatedMachine;

namespace IAStorIcon.Tests
{
    public class StorageIconTests
    {
        /// <summary>
        /// Reads the NotifyIcon's image on the window thread, so it sees whatever the last poll
        /// set.
        /// </summary>
        private static Color TrayColor(StorageIcon storageIcon) => OnWindowThread(storageIcon, () => ColorOf(Field<NotifyIcon>(storageIcon.IconForm, "icon").Icon));

        /// <summary>
        /// Invoke runs the delegate on the form's thread and blocks until it returns; the result
        /// comes back as object, hence the cast. It needs a created handle, which is why RunProgram
        /// waits for one.
        /// </summary>
        private static T OnWindowThread<T>(StorageIcon storageIcon, Func<T> action) => (T)storageIcon.IconForm.Invoke(action);

        /// <summary>
        /// PerformClick raises the item's Click event as a user's click does; the 0 only fits
        /// OnWindowThread's Func.
        /// </summary>
        private static void Click(StorageIcon storageIcon, string menuItem) =>
            OnWindowThread(storageIcon, () => { Field<ToolStripMenuItem>(storageIcon.IconForm, menuItem).PerformClick(); return 0; });

        /// <summary>
        /// A balloon tip is a form of its own; it is painted only when the window thread runs it.
        /// </summary>
        private static bool BalloonShown(StorageIcon storageIcon, string message) => OnWindowThread(storageIcon, () =>
            Application.OpenForms.Cast<Form>().Any(form => form.Text == message && form.Visible && !form.InvokeRequired));

        /// <summary>
        /// Runs Program.Main on a thread of its own, as the user starts it, and ends it with
        /// Application.Exit once the given action is done.
        /// </summary>
        private static void RunProgram(Action<StorageIcon> whileRunning)
        {
            // The static field is cleared first so that a StorageIcon left by an earlier test is
            // not taken for the new one.
            var storageIconField = typeof(Program).GetField("storageIcon", BindingFlags.NonPublic | BindingFlags.Static);
            storageIconField.SetValue(null, null);
            // This thread's message loop becomes the window thread that all later Invoke calls go
            // to.
            var main = new Thread(Program.Main);
            main.Start();
            StorageIcon storageIcon = null;
            // Assigning inside the condition keeps the instance once Main has stored it, its
            // window exists and its tray icon shows.
            Assert.True(Eventually(() => (storageIcon = (StorageIcon)storageIconField.GetValue(null)) != null
                && storageIcon.IconForm.IsHandleCreated && storageIcon.IconForm.IsIconVisible));
            // Loading hides the form, which makes its window anew; the window is used once that is done.
            Thread.Sleep(1000);
            // After the pause the handle may still be being remade, so it is waited for again.
            Assert.True(Eventually(() => storageIcon.IconForm.IsHandleCreated));
            try
            {
                whileRunning(storageIcon);
            }
            finally
            {
                // A failed action may leave the window being remade; waiting for the handle lets
                // the Invoke below reach it, and the result is ignored so the first failure is the
                // one reported.
                Eventually(() => storageIcon.IconForm.IsHandleCreated);
                // Application.Exit has to run on the window thread to end that loop; Main then
                // returns and the thread must end within the ten-second Join.
                storageIcon.IconForm.Invoke((MethodInvoker)Application.Exit);
                Assert.True(main.Join(10000));
            }
        }

        [Fact]
        public void StartRegistersTheLogonTaskAndTakesTheCultureFromTheConfiguration()
        {
            using var machine = new SimulatedMachine();
            Directory.CreateDirectory(machine.TasksFolder);
            // The existing task points at another command, and the calls checked below expect it
            // to be queried, deleted and created again.
            File.WriteAllText(Path.Combine(machine.TasksFolder, "iastoricon.xml"), @"<Task><URI>\IAStorIcon</URI><Command>/old/IAStorIcon.exe</Command></Task>");
            RunProgram(storageIcon => Assert.Equal("en-GB", OnWindowThread(storageIcon, () => CultureInfo.CurrentUICulture.Name)));

            var calls = File.ReadAllLines(Path.Combine(machine.TasksFolder, "calls.log"));
            // calls.log holds one line per task call; only the first word of each line, the
            // switch, is compared.
            Assert.Equal(new[] { "/QUERY", "/DELETE", "/CREATE" }, calls.Select(call => call.Split(' ')[0]));
            // MainModule is the test host, because Main runs inside this process.
            Assert.Contains($"<Command>{Process.GetCurrentProcess().MainModule.FileName}</Command>",
                File.ReadAllText(Path.Combine(machine.TasksFolder, "iastoricon.xml")));
        }

        /// <summary>
        /// A degraded volume or an expired trial must give the warning icon, an offline drive the
        /// error icon, an enabled trial the normal one, and no storage file at all the no-service
        /// icon.
        /// </summary>
        [Theory]
        [InlineData("<volume Id='0' State='normal'/><drive SerialNumber='D1' Status='normal'/>", "TrayDiskNormal")]
        [InlineData("<volume Id='0' State='degraded'/><drive SerialNumber='D1' Status='normal'/>", "TrayDiskWarning")]
        [InlineData("<volume Id='0' State='normal'/><drive SerialNumber='D1' Status='offline'/>", "TrayDiskError")]
        [InlineData("<controller Id='vmd0' Vmd='true' TrialState='expired'/>", "TrayDiskWarning")]
        [InlineData("<controller Id='vmd0' Vmd='true' TrialState='enabled'/>", "TrayDiskNormal")]
        [InlineData(null, "TrayNoServiceWarning")]
        public void TheTrayIconShowsTheStorageState(string storage, string expectedIcon)
        {
            using var machine = new SimulatedMachine(storage);
            // Compared once without waiting, so the state must already show when RunProgram hands
            // over the icon.
            RunProgram(storageIcon => Assert.Equal(ColorOf((Icon)Resources.ResourceManager.GetObject(expectedIcon)), TrayColor(storageIcon)));
        }

        [Fact]
        public void APolledChangeGivesAnEventLogEntryABalloonTipAndTheIcon()
        {
            using var machine = new SimulatedMachine();
            RunProgram(storageIcon =>
            {
                // Only D2's status changes, so exactly one entry is expected.
                machine.Storage = NormalStorage.Replace("'D2' Status='normal'", "'D2' Status='offline'");

                Assert.True(Eventually(() => machine.Entries.Length == 1));
                var entry = machine.Entries[0];
                Assert.Equal(("VROC_UI", EventLogEntryType.Error, 3L, "Drive D2 is now offline."), (entry.Source, entry.EntryType, entry.InstanceId, entry.Message));
                // Compared without waiting once the entry exists, so the icon must change no later
                // than the entry is written.
                Assert.Equal(ColorOf(Resources.TrayDiskError), TrayColor(storageIcon));
                Assert.True(Eventually(() => BalloonShown(storageIcon, "Drive D2 is now offline.")));
            });
        }

        [Fact]
        public void TheIconFollowsATrialThatChangesWhileItRuns()
        {
            using var machine = new SimulatedMachine();
            RunProgram(storageIcon =>
            {
                machine.Storage = NormalStorage.Replace("TrialState='disabled'", "TrialState='expired'");

                // A trial change must turn the icon to the warning one within five seconds, and
                // Assert.Empty below then finds no event log entry.
                Assert.True(Eventually(() => TrayColor(storageIcon) == ColorOf(Resources.TrayDiskWarning), 5));
                Assert.Empty(machine.Entries);
            });
        }

        [Fact]
        public void AStorageFileThatCantBeReadSkipsOnlyThatPoll()
        {
            using var machine = new SimulatedMachine();
            RunProgram(storageIcon =>
            {
                // Replace changes only the volume here, since the drives use Status rather than
                // State. Only the failed volume may give an entry, so the rebuilding state must
                // give none and must not stop the poll four seconds later that reads failed.
                machine.Storage = NormalStorage.Replace("State='normal'", "State='rebuilding'");
                Thread.Sleep(4000);
                machine.Storage = NormalStorage.Replace("State='normal'", "State='failed'");

                Assert.True(Eventually(() => machine.Entries.Length == 1));
                Assert.Equal("Volume Volume_0000 is now failed.", machine.Entries[0].Message);
            });
        }

        [Fact]
        public void BalloonTipsFollowTheUsersSeverityChoiceButTheEventLogTakesAll()
        {
            using var machine = new SimulatedMachine();
            // The folder lies under the XDG_DATA_HOME the machine set; it is made here because the
            // program has not run yet.
            Directory.CreateDirectory(Path.GetDirectoryName(machine.SettingsFile));
            File.WriteAllText(machine.SettingsFile, "<IconSettings><ShowInformation>true</ShowInformation><ShowWarning>true</ShowWarning><ShowError>false</ShowError></IconSettings>");
            RunProgram(storageIcon =>
            {
                // The error comes first in the poll, the added drive after it.
                machine.Storage = NormalStorage.Replace("'D2' Status='normal'", "'D2' Status='offline'") + "<drive SerialNumber='D3' Status='normal'/>";

                Assert.True(Eventually(() => BalloonShown(storageIcon, "Drive D3 was added.")));
                // Checked after D3's balloon is shown; D2's change comes first in the same poll,
                // so its balloon would be up by now if errors were shown.
                Assert.False(BalloonShown(storageIcon, "Drive D2 is now offline."));
                // The log takes both changes despite the settings, in the order the poll found
                // them.
                Assert.Equal(new[] { "Drive D2 is now offline.", "Drive D3 was added." }, machine.Entries.Select(entry => entry.Message));
            });
        }

        [Fact]
        public void TheMenuTogglesNotificationsAndFollowsTheSettingsFile()
        {
            using var machine = new SimulatedMachine();
            RunProgram(storageIcon =>
            {
                var menuWarning = Field<ToolStripMenuItem>(storageIcon.IconForm, "menuWarning");
                var menuErrors = Field<ToolStripMenuItem>(storageIcon.IconForm, "menuErrors");

                Click(storageIcon, "menuWarning");

                // Read right after the click without waiting: Click runs the handler through
                // Invoke, so the file is written by the time it returns.
                Assert.Contains("<ShowWarning>false</ShowWarning>", File.ReadAllText(machine.SettingsFile));
                Assert.True(menuErrors.Checked);
                // Only the ShowError text is changed from outside; the menu must follow the file,
                // while menuWarning keeps the state the click gave it.
                File.WriteAllText(machine.SettingsFile, File.ReadAllText(machine.SettingsFile).Replace("<ShowError>true", "<ShowError>false"));
                Assert.True(Eventually(() => !menuErrors.Checked));
                Assert.False(menuWarning.Checked);
            });
        }

        [Fact]
        public void OpenApplicationStartsTheStorageApplicationOnce()
        {
            using var machine = new SimulatedMachine();
            try
            {
                RunProgram(storageIcon =>
                {
                    Click(storageIcon, "menuOpenApplication");
                    Assert.True(Eventually(() => Process.GetProcessesByName("IAStorUI").Length == 1));
                    // A second click while IAStorUI runs must not start another one; the pause
                    // gives any second process time to appear before the count.
                    Click(storageIcon, "menuOpenApplication");
                    Thread.Sleep(1000);
                    Assert.Single(Process.GetProcessesByName("IAStorUI"));
                });
            }
            finally
            {
                // Runs even when an assert fails, so no IAStorUI process is left for the next
                // test's count.
                foreach(var process in Process.GetProcessesByName("IAStorUI"))
                    process.Kill();
            }
        }

        [Fact]
        public void TheMenuHoldsCloseIconAndExitingStopsThePolling()
        {
            using var machine = new SimulatedMachine();
            IconForm form = null;
            RunProgram(storageIcon =>
            {
                form = storageIcon.IconForm;
                // The item is looked for by reference among the context menu's items.
                Assert.Contains(Field<ToolStripMenuItem>(form, "menuCloseIcon"), Field<ContextMenuStrip>(form, "menu").Items.Cast<ToolStripItem>());
            });

            // Once RunProgram has returned, the exit has disposed the form, and a drive change
            // four seconds later must write no entry, showing the polling ended with the loop.
            Assert.True(form.IsDisposed);
            machine.Storage = NormalStorage.Replace("'D2' Status='normal'", "'D2' Status='offline'");
            Thread.Sleep(4000);
            Assert.Empty(machine.Entries);
        }

        [Fact]
        public void AnEventLogEntryUnderANonEnglishCultureHasTheLocalizedTextThenTheEnglish()
        {
            using var machine = new SimulatedMachine();
            // The try puts en-GB back even if writing fails, so later tests keep the culture they
            // expect.
            CultureSupport.SwitchToCulture("de-DE");
            try
            {
                // Written without the program running; MONO_EVENTLOG_TYPE still sends the entry to
                // the machine's folder.
                new StorageEvent(StorageEventType.VolumeStateChanged, EventSeverity.none, "Volume_0000", ssi_volume_state.degraded).WriteEventLogEntry();
                new StorageEvent(StorageEventType.VolumeStateChanged, EventSeverity.warning, "Volume_0000", ssi_volume_state.degraded).WriteEventLogEntry();
            }
            finally
            {
                CultureSupport.SwitchToCulture("en-GB");
            }

            // Single shows that the event with severity none wrote nothing, and only the warning
            // event made an entry.
            var entry = Assert.Single(machine.Entries);
            Assert.Equal(EventLogEntryType.Warning, entry.EntryType);
            // The localized text and then the English text, joined by a newline; here both halves
            // are the same.
            Assert.Equal("Volume Volume_0000 is now degraded.\nVolume Volume_0000 is now degraded.", entry.Message);
        }
    }
}
