/*
 * A user control that edits two team settings: a probe packet type chosen in a combobox and a
 * probe retry count chosen in a spinner. SetTeamSettings must be called before any handler fires,
 * since every handler reads m_TeamSettings. Each change is turned into a registry value by
 * matching display text against a CIM instance's parallel DescriptionMap and PossibleValues
 * arrays. The result is recorded through UpdateModifiedSettingList. The Use Default button writes
 * defaults into both controls, so their change handlers do the recording.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;

namespace Intel.Network
{
    public partial class TeamSettingProbe : UserControl
    {
        // The current setting data objects - Possible Values and values
        TeamSettings m_TeamSettings;

        // Save the value when change is detected
        public string m_strProbePacketTypeInitialValue;
        /// <summary>
        /// The last combobox text handled; while it is null, the loop below records nothing.
        /// </summary>
        string m_strValueSelected;
        /// <summary>
        /// The last spinner value as text, used to ignore repeated events for the same value.
        /// </summary>
        string m_strNumericValueSelected;

        public TeamSettingProbe()
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(ProbesSettingsCurrentValueLabel, OutputMessages.ACUCurrentValueLabel);
            PROSet.SetControlText(ProbesOptionsGroupBox, OutputMessages.ACUProbeOptionsGroupBoxText);
            PROSet.ModifyControlLabel(ProbesNumberToSendLabel, OutputMessages.ACUProbeOptionsDescLabel);
            PROSet.ModifyControlLabel(ProbesDefaultValueLabel, OutputMessages.ACUDefaultValueLabel);
            PROSet.SetControlText(ProbesUseDefaultButton, OutputMessages.ACUUseDefaultText);

            // Shrinks the group box font in 0.75 pt steps from its current size until the caption
            // measures under 130 px, for example 9.75 to 9.0 to 8.25.
            Font font = new Font("Intel Clear", 9.75f);
            Size stringSize = TextRenderer.MeasureText(ProbesOptionsGroupBox.Text, font);
            int resizeNumber = 130;
            while (stringSize.Width >= resizeNumber)
            {
                float fontSize = ProbesOptionsGroupBox.Font.Size - 0.75f;
                font = new Font("Intel Clear", fontSize);
                PROSet.SetControlFont(ProbesOptionsGroupBox, font);
                stringSize = TextRenderer.MeasureText(ProbesOptionsGroupBox.Text, font);
            }
        }

        public void SetTeamSettings(TeamSettings teamSettings)
        {
            this.m_TeamSettings = teamSettings;
        }

        /// <summary>
        /// Handle changes to selected item in probes combobox. 
        /// </summary>
		private void ProbesCombobox_SelectedIndexChanged(Object sender, EventArgs e)
		{
            string newValue = ProbesCombobox.SelectedItem.ToString();			

			// Re-raised events with unchanged text return here, so nothing is recorded twice.
			if (m_strValueSelected == newValue)
				return;
            string previousValue = m_strValueSelected;
            PROSet.SetControlEnabled(ProbesOptionsGroupBox, true);

            CimInstance probeMode = Array.Find(m_TeamSettings.m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ProbePacketType"));
            if (m_strProbePacketTypeInitialValue == null)
            {
                m_strProbePacketTypeInitialValue = probeMode.CimInstanceProperties["RegistryValue"].Value.ToString();
            }
            
            // In both CIM instances, index j of DescriptionMap names the registry value at index j
            // of PossibleValues.
            CimInstance command = m_TeamSettings.m_SelectedTeamSetting;
            string[] totalCommands = (string[])command.CimInstanceProperties["DescriptionMap"].Value;
            long[] totalIntCommands = (long[])command.CimInstanceProperties["PossibleValues"].Value;
            long[] intCommands = (long[])probeMode.CimInstanceProperties["PossibleValues"].Value;
            string[] totalProbeCommands = (string[])probeMode.CimInstanceProperties["DescriptionMap"].Value;
            
            // Three cases, each ending the loop. If the new text is a team-setting entry, that
            // entry's value is recorded and the probe type is reset to its initial value. If the
            // previous text was such an entry, the team setting's value 1 is recorded, followed by
            // the probe type that matches the new text. If neither holds by the last index, only
            // the probe type is switched. Example: with entries {"A","B"}, moving from "B" to "X"
            // hits the second case at j=1.
            for (int j = 0; j < totalCommands.Length; j++)
            {
                if (previousValue != null && newValue.Equals(totalCommands[j]) && !previousValue.Equals(totalCommands[j]))
                {
                    m_TeamSettings.UpdateModifiedSettingList("RegistryValue", totalIntCommands[j], command);
                    m_TeamSettings.UpdateModifiedSettingList("RegistryValue", Convert.ToInt64(m_strProbePacketTypeInitialValue), probeMode);
                    break;
                }
                else if (previousValue != null && previousValue.Equals(totalCommands[j]) && !newValue.Equals(totalCommands[j]))
                {
                    // There is no break, so every entry whose value is 1 is recorded.
                    for (int y = 0; y < totalIntCommands.Length; y++)
                    {
                        if (totalIntCommands[y].Equals(1))
                        {
                            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", totalIntCommands[y], command);
                        }
                    }
                    
                    for (int k = 0; k < intCommands.Length; k++)
                    {
                        if (totalProbeCommands[k].Equals(newValue))
                        {
                            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", intCommands[k], probeMode);
                            break;
                        }
                    }
                    break;
                }
                else if (previousValue != null && j == totalCommands.Length - 1)
                {
                    // No team-setting entry matched either text, so one probe packet type was
                    // chosen over another.
                    for (int i = 0; i < intCommands.Length; i++)
                    {
                        if (totalProbeCommands[i].Equals(newValue))
                        {
                            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", intCommands[i], probeMode);
                            break;
                        }
                    }
                    break;

                } // Not found
            } // for end

            // Stored only after recording, so the branches above compare against the earlier
            // selection.
            m_strValueSelected = newValue;

            // Runs after every handled change, including the first selection that records nothing.
            m_TeamSettings.ProbeSettingDependency();
        }

        private void ProbesNumericUpDown_ValueChanged(Object sender, EventArgs e)
        {
            // Get the MaxNumProbeRetry setting
            if (m_strNumericValueSelected != null)
            {
                if (m_strNumericValueSelected.Equals(ProbesNumericUpDown.Value.ToString()))
                    return;
            }

            m_strNumericValueSelected = ProbesNumericUpDown.Value.ToString();

            CimInstance numberSent = Array.Find(m_TeamSettings.m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("MaxNumProbeRetry"));

            // The decimal spinner value is cast to long to match the registry value type.
            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", (long)ProbesNumericUpDown.Value, numberSent);
        }

        private void ProbesNumericUpDown_KeyUp(Object sender, KeyEventArgs e)
		{
            // Only updates the remembered text on key release; it records no change itself.
            if (ProbesNumericUpDown.Value.ToString().Equals(m_strNumericValueSelected))
                return;

            m_strNumericValueSelected = ProbesNumericUpDown.Value.ToString();
		}

		/// <summary>
		/// Reset to the default value. 
		/// </summary>
		private void ProbesUseDefaultButton_Click(Object sender, EventArgs e)
		{
            // A missing combobox default also skips the spinner default.
            if (m_TeamSettings.m_ProbeDefaultValue1 == null)
                return;
            // On a DropDownList combobox, setting Text selects the matching item, which raises
            // SelectedIndexChanged and records the change there.
            ProbesCombobox.Text = m_TeamSettings.m_ProbeDefaultValue1;

            if (m_TeamSettings.m_ProbeDefaultValue2 == null)
                return;
            // The value must lie within the spinner's Minimum and Maximum (0 to 100, left at the
            // defaults), or the assignment throws.
            ProbesNumericUpDown.Value = Convert.ToInt32(m_TeamSettings.m_ProbeDefaultValue2);
        }

        private void ProbesUseDefaultButton_MouseEnter(object sender, EventArgs e)
        {
            // Shows a hand cursor while over the button; MouseLeave restores it.
            this.Cursor = Cursors.Hand;
        }

        private void ProbesUseDefaultButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
	}
}
