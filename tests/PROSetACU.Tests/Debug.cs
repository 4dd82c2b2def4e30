using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Intel.Network.Tests
{
    public class DebugTests
    {
        static void Dump(Control c, string indent)
        {
            Console.WriteLine($"{indent}{c.GetType().Name} {c.Name} vis={c.Visible} b={c.Bounds} '{(c.Text.Length > 30 ? c.Text.Substring(0, 30) : c.Text)}'");
            foreach (Control child in c.Controls) if (child.Visible) Dump(child, indent + "  ");
        }

        [Fact]
        public void DumpControls()
        {
            PROSet form = null;
            var t = new Thread(() => { form = new PROSet(); Application.Run(form); });
            t.Start();
            Thread.Sleep(15000);
            System.Diagnostics.Process.Start("import", "-window root /tmp/net/d1.png").WaitForExit();
            form.Invoke((MethodInvoker)(() => { var ea = form.ErrorAdapter; Console.WriteLine($"handle {ea.IsHandleCreated} lbl {ea.ErrorAdapterLabel.IsHandleCreated} parentvis {((Control)typeof(PROSet).GetField("flowLayoutPanel1", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(form)).Visible} en {((Control)typeof(PROSet).GetField("flowLayoutPanel1", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(form)).Enabled}"); ((Control)typeof(PROSet).GetField("ContentAreaPanel", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(form)).Visible = false; ((Control)typeof(PROSet).GetField("ContentAreaPanel", System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).GetValue(form)).Visible = true; }));
            Thread.Sleep(1000);
            System.Diagnostics.Process.Start("import", "-window root /tmp/net/d2.png").WaitForExit();
            form.Invoke((MethodInvoker)(() => form.Close()));
            t.Join();
        }
    }
}
