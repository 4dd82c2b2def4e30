/*
 * Edits a team's connection monitoring through a combo box, a numeric interval, a list of targets
 * and a button. Every change is written to the owning TeamSettings through
 * UpdateModifiedSettingList, against the team setting whose RegistryKeyword matches.
 * SetTeamSettings must be called before any handler fires, since each handler reads
 * m_TeamSettings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;

namespace Intel.Network
{
    /// <summary>
    /// The editor of a team's connection monitoring: on or off, the interval, and the target IP
    /// addresses, which the Modify Target IPs dialog edits. Changes go to the team settings' list
    /// of changes, as the probe editor's do.
    /// </summary>
    public class TeamSettingConnectionMonitoring : UserControl
    {
        public ComboBox CMCombobox;

        public NumericUpDown CMNumericUpDown;

        /// <summary>
        /// Enabled and disabled together with the interval and the button.
        /// </summary>
        public ListBox CMListbox;

        public Button CMModifyTargetIPsButton;

        private TeamSettings m_TeamSettings;

        public TeamSettingConnectionMonitoring()
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(CMCurrentValueLabel, OutputMessages.ACUCurrentValueLabel);
            PROSet.ModifyControlLabel(CMTargetsLabel, OutputMessages.ACUTargetIPTitle);
            PROSet.SetControlText(CMModifyTargetIPsButton, OutputMessages.ACUModifyTargetIPFormTitle);
        }

        public void SetTeamSettings(TeamSettings teamSettings)
        {
            m_TeamSettings = teamSettings;
        }

        /// <summary>
        /// Returns the first team setting whose RegistryKeyword equals keyword, or null if none
        /// does.
        /// </summary>
        private CimInstance Setting(string keyword) =>
            Array.Find(m_TeamSettings.m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals(keyword));

        /// <summary>
        /// Records the choice, then lets the interval and the targets follow it: they are locked
        /// while connection monitoring is off.
        /// </summary>
        private void CMCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is null when the selection is cleared; nothing is recorded then.
            if (CMCombobox.SelectedItem == null)
            {
                return;
            }
            CimInstance enabled = Setting("ConnMonEnabled");
            // DescriptionMap and PossibleValues are read as parallel arrays. If the selected text
            // is DescriptionMap[1], the value stored is PossibleValues[1].
            int index = Array.IndexOf((string[])enabled.CimInstanceProperties["DescriptionMap"].Value, CMCombobox.SelectedItem.ToString());
            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", ((long[])enabled.CimInstanceProperties["PossibleValues"].Value)[index], enabled);
            // All three controls are enabled first and ConnectionMonitoringDependency runs
            // afterwards, so it decides their final state.
            PROSet.SetControlEnabled(CMNumericUpDown, true);
            PROSet.SetControlEnabled(CMListbox, true);
            PROSet.SetControlEnabled(CMModifyTargetIPsButton, true);
            m_TeamSettings.ConnectionMonitoringDependency();
        }

        private void CMNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The decimal is cast to long, so any fraction is dropped.
            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", (long)CMNumericUpDown.Value, Setting("ConnMonInterval"));
        }

        /// <summary>
        /// Opens Modify Target IPs with the monitored addresses checked and the others unchecked.
        /// </summary>
        private void CMModifyTargetIPsButton_Click(object sender, EventArgs e)
        {
            using (ModifyTargetIPs dialog = new ModifyTargetIPs(this))
            {
                dialog.SetTeamSettings(m_TeamSettings);
                // ConnMonClients adds checked items and ConnMonClientsDisabled adds unchecked
                // ones.
                foreach (var (keyword, monitored) in new[] { ("ConnMonClients", true), ("ConnMonClientsDisabled", false) })
                {
                    // A missing setting or a null value gives an empty array, so that keyword adds
                    // no items.
                    foreach (string address in (string[])Setting(keyword)?.CimInstanceProperties["RegistryValue"].Value ?? new string[0])
                    {
                        // The address goes in the second column; the first and third columns are
                        // empty.
                        PROSet.CheckListViewAddItems(dialog.TargetIPAddressCheckListView, new ListViewItem(new[] { "", address, "" }) { Checked = monitored });
                    }
                }
                // Shown modally; the using block disposes the dialog after it closes.
                dialog.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            CMCurrentValueLabel = new Label();
            CMCombobox = new ComboBox();
            CMNumericUpDown = new NumericUpDown();
            CMTargetsLabel = new Label();
            CMListbox = new ListBox();
            CMModifyTargetIPsButton = new Button();
            ((System.ComponentModel.ISupportInitialize)CMNumericUpDown).BeginInit();
            SuspendLayout();
            CMCurrentValueLabel.AutoSize = true;
            CMCurrentValueLabel.Font = new Font("Intel Clear", 9.75F);
            CMCurrentValueLabel.Location = new Point(3, 6);
            CMCurrentValueLabel.Name = "CMCurrentValueLabel";
            CMCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            CMCombobox.Font = new Font("Intel Clear", 9F);
            CMCombobox.Location = new Point(7, 30);
            CMCombobox.Name = "CMCombobox";
            CMCombobox.Size = new Size(145, 27);
            CMCombobox.SelectedIndexChanged += CMCombobox_SelectedIndexChanged;
            CMNumericUpDown.Font = new Font("Intel Clear", 9.75F);
            CMNumericUpDown.Location = new Point(7, 66);
            CMNumericUpDown.Name = "CMNumericUpDown";
            CMNumericUpDown.Size = new Size(145, 24);
            CMNumericUpDown.ValueChanged += CMNumericUpDown_ValueChanged;
            CMTargetsLabel.AutoSize = true;
            CMTargetsLabel.Font = new Font("Intel Clear", 9.75F);
            CMTargetsLabel.Location = new Point(3, 100);
            CMTargetsLabel.Name = "CMTargetsLabel";
            CMListbox.Font = new Font("Intel Clear", 8.25F);
            CMListbox.IntegralHeight = false;
            CMListbox.Location = new Point(7, 124);
            CMListbox.Name = "CMListbox";
            CMListbox.Size = new Size(145, 120);
            CMModifyTargetIPsButton.Font = new Font("Intel Clear", 9.75F);
            CMModifyTargetIPsButton.Location = new Point(7, 254);
            CMModifyTargetIPsButton.Name = "CMModifyTargetIPsButton";
            CMModifyTargetIPsButton.Size = new Size(145, 31);
            CMModifyTargetIPsButton.UseVisualStyleBackColor = true;
            CMModifyTargetIPsButton.Click += CMModifyTargetIPsButton_Click;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(CMCurrentValueLabel);
            Controls.Add(CMCombobox);
            Controls.Add(CMNumericUpDown);
            Controls.Add(CMTargetsLabel);
            Controls.Add(CMListbox);
            Controls.Add(CMModifyTargetIPsButton);
            Name = "TeamSettingConnectionMonitoring";
            Size = new Size(152, 301);
            ((System.ComponentModel.ISupportInitialize)CMNumericUpDown).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private Label CMCurrentValueLabel;
        private Label CMTargetsLabel;
    }
}
