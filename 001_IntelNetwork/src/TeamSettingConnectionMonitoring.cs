using System.Drawing;
using System.Windows.Forms;

namespace Intel.Network
{
    /// <summary>
    /// The editor of a team's connection monitoring: on or off, the interval, and the target IP
    /// addresses.
    /// </summary>
    public class TeamSettingConnectionMonitoring : UserControl
    {
        public ComboBox CMCombobox;

        public NumericUpDown CMNumericUpDown;

        public ListBox CMListbox;

        public Button CMModifyTargetIPsButton;

        private TeamSettings m_TeamSettings;

        public TeamSettingConnectionMonitoring()
        {
            InitializeComponent();
        }

        public void SetTeamSettings(TeamSettings teamSettings)
        {
            m_TeamSettings = teamSettings;
        }

        private void InitializeComponent()
        {
            CMCombobox = new ComboBox();
            CMNumericUpDown = new NumericUpDown();
            CMListbox = new ListBox();
            CMModifyTargetIPsButton = new Button();
            SuspendLayout();
            CMCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            CMCombobox.Location = new Point(4, 8);
            CMCombobox.Size = new Size(140, 24);
            CMNumericUpDown.Location = new Point(4, 44);
            CMNumericUpDown.Size = new Size(140, 24);
            CMListbox.Location = new Point(4, 80);
            CMListbox.Size = new Size(140, 170);
            CMModifyTargetIPsButton.Location = new Point(4, 260);
            CMModifyTargetIPsButton.Size = new Size(140, 30);
            Controls.Add(CMCombobox);
            Controls.Add(CMNumericUpDown);
            Controls.Add(CMListbox);
            Controls.Add(CMModifyTargetIPsButton);
            Name = "TeamSettingConnectionMonitoring";
            Size = new Size(152, 301);
            ResumeLayout(false);
        }
    }
}
