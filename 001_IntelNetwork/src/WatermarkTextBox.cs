/*
 * Shows grey hint text in an empty text box using the native edit control's cue banner message;
 * setting WatermarkText stores the string and sends it at once.
 */
using Intel.PROSet.CommonInterface;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Intel.Network
{
    public class WatermarkTextBox : TextBox
    {
        private const UInt32 ECM_FIRST = 0x1500;
        private const UInt32 EM_SETCUEBANNER = (ECM_FIRST + 1);
        private string watermarkText;
        public string WatermarkText
        {
            get { return watermarkText; }
            set
            {
                watermarkText = value;
                SetWatermark(watermarkText);
            }
        }

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern IntPtr SendMessage(IntPtr hWnd, UInt32 Msg, UInt32 wParam, [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        private void SetWatermark(string watermarkText)
        {
            // Reading Handle creates the window if needed; a wParam of 0 hides the hint while the
            // box has focus.
            SendMessage(this.Handle, EM_SETCUEBANNER, 0, watermarkText);
        }
    }
}
