using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Intel.Network.Tests
{
    /// <summary>
    /// A simulated machine of the test's own, a copy of the sample in stubs/, and the registry
    /// that the driver's installer leaves, a copy of stubs/registry.
    /// </summary>
    internal sealed class NetworkMachine : IDisposable
    {
        public static readonly string Root = FindRoot(new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory));

        private readonly string file = Path.Combine(Path.GetTempPath(), "network-test-" + Guid.NewGuid() + ".xml");

        static NetworkMachine()
        {
            string registry = Path.Combine(Path.GetTempPath(), "network-test-registry-" + Guid.NewGuid());
            foreach(var source in Directory.GetFiles(Path.Combine(Root, "stubs", "registry"), "*", SearchOption.AllDirectories))
            {
                string target = registry + source.Substring(Path.Combine(Root, "stubs", "registry").Length);
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(source, target);
            }
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", registry);
            // The tests run in their own folder, so the install folder is given in full.
            Dmix.SetValue("InstallDir", Path.Combine(Root, "stubs", "install"));
        }

        public NetworkMachine()
        {
            File.Copy(Path.Combine(Root, "stubs", "network.xml"), file);
            Environment.SetEnvironmentVariable("INTELNET_SIMULATION_FILE", file);
        }

        /// <summary>
        /// The machine as the program last wrote it; a file it is writing now is read again.
        /// </summary>
        public XDocument Machine
        {
            get
            {
                XDocument machine = null;
                Assert.True(Eventually(() =>
                {
                    try { machine = XDocument.Load(file); } catch(System.Xml.XmlException) { }
                    return machine != null;
                }));
                return machine;
            }
        }

        public static RegistryKey Dmix => Registry.LocalMachine.OpenSubKey("SOFTWARE\\Intel\\NETWORK_SERVICES\\DMIX", true);

        public void Change(string adapterName, string property, string value)
        {
            var machine = Machine;
            Adapter(machine, adapterName).SetAttributeValue(property, value);
            Save(machine);
        }

        /// <summary>
        /// Written beside and moved in place, so the program never reads half a file.
        /// </summary>
        public void Save(XDocument machine)
        {
            machine.Save(file + ".new");
            File.Replace(file + ".new", file, null);
        }

        public static XElement Adapter(XDocument machine, string name) =>
            machine.Root.Elements("IANet_PhysicalEthernetAdapter").First(adapter => (string)adapter.Attribute("Name") == name);

        public void Dispose() => File.Delete(file);

        public static string Message(string name) => OutputMessages.ResourceManager.GetString(name);

        /// <summary>
        /// Team1 without its member whose hardware is missing, so that its panels can be changed.
        /// </summary>
        public void RemoveMissingMember()
        {
            var machine = Machine;
            machine.Root.Element("IANet_TeamOfAdapters").Elements("IANet_TeamMember").Last().Remove();
            Save(machine);
        }

        public static T Wait<T>(Func<T> find) where T : class
        {
            T found = null;
            Assert.True(Eventually(() => (found = find()) != null));
            return found;
        }

        public static void Set(Control control, Action change) => OnWindowThread(control, () => { change(); return 0; });

        /// <summary>
        /// Selects the adapter or team and opens its Teaming/VLANs tab.
        /// </summary>
        public static void OpenTeamingTab(PROSet form, string node)
        {
            Select(form, node);
            WaitIdle(form);
            Click(form, "ANSTab_Click");
            WaitIdle(form);
        }

        public static bool Eventually(Func<bool> condition, int seconds = 20)
        {
            for(var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
                if(condition())
                    return true;
            return condition();
        }

        public static T Field<T>(object owner, string name) =>
            (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);

        public static T OnWindowThread<T>(Control control, Func<T> action) => (T)control.Invoke(action);

        /// <summary>
        /// Calls the control's event handler on the window thread, as a click does.
        /// </summary>
        public static void Click(Control owner, string handler) => OnWindowThread(owner, () =>
            owner.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, new object[] { owner, EventArgs.Empty }));

        /// <summary>
        /// The panel's height, then collapsed and expanded again by its arrow, clicked a second apart
        /// as a person does: the window system confirms a new size a moment later.
        /// </summary>
        public static int[] CollapseAndExpand(Control panel, string arrow) => new[] { 0, 1, 2 }.Select(click =>
        {
            Thread.Sleep(1000);
            if(click > 0)
                Click(panel, arrow);
            return OnWindowThread(panel, () => panel.Height);
        }).ToArray();

        /// <summary>
        /// Calls the handler on the window thread without waiting, for one that opens a dialog.
        /// </summary>
        public static void Post(Control owner, string handler) =>
            OnWindowThread(owner, () => owner.BeginInvoke((Action)(() => Click(owner, handler))));

        /// <summary>
        /// The texts of the message boxes open now, each answered once read. Mono's dialog loop
        /// sees the answer only after it handles a window message, so one is posted.
        /// </summary>
        public static string[] CloseMessageBoxes(DialogResult answer = DialogResult.Cancel) => Application.OpenForms.Cast<Form>().ToArray()
            .Where(form => form.GetType().Name == "MessageBoxForm")
            .Select(form => OnWindowThread(form, () =>
            {
                string text = Field<string>(form, "msgbox_text");
                form.DialogResult = answer;
                var msg = typeof(Form).Assembly.GetType("System.Windows.Forms.Msg");
                typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { form.Handle, Enum.ToObject(msg, 0), IntPtr.Zero, IntPtr.Zero });
                return text;
            })).ToArray();

        /// <summary>
        /// Waits for the message boxes a step shows and answers them.
        /// </summary>
        public static string[] Answer(DialogResult answer)
        {
            string[] shown = null;
            Assert.True(Eventually(() => (shown = CloseMessageBoxes(answer)).Length > 0));
            return shown;
        }

        /// <summary>
        /// Opens the main window as Program does and closes it once the action is done; the action
        /// starts when the adapter list is loaded.
        /// </summary>
        public static void RunPROSet(Action<PROSet> whileOpen)
        {
            PROSet form = null;
            var window = new Thread(() =>
            {
                form = new PROSet();
                Application.Run(form);
            });
            window.Start();
            Assert.True(Eventually(() => form != null && form.IsHandleCreated && OnWindowThread(form, () => Field<TreeView>(form, "MiniportTreeView").Nodes.Count > 0)));
            WaitIdle(form);
            bool done = false;
            try
            {
                whileOpen(form);
                done = true;
            }
            finally
            {
                // The last opened first: a message box may be open over a dialog.
                foreach(var dialog in Application.OpenForms.Cast<Form>().Where(open => open != form).Reverse().ToArray())
                    OnWindowThread(dialog, () => { dialog.Close(); return 0; });
                // Closed only once no loading thread still reaches for its controls; a loader
                // finishes a moment after it frees the tree.
                Eventually(() => Idle(form));
                Thread.Sleep(1000);
                Eventually(() => Idle(form));
                // The program ends with its window; in a test the status timer must stop with it.
                Field<System.Timers.Timer>(form, "m_StatusUpdateTimer").Stop();
                form.Invoke((MethodInvoker)form.Close);
                // A failure of the action is not hidden by a window that then stays open.
                Assert.True(window.Join(20000) || !done);
            }
        }

        /// <summary>
        /// Idle twice, a second apart, as a selection's loading thread starts a moment after it.
        /// </summary>
        public static void WaitIdle(PROSet form)
        {
            Assert.True(Eventually(() => Idle(form)), OnWindowThread(form, () => $"tree {Field<TreeView>(form, "MiniportTreeView").Enabled} populating {Field<bool>(form, "m_bPopulatingAdapterList")} label '{Field<Label>(form, "ProgressUpdateLabel").Text}' {Field<Label>(form, "ProgressUpdateLabel").Visible} selected {Field<TreeView>(form, "MiniportTreeView").SelectedNode?.Text}"));
            Thread.Sleep(1000);
            Assert.True(Eventually(() => Idle(form)));
        }

        /// <summary>
        /// No loading thread is at work: each clears or hides the progress text when done.
        /// </summary>
        public static bool Idle(PROSet form) => OnWindowThread(form, () =>
            Field<TreeView>(form, "MiniportTreeView").Enabled && !Field<bool>(form, "m_bPopulatingAdapterList")
            && (Field<Label>(form, "ProgressUpdateLabel").Text.Length == 0 || !Field<Label>(form, "ProgressUpdateLabel").Visible));

        public static TreeNode Node(PROSet form, string text) => OnWindowThread(form, () =>
            Field<TreeView>(form, "MiniportTreeView").Nodes.Cast<TreeNode>().SelectMany(node => new[] { node }.Concat(node.Nodes.Cast<TreeNode>())).FirstOrDefault(node => node.Text == text));

        public static void Select(PROSet form, string text)
        {
            var node = Node(form, text);
            WaitIdle(form);
            OnWindowThread(form, () => node.TreeView.SelectedNode = node);
        }

        private static string FindRoot(DirectoryInfo folder) =>
            Directory.Exists(Path.Combine(folder.FullName, "stubs")) ? folder.FullName : FindRoot(folder.Parent);
    }
}
