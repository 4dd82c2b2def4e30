using Components;
using L10N;
using Microsoft.Win32;
using SSI_Managed;
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace IAStorIcon
{
    /// <summary>
    /// Class responsible for main method, startup and cleanup
    /// </summary>

    internal class Program
    {
        private static StorageIcon storageIcon;

        /// <summary>
        /// The count includes the calling process, so at most 1 means no other instance with this
        /// name in that session.
        /// </summary>
        public static bool CanOpenIconForThisSession(string name, int sessionId)
        {
            return Process.GetProcessesByName(name).Count(currentProcess => currentProcess.SessionId == sessionId) <= 1;
        }
        /// <summary>
        /// Main method which starts application. Handling application settings
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // A second instance in the same session exits at once. Other sessions are unaffected.
            if (!CanOpenIconForThisSession(Process.GetCurrentProcess().ProcessName, Process.GetCurrentProcess().SessionId))
                return;

                // Runs before anything else because, when not elevated, it relaunches and ends
                // this process.
                SelfStartup();

                // Falls back to en-US when AppCulture is absent from the configuration.
                var cultureToApply = ConfigurationManager.AppSettings["AppCulture"] ?? "en-US";
                CultureSupport.SwitchToCulture(cultureToApply);

                storageIcon = new StorageIcon();
                storageIcon.CheckVolumeStatus();

                SystemEvents.SessionEnding += SystemEvents_SessionEnding;
                Application.ApplicationExit += Application_ApplicationExit;

                // The form may already be disposed by the status check, in which case the message
                // loop is not started.
                if(!storageIcon.IconForm.IsDisposed)
                {
                    Application.Run(storageIcon.IconForm);
                }
        }

        /// <summary>
        ///     Method that registers icons' executable in the task scheduler to run at login
        /// </summary>
        /// <param name="iconLocationPath">Path to the location of the executable</param>
        private static void AddToStartup(string iconLocationPath)
        {
            // check if the icon is already registered.
            using var process = Process.Start(new ProcessStartInfo {
                FileName = PathProvider.GetSchedulerTaskPath(),
                Arguments = @"/QUERY /FO LIST /TN IaStorIcon /V",
                WindowStyle = ProcessWindowStyle.Hidden,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
                UseShellExecute = false
            });

            if(process != null)
            {
                // Output is read fully before waiting, so a filled output pipe cannot stall the
                // query process. A match on the executable path means the task is already current.
                string query = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if(query.Contains(iconLocationPath))
                {
                    return;
                }

                // if we are here, the icon is registered but with the wrong path, let's delete it
                if(query.Contains("IAStorIcon"))
                {
                    using var process2 = Process.Start(new ProcessStartInfo {
                        FileName = PathProvider.GetSchedulerTaskPath(),
                        Arguments = @"/DELETE /TN IAStorIcon /F",
                        WindowStyle = ProcessWindowStyle.Hidden,
                        CreateNoWindow = true,
                        RedirectStandardOutput = false,
                        RedirectStandardError = false,
                        UseShellExecute = false
                    });
                    process2?.WaitForExit();
                }
            }

            // create a task xml definition
            string xml = $@"<?xml version=""1.0"" encoding=""UTF-16""?>
<Task version=""1.2"" xmlns=""http://schemas.microsoft.com/windows/2004/02/mit/task"">
  <RegistrationInfo>
    <Author>Intel Corporation</Author>
    <URI>\IAStorIcon</URI>
  </RegistrationInfo>
  <Triggers>
    <LogonTrigger>
      <Enabled>true</Enabled>
    </LogonTrigger>
  </Triggers>
  <Principals>
    <Principal id=""Author"">
      <GroupId>S-1-5-32-544</GroupId>
      <RunLevel>HighestAvailable</RunLevel>
    </Principal>
  </Principals>
  <Settings>
    <MultipleInstancesPolicy>Parallel</MultipleInstancesPolicy>
    <DisallowStartIfOnBatteries>false</DisallowStartIfOnBatteries>
    <StopIfGoingOnBatteries>false</StopIfGoingOnBatteries>
    <AllowHardTerminate>true</AllowHardTerminate>
    <StartWhenAvailable>false</StartWhenAvailable>
    <RunOnlyIfNetworkAvailable>false</RunOnlyIfNetworkAvailable>
    <IdleSettings>
      <StopOnIdleEnd>false</StopOnIdleEnd>
      <RestartOnIdle>false</RestartOnIdle>
    </IdleSettings>
    <AllowStartOnDemand>true</AllowStartOnDemand>
    <Enabled>true</Enabled>
    <Hidden>false</Hidden>
    <RunOnlyIfIdle>false</RunOnlyIfIdle>
    <WakeToRun>false</WakeToRun>
    <ExecutionTimeLimit>PT0S</ExecutionTimeLimit>
    <Priority>4</Priority>
    <RestartOnFailure>
      <Interval>PT1M</Interval>
      <Count>10</Count>
    </RestartOnFailure>
  </Settings>
  <Actions Context=""Author"">
    <Exec>
      <Command>{iconLocationPath}</Command>
    </Exec>
  </Actions>
</Task>";

            // The task runs at logon for the built-in Administrators group at the highest
            // available level. It has no time limit and restarts up to 10 times, 1 minute apart.
            // The temporary definition file is deleted in finally whether or not creation
            // succeeded.
            string filePath = Path.Combine(PathProvider.GetUserApplicationDataDirectory(), "IAStorIcon.xml");

            using(var outfile = new StreamWriter(filePath, false, System.Text.Encoding.Unicode))
            {
                outfile.Write(xml);
                // Closed before the scheduler reads it, so the file is complete. The later Dispose
                // from using is then harmless.
                outfile.Close();
                try
                {
                    // (re)register the task
                    try
                    {
                        // /F replaces an existing task with the same name.
                        using(var process2 = Process.Start(new ProcessStartInfo {
                            FileName = PathProvider.GetSchedulerTaskPath(),
                            Arguments = $@"/CREATE /TN ""IAStorIcon"" /XML ""{filePath}"" /F",
                            WindowStyle = ProcessWindowStyle.Hidden,
                            CreateNoWindow = true,
                            RedirectStandardOutput = false,
                            RedirectStandardError = false,
                            UseShellExecute = false
                        }))
                        {
                            process2?.WaitForExit();
                        }
                    }
                    catch(Exception)
                    {
                        //best effort, failures are expected on some systems
                    }
                }
                finally
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch(Exception)
                    {
                        //best effort, failures are expected on some systems
                    }
                }
            }
        }

        /// <summary>
        ///     Method called after closing applicaiton
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event parameter</param>
        private static void Application_ApplicationExit(object sender, EventArgs e)
        {
            Cleanup();
        }

        /// <summary>
        ///     Method responsible for cleannup all used resources
        /// </summary>
        private static void Cleanup()
        {
            // Either event can trigger cleanup. Unsubscribing both first keeps the other from
            // running it again.
            SystemEvents.SessionEnding -= SystemEvents_SessionEnding;
            Application.ApplicationExit -= Application_ApplicationExit;
            storageIcon?.Dispose();
        }

        /// <summary>
        ///     Detect if running with administrative privileges. If not,
        ///     relaunch elevated with admin privileges.
        ///     The relaunched application is also registered in the task scheda
        /// </summary>
        private static void SelfStartup()
        {
            // Under UWP the task points at this fixed per-user path instead of the running module.
            // The startup query compares against the same string.
            string executablePath = WindowsHelpers.IsRunningAsUwp()
                ? @"%localappdata%\Microsoft\WindowsApps\IAStorIcon.exe"
                : Process.GetCurrentProcess().MainModule!.FileName;

            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            // In the non-administrator branch every path ends in Environment.Exit, so Main
            // continues only when elevated. Only an elevated process registers the task.
            if(!principal.IsInRole(WindowsBuiltInRole.Administrator))
            {
                string[] args = Environment.GetCommandLineArgs();
                if(args.Length > 1)
                {
                    // The relaunch passes /elevate. Seeing it while still not an administrator
                    // exits with 5 instead of prompting again in a loop.
                    if(args[1] == ElevateParameterName)
                    {
                        //we already tried to re-elevate
                        //so we have lost icon to restore
                        Environment.Exit(5);
                    }
                }


                try
                {
                    // The runas verb needs UseShellExecute to request elevation. The new process
                    // is not waited for, and this one exits right after.
                    using(var process = Process.Start(new ProcessStartInfo {
                        UseShellExecute = true,
                        WorkingDirectory = Environment.CurrentDirectory,
                        FileName = executablePath,
                        Verb = @"runas",
                        Arguments = ElevateParameterName
                    }))
                    {
                    }

                    //UAC dialog and the user confirmed to restart as an elevated app
                    Environment.Exit(Environment.ExitCode);
                }
                catch(System.ComponentModel.Win32Exception exception)
                {
                    // A declined UAC prompt raises Win32Exception, so the process exits with its
                    // native error code. Other failures exit with 5.
                    Environment.Exit(exception.NativeErrorCode);
                }
                catch
                {
                    //UAC dialog and the user refused to restart as an elevated app
                    Environment.Exit(5);
                }
            }
            else
                AddToStartup(executablePath);
        }

        /// <summary>
        ///     Method called when session ends
        /// </summary>
        /// <param name="sender">Sender of event</param>
        /// <param name="e">Event parameter</param>
        private static void SystemEvents_SessionEnding(object sender, SessionEndingEventArgs e)
        {
            Cleanup();
        }

        private const string ElevateParameterName = @"/elevate";
    }
}
