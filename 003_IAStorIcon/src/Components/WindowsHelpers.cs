using System;
using System.Runtime.InteropServices;

namespace Components
{
    public static class WindowsHelpers
    {
        private const int AppModelErrorNoPackage = 15700;

        /// <summary>
        /// True when this process runs as a packaged app. Where the system has no packages at
        /// all, it does not.
        /// </summary>
        public static bool IsRunningAsUwp()
        {
            try
            {
                int length = 0;
                return GetCurrentPackageFullName(ref length, null) != AppModelErrorNoPackage;
            }
            catch(Exception e) when(e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return false;
            }
        }

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        private static extern int GetCurrentPackageFullName(ref int packageFullNameLength, System.Text.StringBuilder packageFullName);
    }
}
