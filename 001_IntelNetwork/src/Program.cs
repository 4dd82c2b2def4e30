/*
 * Entry point. It limits DLL loading to the system directory, requires administrator rights, and
 * uses a named mutex so only one instance runs. Before opening the PROSet form, it checks the
 * registry for the minimum OS build and for a PROSetVersion equal to this assembly's version. A
 * second launch does not open a form; it brings the running instance's window to the front.
 */
using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Intel.PROSet.CommonInterface;
using System.Threading;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace Intel.Network
{
    static class Program
    {
        [DllImport("User32.dll")]
        public static extern bool SetForegroundWindow(IntPtr handle);

        [DllImport("User32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool IsIconic(IntPtr handle);

        [DllImport("User32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        static extern bool ShowWindow(IntPtr handle, Int32 restore);

        [STAThread]
        static void Main()
        {
            // Global flags for secure delayload of dlls
            ImportedFunctions.SetDefaultDllDirectories(ImportedFunctions.LOAD_LIBRARY_SEARCH_SYSTEM32);
            
            TraceObj trace = new TraceObj();

            // Validate admin require
            if (!CommonCode.AdminCheck())
            {
                // Exits before the mutex is created, so a launch without administrator rights
                // never blocks or focuses another instance.
                MessageBox.Show(OutputMessages.ACUAdminPriv, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool singleInst;
            // Requests initial ownership. singleInst is true only when this call created the
            // mutex, so any later launch sees false while the first one runs.
            var mutex = new Mutex(true, "Intel® PROSet Adapter Configuration Utility", out singleInst);
            IntPtr processWindow;

            // Disposing closes the mutex handle on every exit, including the early returns on
            // failed checks.
            using (mutex)
            {
                if (singleInst)
                {
                    bool bVersionAppliesToManager = true;

                    // Check for Advanced Networking feature and above OS Build
                    RegistryKey regKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Intel\\NETWORK_SERVICES\\DMIX");
                    if (regKey != null)
                    {
                        // Convert.ToInt32 turns a missing value (null) into 0, which is below the
                        // minimum, so a key without OSBuildNumber reports an unsupported OS.
                        int currentOSBuildNumber = Convert.ToInt32(regKey.GetValue("OSBuildNumber"));
                        const int MinBuildACUAndTrayCapableOS = 17682;
                        if (currentOSBuildNumber < MinBuildACUAndTrayCapableOS)
                        {
                            MessageBox.Show(OutputMessages.ACUNoOSSupport, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            regKey.Close();
                            return;
                        }

                        if (regKey.GetValue("PROSetVersion") != null)
                        {
                            bVersionAppliesToManager = typeof(Program).Assembly.GetName().Version.ToString().Equals(regKey.GetValue("PROSetVersion").ToString());
                        }
                        else
                        {
                            bVersionAppliesToManager = false;
                        }
                        regKey.Close();
                    }
                    else
                    {
                        bVersionAppliesToManager = false;
                    }

                    if (!bVersionAppliesToManager)
                    {
                        MessageBox.Show(OutputMessages.ACUIncompatibleVersion, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new PROSet());
                    // Reached only after Application.Run returns, which happens when the main form
                    // closes.
                    mutex.ReleaseMutex();
                }
                // Application already running, bring existing instance to focus
                else
                {
                    // Another instance holds the mutex, so its window is brought to the front. If
                    // it is minimized, it is also shown again. This process is skipped, as it has
                    // no window yet.
                    processWindow = Array.Find(Process.GetProcessesByName("PROSetACU"), process => process.Id != Process.GetCurrentProcess().Id)?.MainWindowHandle ?? IntPtr.Zero;
                    // If no other PROSetACU process is found, the handle is IntPtr.Zero and these
                    // calls change no window.
                    SetForegroundWindow(processWindow);

                    if (IsIconic(processWindow))
                        ShowWindow(processWindow, Constants.SW_RESTORE_PROSet);
                }
            }
        }
    }
}
