using System.Drawing;
using System.Windows.Forms;

namespace Release_Manager
{
    /// <summary>
    /// The program's flat button; the designers give it its colours, and it shows the hand cursor
    /// that the plain buttons set on MouseEnter. It paints its text on one centred line, so that Mono
    /// shows it even where the font's line is taller than the button's text area.
    /// </summary>
    public class IntelButton : Button
    {
        public IntelButton()
        {
            Cursor = Cursors.Hand;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine | TextFormatFlags.NoClipping);
        }
    }
}
