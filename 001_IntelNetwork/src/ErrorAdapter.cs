using System.Drawing;
using System.Windows.Forms;

namespace Intel.Network
{
    /// <summary>
    /// The panel shown in place of an adapter's or team's panels when it can't be managed: a
    /// title for its state (disabled, not supported, recovery or safe mode, hardware missing) and
    /// a message that says why.
    /// </summary>
    public class ErrorAdapter : UserControl
    {
        public Label ErrorAdapterLabel;

        public Label ErrorAdapterLabelText;

        public ErrorAdapter()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            ErrorAdapterLabel = new Label();
            ErrorAdapterLabelText = new Label();
            SuspendLayout();
            ErrorAdapterLabel.AutoSize = true;
            ErrorAdapterLabel.Font = new Font("Intel Clear", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ErrorAdapterLabel.Location = new Point(8, 8);
            ErrorAdapterLabel.Name = "ErrorAdapterLabel";
            ErrorAdapterLabelText.Font = new Font("Intel Clear", 10F, FontStyle.Regular, GraphicsUnit.Point, 0);
            ErrorAdapterLabelText.Location = new Point(8, 40);
            ErrorAdapterLabelText.Size = new Size(380, 52);
            ErrorAdapterLabelText.Name = "ErrorAdapterLabelText";
            BackColor = Color.WhiteSmoke;
            Controls.Add(ErrorAdapterLabel);
            Controls.Add(ErrorAdapterLabelText);
            Name = "ErrorAdapter";
            Size = new Size(399, 100);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
