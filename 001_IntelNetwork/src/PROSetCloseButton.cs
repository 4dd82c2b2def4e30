/*
 * Greys out or restores an item in a form's window menu through user32. When called from another
 * thread, it first moves the call onto the form's thread.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Intel.Network
{
    // Class to handle disabling the X on ACU form
    class PROSetCloseButton
    {
        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr MenuHandle, bool MenuReEnable);
        [DllImport("user32.dll")]
        private static extern int EnableMenuItem(IntPtr Menu, int EnableItem, int Enable);

        public delegate void EnableMenuDelegate(Form PROSetForm, Boolean CloseEnabled);
        
        public static void Enabled(Form PROSetForm, Boolean CloseEnabled)
        {
            if (PROSetForm.InvokeRequired)
            {
                // Invoke runs the same method on the form's thread and waits for it to finish.
                PROSetForm.Invoke(new EnableMenuDelegate(Enabled), new object[] { PROSetForm, CloseEnabled });
            }
            else
            {
                // CloseEnabled is passed as GetSystemMenu's revert flag: true restores the default
                // window menu, while false fetches the current menu and greys the item.
                EnableMenuItem(GetSystemMenu(PROSetForm.Handle, CloseEnabled), 0xF060, 1);
            }
            
        }
    }
}
