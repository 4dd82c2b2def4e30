namespace Intel.Network
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// TextBox whose native window is the SysIPAddress32 control. Only digits, control keys and the
    /// dots between octets are typed, and octets are clamped as text changes.
    /// </summary>
    public class IPTextBox : TextBox
    {
        private const int MaxIpSegmentValue = 255;
        private const int FirstIpSegmentMaxValue = 223;
        private const int FirstIpSegmentMinValue = 1;
        private string m_TextCache;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Swapping the window class makes the native IP address control replace the plain
                // edit box.
                cp.ClassName = "SysIPAddress32";
                return cp;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            // Exit now if the text hasn't change; this can happen due to the
            // way the control implements ImeMode.
            if (this.Text.Equals(m_TextCache))
            {
                return;
            }

            int value;
            // Split always returns at least one element, so octets[0] exists even for empty text.
            string[] octets = this.Text.Split('.');
            if (Int32.TryParse(octets[0], out value))
            {
                if (value > IPTextBox.FirstIpSegmentMaxValue)
                {
                    octets[0] = IPTextBox.FirstIpSegmentMaxValue.ToString();
                    m_TextCache = String.Join(".", octets);
                    this.Text = m_TextCache;
                }
                if (value < IPTextBox.FirstIpSegmentMinValue)
                {
                    octets[0] = IPTextBox.FirstIpSegmentMinValue.ToString();
                    m_TextCache = String.Join(".", octets);
                    this.Text = m_TextCache;
                }
            }
            // Octets two to four are only capped at 255. Empty or non-numeric parts are left
            // unchanged.
            if (octets.Length > 1 && Int32.TryParse(octets[1], out value) && value > IPTextBox.MaxIpSegmentValue)
            {
                octets[1] = IPTextBox.MaxIpSegmentValue.ToString();
                m_TextCache = String.Join(".", octets);
                this.Text = m_TextCache;
            }
            if (octets.Length > 2 && Int32.TryParse(octets[2], out value) && value > IPTextBox.MaxIpSegmentValue)
            {
                octets[2] = IPTextBox.MaxIpSegmentValue.ToString();
                m_TextCache = String.Join(".", octets);
                this.Text = m_TextCache;
            }
            if (octets.Length > 3 && Int32.TryParse(octets[3], out value) && value > IPTextBox.MaxIpSegmentValue)
            {
                octets[3] = IPTextBox.MaxIpSegmentValue.ToString();
                m_TextCache = String.Join(".", octets);
                this.Text = m_TextCache;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            // Only accept digits, control keys and the dots between octets, which the native
            // control draws itself but a plain text box (as under Mono) needs typed
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Left and Right count as input keys so they move the caret instead of the focus.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            if (keyData == Keys.Left || keyData == Keys.Right)
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }
    }
}
