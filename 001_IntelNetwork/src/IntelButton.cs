using System.Windows.Forms;

namespace Release_Manager
{
    /// <summary>
    /// The program's flat button; the designers give it its colours, and it shows the hand cursor
    /// that the plain buttons set on MouseEnter.
    /// </summary>
    public class IntelButton : Button
    {
        public IntelButton()
        {
            Cursor = Cursors.Hand;
        }
    }
}
