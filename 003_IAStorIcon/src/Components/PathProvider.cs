using System;
using System.IO;

namespace Components
{
    public static class PathProvider
    {
        /// <summary>
        /// The full path of the task scheduler's command.
        /// </summary>
        public static string GetSchedulerTaskPath() =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), "schtasks.exe");

        /// <summary>
        /// The user's own folder of this program, created when missing.
        /// </summary>
        public static string GetUserApplicationDataDirectory() =>
            Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "IAStorIcon")).FullName;
    }
}
