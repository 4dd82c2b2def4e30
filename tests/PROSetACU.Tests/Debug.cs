using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Intel.Network.Tests
{
    public class DebugTests
    {
        static T F<T>(object o, string n) => (T)o.GetType().GetField(n, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void DumpControls()
        {
            PROSet form = null;
            var t = new Thread(() => { form = new PROSet(); Application.Run(form); });
            t.Start();
            Thread.Sleep(10000);
            form.Invoke((MethodInvoker)(() => { var tv = F<TreeView>(form, "MiniportTreeView"); tv.SelectedNode = tv.Nodes[2]; }));
            for (int i = 0; i < 10; i++) {
                Thread.Sleep(500);
                form.Invoke((MethodInvoker)(() => { var ai = form.AdapterInformation; var tvl = F<Label>(ai, "TemperatureValue"); Console.WriteLine($"ai {ai.Bounds} temp {tvl.Bounds} font {tvl.Font.Size} text '{tvl.Text}'"); }));
            }
            System.Diagnostics.Process.Start("import", "-window root /tmp/net/d2.png").WaitForExit();
            form.Invoke((MethodInvoker)(() => form.Close()));
            t.Join();
        }
    }
}
