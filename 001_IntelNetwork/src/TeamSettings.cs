/*
 * Lists a team's settings, read as CIM instances, and edits them in place. GetTeamSettings fills
 * the sorted list box with display names, leaving out five keywords that are edited inside the
 * probe and connection-monitoring subpanels. Selecting a row goes through
 * UpdateSettingControlsForSelectedTeam, which picks an editor first by registry keyword and then
 * by CIM class name. Each edit goes to UpdateModifiedSettingList, which keeps original/modified
 * pairs and refreshes TeamInfo's apply/discard state. ApplyTeamSettings validates and writes those
 * pairs, reloads, and puts back any unapplied edits; DiscardTeamSettingChanges reloads and drops
 * them. SetPROSet must come before loading or editing, because these reach the query object
 * through m_PROSet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;


namespace Intel.Network
{
    public partial class TeamSettings : UserControl
    {
        /// <summary>
        /// Owning window, set only by SetPROSet and null until then; supplies the query object, the
        /// selected miniport, TeamInfo and the Apply/Discard buttons.
        /// </summary>
        private PROSet m_PROSet;

        /// <summary>
        /// Every instance from the last query, including the five keywords hidden from the list
        /// box. Rows are found by DisplayName (list selection) or by RegistryKeyword (subpanels).
        /// ReGetTeamSettings sets this to null before querying, so it stays null when that reload
        /// fails.
        /// </summary>
        public CimInstance[] m_TeamSettings;

        /// <summary>
        /// The instance whose DisplayName matches the list selection. Edits are written straight
        /// into this instance, so after a change it holds the edited value and the snapshot in
        /// m_ModifiedSettingList holds the stored one.
        /// </summary>
        public CimInstance m_SelectedTeamSetting;
        /// <summary>
        /// Parallel to m_SelectedSettingPossibleValueArray: entry i is the label for possible value
        /// i. Both are filled only for enum settings in RegularSettings and are read by
        /// StringedDefaultValue and the combo box handler.
        /// </summary>
        private string[] m_SelectedSettingDescriptionMap;
        private Int64[] m_SelectedSettingPossibleValueArray;
        /// <summary>
        /// CIM class name of the selected setting; it chooses the editor, the default-value
        /// conversion and the comparison rule in UpdateModifiedSettingList.
        /// </summary>
        public string m_SettingClassName;
        /// <summary>
        /// Text form of the selected setting's default, or null when it has none or its class is
        /// not handled; the Use Default button does nothing while this is null.
        /// </summary>
        private string m_DefaultValue;
        /// <summary>
        /// Probe default labels: the first holds the description of the ProbeEnabled default, which
        /// the ProbePacketType default can overwrite; the second holds the retry-count default as
        /// text.
        /// </summary>
        public string m_ProbeDefaultValue1;
        public string m_ProbeDefaultValue2;
        /// <summary>
        /// Last value the editor handlers saw, as text. A change event that reports this same value
        /// again is ignored. The combo box, numeric and text box handlers all share this one field.
        /// </summary>
        private string m_strValueSelected;
        /// <summary>
        /// Pending edits. UpdateModifiedSettingList looks an entry up by DisplayName before adding
        /// one, so each setting has at most one entry.
        /// </summary>
        public List<ModifiedSettingClass> m_ModifiedSettingList = new List<ModifiedSettingClass>();
        /// <summary>
        /// True while controls are refilled from stored values. The change events raised by that
        /// refill then return early in UpdateModifiedSettingList instead of being recorded as user
        /// edits.
        /// </summary>
        private bool m_bNoModify;
        int fullheight;
        /// <summary>
        /// Cleared at the start of each apply and set when any setting written during that apply
        /// reports that a reboot is needed.
        /// </summary>
        public bool m_bTeamSettingsRebootRequired;
        /// <summary>
        /// Keyword of the current selection, passed to the help panel when the help icon is
        /// clicked; null before the first selection.
        /// </summary>
        string m_strSelectedRegistryKeyword;

        /// <summary>
        /// Builds the designer controls, links both subpanels back to this control, localizes the
        /// labels, and then shrinks the Use Default button's font until the localized text fits.
        /// </summary>
        public TeamSettings()
        {
            InitializeComponent();

            // The designer size until the first collapse, which records the laid-out height that
            // expanding restores.
            fullheight = this.Height;

            // Both subpanels get a reference to this control, since their controls belong to
            // settings that this class loads and records.
            teamSettingProbe.SetTeamSettings(this);
            teamSettingConnectionMonitoring.SetTeamSettings(this);

            PROSet.ModifyControlLabel(TeamSettingsLabel, OutputMessages.ACUTeamSettingsLabel);
            PROSet.ModifyControlLabel(SettingsCurrentValueLabel, OutputMessages.ACUCurrentValueLabel);
            PROSet.ModifyControlLabel(NormalSettingsDefaultValueLabel, OutputMessages.ACUDefaultValueLabel);

            PROSet.SetControlText(NormalSettingsUseDefaultButton, OutputMessages.ACUUseDefaultText);
            // The measuring font starts at the designer's 9.75 pt, the same size as the button's
            // font, so the measurement and the button stay in step on each pass.
            Font font = new System.Drawing.Font("Intel Clear", 9.75F);
            Size size = TextRenderer.MeasureText(NormalSettingsUseDefaultButton.Text, font);
            // Keeps at least 5 px of margin: with the button's 145 px width, text that measures
            // 150 px at 9.75 pt is retried at 9.0, then 8.25, and so on until it measures under
            // 140 px. Each pass disposes the old measuring font before making the next.
            while (size.Width + 5 >= NormalSettingsUseDefaultButton.Width)
            {
                float newsize = NormalSettingsUseDefaultButton.Font.Size - .75F;
                PROSet.SetControlFont(NormalSettingsUseDefaultButton, new System.Drawing.Font("Intel Clear", newsize));
                font.Dispose();
                font = new System.Drawing.Font("Intel Clear", newsize);
                size = TextRenderer.MeasureText(NormalSettingsUseDefaultButton.Text, font);
            }
            font.Dispose();
        }
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Queries the selected miniport's team settings and fills the list box. If anything
        /// throws, the whole team settings control is hidden and an error box is shown; CleanUp on
        /// the query object runs in every case.
        /// </summary>
        public void GetTeamSettings()
        {
            Intel.PROSet.CommonInterface.TraceObj trace = new Intel.PROSet.CommonInterface.TraceObj();
            // remove items List
            try
            {
                PROSet.ClearListbox(TeamSettingsListbox);
                
                // The two trailing arguments are passed as null; only the miniport selects what is
                // returned.
                m_TeamSettings = m_PROSet.m_IntelNetQueryObject.GetTeamSettings(m_PROSet.m_SelectedMiniport, null, null);
                //don't show probes or CM settings
                foreach (CimInstance row in m_TeamSettings)
                {
                    // These five keywords get no row because their values are edited through the
                    // ProbeEnabled and ConnMonEnabled rows. They stay in m_TeamSettings so the
                    // subpanels can find them by keyword. Because the list box is Sorted, rows
                    // appear alphabetically, which is why lookups use the display name and not the
                    // row index.
                    if (!row.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ProbePacketType")
                        && !row.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("MaxNumProbeRetry")
                        && !row.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonClientsDisabled")
                        && !row.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonClients")
                        && !row.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonInterval"))
                    {
                        PROSet.ListBoxAddItems(TeamSettingsListbox, row.CimInstanceProperties["DisplayName"].Value.ToString());
                    }
                }

                // The list was just cleared, so selecting the first row changes the index and
                // builds that row's editor through TeamSettingsListbox_SelectedIndexChanged.
                PROSet.ListBoxSelectedIndex(TeamSettingsListbox, 0);
            }
            catch
            {
                PROSet.SetControlVisible(m_PROSet.teamSettings, false);
                MessageBox.Show(this, OutputMessages.ACUTeamSettingGetError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                trace.Error("Error occured getting Team Settings");
            }
            
            finally { m_PROSet.m_IntelNetQueryObject.CleanUp(); }

        }

        /// <summary>
        /// Refills the editor with m_bNoModify set, so the selections made while filling are not
        /// recorded as edits. It then remembers the keyword for the help icon and prints its help
        /// text.
        /// </summary>
        private void TeamSettingsListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bNoModify = true;
            UpdateSettingControlsForSelectedTeam();
            m_bNoModify = false;

            m_strSelectedRegistryKeyword = m_SelectedTeamSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString();
            Help.PrintHelpURLText(m_strSelectedRegistryKeyword);
        }

        /// <summary>
        /// Finds the selected row's instance by display name, hides both subpanels and shows the
        /// normal panel, then swaps in the probe or connection-monitoring subpanel for those two
        /// keywords and uses RegularSettings for the rest. Callers set m_bNoModify around this
        /// call. With no selection, or no matching name, the controls are left as they were.
        /// </summary>
        public void UpdateSettingControlsForSelectedTeam()
        {
            Intel.PROSet.CommonInterface.TraceObj trace = new Intel.PROSet.CommonInterface.TraceObj();

            string strSelectedTeamSetting = null;
            if (TeamSettingsListbox.SelectedItem != null)
            {
                strSelectedTeamSetting = TeamSettingsListbox.SelectedItem.ToString();
                // Array.Find returns the first instance with this display name, so if two
                // instances share a name, the later one is never edited from the list.
                m_SelectedTeamSetting = Array.Find(m_TeamSettings, setting => setting.CimInstanceProperties["DisplayName"].Value.ToString().Equals(strSelectedTeamSetting));
                if (m_SelectedTeamSetting != null)
                {
                    //             IANet_TeamSettingEnum
                    //             IANet_TeamSettingInt
                    //             IANet_TeamSettingMultiString
                    //             IANet_TeamSettingString
                    m_SettingClassName = m_SelectedTeamSetting.CimSystemProperties.ClassName.ToString();

                    PROSet.SetControlVisible(teamSettingProbe, false);
                    PROSet.SetControlVisible(teamSettingConnectionMonitoring, false);
                    PROSet.SetControlVisible(NormalSettingsPanel, true);

                    // Each fill routine only appends items, so all three combo boxes are emptied
                    // first; otherwise selecting a setting again would add its choices a second
                    // time.
                    PROSet.ClearCombobox(NormalSettingsCombobox);
                    PROSet.ClearCombobox(teamSettingProbe.ProbesCombobox);
                    PROSet.ClearCombobox(teamSettingConnectionMonitoring.CMCombobox);

                    if (m_SelectedTeamSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ProbeEnabled"))
                    {
                        PROSet.SetControlVisible(NormalSettingsPanel, false);
                        PROSet.SetControlVisible(teamSettingProbe, true);

                        ProbeSetting();

                    }
                    else if (m_SelectedTeamSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonEnabled"))
                    {
                        PROSet.SetControlVisible(NormalSettingsPanel, false);
                        PROSet.SetControlVisible(teamSettingConnectionMonitoring, true);
                        ConnectionMonitoringSetting();
                    }
                    else
                    {
                       RegularSettings();                
                       
                    }
                    
                }
            }

        }

        /// <summary>
        /// Resets every normal-panel control to enabled and hidden, then shows the one editor that
        /// matches the class name. A class outside the three cases, such as the multi-string class,
        /// leaves all three editors hidden while the default button and labels still show.
        /// </summary>
        private void RegularSettings()
        {
            PROSet.ClearCombobox(NormalSettingsCombobox);

            PROSet.SetControlEnabled(NormalSettingsCombobox, true);
            PROSet.SetControlVisible(NormalSettingsCombobox, false);

            PROSet.SetControlEnabled(NormalSettingsNumericUpDown, true);
            PROSet.SetControlVisible(NormalSettingsNumericUpDown, false);
            m_PROSet.SetNumericUpDownReadOnly(NormalSettingsNumericUpDown, true);

            PROSet.SetControlEnabled(NormalSettingsUseDefaultButton, true);
            PROSet.SetControlVisible(NormalSettingsUseDefaultButton, true);

            PROSet.SetControlVisible(NormalSettingsDefaultValueLabel, true);
            PROSet.SetControlVisible(NormalSettingsDefaultValue, true);

            PROSet.SetControlEnabled(NormalSettingsTextbox, true);
            PROSet.SetControlVisible(NormalSettingsTextbox, false);

            switch (m_SettingClassName)
            {
                //Combobox
                case "IANet_TeamSettingEnum":
                    PROSet.SetControlVisible(NormalSettingsCombobox, true);

                    // Kept in fields rather than locals so StringedDefaultValue and
                    // NormalSettingsCombobox_SelectedIndexChanged can map between labels and
                    // values later.
                    m_SelectedSettingDescriptionMap = (string[])m_SelectedTeamSetting.CimInstanceProperties["DescriptionMap"].Value;
                    m_SelectedSettingPossibleValueArray = (long[])m_SelectedTeamSetting.CimInstanceProperties["PossibleValues"].Value;
                    // Adds each label and selects the one whose possible value equals the stored
                    // RegistryValue, using the index the add returned because the combo box is
                    // Sorted. With PossibleValues {0,1}, labels {"Disabled","Enabled"} and
                    // RegistryValue 1, "Enabled" ends up selected.
                    for (int i = 0; i < m_SelectedSettingPossibleValueArray.Length; i++)
                    {
                        long RegistryValue = (long)m_SelectedTeamSetting.CimInstanceProperties["RegistryValue"].Value;
                        int index = PROSet.ComboBoxAddItems(NormalSettingsCombobox, m_SelectedSettingDescriptionMap[i]);
                        //select in combobox
                        if (m_SelectedSettingPossibleValueArray[i] == RegistryValue)
                        {
                            PROSet.ComboboxSelectedIndex(NormalSettingsCombobox, index);
                        }
                    }
                    // A setting with no choices or with Writable false is shown but cannot be
                    // changed, and it cannot be reset to its default.
                    if(m_SelectedSettingDescriptionMap.Count<string>() == 0 || !(bool) m_SelectedTeamSetting.CimInstanceProperties["Writable"].Value)
                    {
                        PROSet.SetControlEnabled(NormalSettingsUseDefaultButton, false);
                        PROSet.SetControlEnabled(NormalSettingsCombobox, false);
                    }
                    break;

                //Numeric Up Down
                case "IANet_TeamSettingInt":
                    PROSet.SetControlVisible(NormalSettingsNumericUpDown, true);
                    // Range, current value and the default button's state for integer settings are
                    // set up by the owning window's shared helper.
                    m_PROSet.UpdateForSettingInt(m_SelectedTeamSetting, NormalSettingsNumericUpDown, NormalSettingsUseDefaultButton);
                    break;
                //Textbox
                case "IANet_TeamSettingString":
                    PROSet.SetControlVisible(NormalSettingsTextbox, true);
                    PROSet.TextBoxAddText(NormalSettingsTextbox, (string)m_SelectedTeamSetting.CimInstanceProperties["RegistryValue"].Value);

                    // Only the text box's enabled state depends on Writable; the Use Default
                    // button stays enabled for string settings.
                    if(!(bool)m_SelectedTeamSetting.CimInstanceProperties["Writable"].Value)
                    {
                        PROSet.SetControlEnabled(NormalSettingsTextbox, false);
                    }
                    else
                    {
                        PROSet.SetControlEnabled(NormalSettingsTextbox, true);
                    }
                    break;
            }
            // The label is cleared first, so a setting with no default shows a blank and not the
            // previous setting's default. StringedDefaultValue has to run after the switch because
            // the enum case reads the arrays filled above.
            PROSet.ClearLabelText(NormalSettingsDefaultValue);
            m_DefaultValue = StringedDefaultValue();
            if(m_DefaultValue != null) 
            { PROSet.ModifyControlLabel(NormalSettingsDefaultValue, m_DefaultValue); }
        }

        /// <summary>
        /// Fills the probe subpanel from three instances. ProbeEnabled (without value 1) and
        /// ProbePacketType share the one probes combo box, and MaxNumProbeRetry drives the numeric
        /// box. Either of the first two can disable the shared combo box and default button.
        /// </summary>
        private void ProbeSetting()
        {
            PROSet.SetControlEnabled(teamSettingProbe.ProbesUseDefaultButton, true);
            PROSet.SetControlEnabled(teamSettingProbe.ProbesCombobox, true);
            PROSet.SetControlEnabled(teamSettingProbe.ProbesOptionsGroupBox, true);

            PROSet.ClearLabelText(teamSettingProbe.ProbesDefaultValue1);
            PROSet.ClearLabelText(teamSettingProbe.ProbesDefaultValue2);

            string[] DescriptionMap = (string[])m_SelectedTeamSetting.CimInstanceProperties["DescriptionMap"].Value;
            long[] PossibleValues = (long[])m_SelectedTeamSetting.CimInstanceProperties["PossibleValues"].Value;
            for (int i = 0; i < PossibleValues.Length; i++)
            {
                long RegistryValue = (long)m_SelectedTeamSetting.CimInstanceProperties["RegistryValue"].Value;

                    // Get the probes, first dropdown
                    if (PossibleValues[i] != 1)
                    {
                        int index = PROSet.ComboBoxAddItems(teamSettingProbe.ProbesCombobox, DescriptionMap[i]);
                        if (PossibleValues[i] == RegistryValue)
                        {
                            PROSet.ComboboxSelectedIndex(teamSettingProbe.ProbesCombobox, index);
                        }
                        if (PossibleValues[i] == (long)m_SelectedTeamSetting.CimInstanceProperties["DefaultValue"].Value)
                        {
                            m_ProbeDefaultValue1 = DescriptionMap[i];
                        }
                    }
            
            }

            //disable group box if disable is selected
            if ((long)m_SelectedTeamSetting.CimInstanceProperties["RegistryValue"].Value == Constants.DISABLED_INT)
            {
                PROSet.SetControlEnabled(teamSettingProbe.ProbesOptionsGroupBox, false);
            }
            // The label gets the ProbeEnabled default here. The packet-type loop below can
            // overwrite m_ProbeDefaultValue1, but the label is rewritten from it only if it is
            // still empty.
            PROSet.ModifyControlLabel(teamSettingProbe.ProbesDefaultValue1, m_ProbeDefaultValue1);
            
            //Probe not writeable or has no probes
            if(DescriptionMap.Count<string>() == 0 || !(bool)m_SelectedTeamSetting.CimInstanceProperties["Writable"].Value)
            {
                PROSet.SetControlEnabled(teamSettingProbe.ProbesUseDefaultButton, false);
                PROSet.SetControlEnabled(teamSettingProbe.ProbesCombobox, false);
            }

            // Probe packet types, added to the same dropdown
            CimInstance CimProbePacketType = Array.Find(m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ProbePacketType"));
            string[] DescriptionMap2 = (string[])CimProbePacketType.CimInstanceProperties["DescriptionMap"].Value;
            long[] PossibleValues2 = (long[])CimProbePacketType.CimInstanceProperties["PossibleValues"].Value;
            for (int i = 0; i < PossibleValues2.Length; i++)
            {
                long RegistryValue = (long)CimProbePacketType.CimInstanceProperties["RegistryValue"].Value;
                int index = PROSet.ComboBoxAddItems(teamSettingProbe.ProbesCombobox, DescriptionMap2[i]);
                // A packet type is selected only when no ProbeEnabled entry was. For example, if
                // ProbeEnabled is stored as 1, that entry was left out of the list, nothing is
                // selected yet, and the stored packet type becomes the shown choice.
                if (teamSettingProbe.ProbesCombobox.SelectedIndex == -1 && PossibleValues2[i].Equals(RegistryValue))
                {
                    PROSet.ComboboxSelectedIndex(teamSettingProbe.ProbesCombobox, index);
                }
                if (PossibleValues2[i] == (long)CimProbePacketType.CimInstanceProperties["DefaultValue"].Value)
                {
                    m_ProbeDefaultValue1 = DescriptionMap2[i];
                }
            }

            // So the ProbeEnabled default wins whenever it produced label text, and the
            // packet-type default is shown only otherwise.
            if (teamSettingProbe.ProbesDefaultValue1.Text.Equals(""))
            {
                PROSet.ModifyControlLabel(teamSettingProbe.ProbesDefaultValue1, m_ProbeDefaultValue1);
            }

            // Probe not writeable or has no probes
            if (DescriptionMap2.Count<string>() == 0 || !(bool)CimProbePacketType.CimInstanceProperties["Writable"].Value)
            {
                PROSet.SetControlEnabled(teamSettingProbe.ProbesUseDefaultButton, false);
                PROSet.SetControlEnabled(teamSettingProbe.ProbesCombobox, false);
            }

        // Maximum number of probe retries
        CimInstance CimMaxNumProbeRetry = Array.Find(m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("MaxNumProbeRetry"));
            // The retry label shows the default followed by the localized probes word; for
            // example, a default of 3 becomes "3 " plus ACUProbes.
            m_PROSet.UpdateForSettingInt(CimMaxNumProbeRetry, teamSettingProbe.ProbesNumericUpDown, teamSettingProbe.ProbesUseDefaultButton);
            m_ProbeDefaultValue2 = CimMaxNumProbeRetry.CimInstanceProperties["DefaultValue"].Value.ToString();
            PROSet.ModifyControlLabel(teamSettingProbe.ProbesDefaultValue2, m_ProbeDefaultValue2 + " " + OutputMessages.ACUProbes);

        }

        /// <summary>
        /// Fills the connection-monitoring subpanel. Its combo box gets ConnMonEnabled's choices,
        /// with the stored one selected. The interval numeric box comes from ConnMonInterval, with
        /// no default button passed. The client list gets one row per string in ConnMonClients'
        /// RegistryValue.
        /// </summary>
        private void ConnectionMonitoringSetting()
        {
            // Only the list box is cleared here; the caller has already emptied CMCombobox.
            PROSet.ClearListbox(teamSettingConnectionMonitoring.CMListbox);

            //Status description map & value
            string[] DescriptionMap = (string[])m_SelectedTeamSetting.CimInstanceProperties["DescriptionMap"].Value;
            Int64[] PossibleValues = (Int64[])m_SelectedTeamSetting.CimInstanceProperties["PossibleValues"].Value;
            for (int i = 0; i < PossibleValues.Length; i++)
            {
                Int64 RegistryValue = (Int64)m_SelectedTeamSetting.CimInstanceProperties["RegistryValue"].Value;
                int index = PROSet.ComboBoxAddItems(teamSettingConnectionMonitoring.CMCombobox, DescriptionMap[i]);
                //select the RegistryValue in combobox
                if (PossibleValues[i] == RegistryValue)
                {
                    PROSet.ComboboxSelectedIndex(teamSettingConnectionMonitoring.CMCombobox, index);
                }
            }

            CimInstance CMInterval = Array.Find(m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonInterval"));
            m_PROSet.UpdateForSettingInt(CMInterval, teamSettingConnectionMonitoring.CMNumericUpDown, null);

            // Assumes ConnMonClients exists in m_TeamSettings and that its RegistryValue is a
            // string array; each element becomes one row.
            foreach (string t in (string[])Array.Find(m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonClients")).CimInstanceProperties["RegistryValue"].Value)
            {
                PROSet.ListBoxAddItems(teamSettingConnectionMonitoring.CMListbox, t);
            }

        }

        /// <summary>
        /// Returns the selected setting's default as display text, or null when DefaultValue is
        /// null or the class is not one of the three handled. For an enum with default 0,
        /// PossibleValues {0,1} and labels {"Disabled","Enabled"}, the result is "Disabled". If
        /// more than one value matches, the last label wins, and no match gives null. An Int
        /// default of 1500 becomes "1500".
        /// </summary>
        public String StringedDefaultValue()
        {
            #region Retrieving the default value from DefaultValue property, concerts a number to it corresponding text
            Int64 Num;
            string RString = null; ;

            if (m_SelectedTeamSetting.CimInstanceProperties["DefaultValue"].Value != null)
            {
                switch (m_SettingClassName)
                {
                    //String for combobox
                    case "IANet_TeamSettingEnum":

                        Num = (Int64)m_SelectedTeamSetting.CimInstanceProperties["DefaultValue"].Value;

                        for (int i = 0; i < m_SelectedSettingPossibleValueArray.Length; i++)
                        {
                            if (m_SelectedSettingPossibleValueArray[i] == Num)
                            {
                                RString = m_SelectedSettingDescriptionMap[i];
                            }
                        }

                        break;
                    //String for Num Up Down
                    case "IANet_TeamSettingInt":
                        Num = (Int64)m_SelectedTeamSetting.CimInstanceProperties["DefaultValue"].Value;
                        RString = Num.ToString();
                        break;
                    //String for RichTextBox
                    case "IANet_TeamSettingString":
                        RString = (string)m_SelectedTeamSetting.CimInstanceProperties["DefaultValue"].Value;
                        break;
                }

            }
            return RString;
            #endregion
        }

        /// <summary>
        /// Puts the default into the visible editor. The editor's own change handler then records
        /// the edit, so this method never calls UpdateModifiedSettingList itself.
        /// </summary>
        private void NormalSettingsUseDefaultButton_Click(object sender, EventArgs e)
        {
            #region This updates the current setting to the default value
            if (m_DefaultValue != null)
            {
                switch (m_SettingClassName)
                {
                    case "IANet_TeamSettingEnum":

                        // On a DropDownList combo box, setting Text selects the item with that
                        // exact text, which is the label StringedDefaultValue found.
                        NormalSettingsCombobox.Text = m_DefaultValue;

                        break;
                    case "IANet_TeamSettingInt":
                        // The default text came from an Int64; Convert.ToInt32 throws if it does
                        // not fit in an int.
                        NormalSettingsNumericUpDown.Value = Convert.ToInt32(m_DefaultValue);
                        break;
                    case "IANet_TeamSettingString":
                        NormalSettingsTextbox.Text = m_DefaultValue;
                        break;
                }
            }
            #endregion
        }
      
        /// <summary>
        /// Maps the chosen label back to its value by searching the label array and records the
        /// first match; two identical labels would both map to the first one's value.
        /// </summary>
        private void NormalSettingsCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            #region This selects the right value for the selected item in the combo box
            // Skips a selection event whose text matches the last value seen, so re-selecting the
            // same item records nothing.
            if (m_strValueSelected!= null && m_strValueSelected.Equals(NormalSettingsCombobox.SelectedItem.ToString()))
            {
                return;
            }
            m_strValueSelected = NormalSettingsCombobox.SelectedItem.ToString();
            
            for (int i = 0; i < m_SelectedSettingPossibleValueArray.Count<Int64>(); i++)
            {
                if (m_SelectedSettingDescriptionMap[i].Equals(m_strValueSelected))
                {
                    UpdateModifiedSettingList("RegistryValue", m_SelectedSettingPossibleValueArray[i], m_SelectedTeamSetting);
                    break;
                }

            }
            #endregion
        }

        private void NormalSettingsNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (m_strValueSelected != null)
            {
                if (m_strValueSelected.Equals(NormalSettingsNumericUpDown.Value.ToString()))
                {
                    return;
                }
                
            }
            m_strValueSelected = NormalSettingsNumericUpDown.Value.ToString();
            // The decimal value is cast to long; UpdateModifiedSettingList converts to Int64 again
            // when it compares an Int setting.
            UpdateModifiedSettingList("RegistryValue", (long)NormalSettingsNumericUpDown.Value, m_SelectedTeamSetting);
        }

        /// <summary>
        /// Only brings the remembered value up to date; recording the edit is left to ValueChanged.
        /// </summary>
        private void NormalSettingsNumericUpDown_KeyUp(object sender, KeyEventArgs e)
        {
            if (m_strValueSelected != null)
            {
                if (m_strValueSelected.Equals(NormalSettingsNumericUpDown.Value.ToString()))
                {
                    return;
                }

            }
            m_strValueSelected = NormalSettingsNumericUpDown.Value.ToString();
        }

        /// <summary>
        /// Runs on every keystroke, so the pending edit follows the text as it is typed.
        /// </summary>
        private void NormalSettingsTextbox_TextChanged(object sender, EventArgs e)
        {
            if (m_strValueSelected != null)
            {
                if (m_strValueSelected.Equals(NormalSettingsTextbox.Text))
                {
                    return;
                }

            }
            m_strValueSelected = NormalSettingsTextbox.Text;
            UpdateModifiedSettingList("RegistryValue", m_strValueSelected, m_SelectedTeamSetting);
        }

        /// <summary>
        /// Ignored while m_bNoModify is set. Finds the pending entry by DisplayName. With no entry,
        /// a value that differs from the live RegistryValue creates one: a copy of the instance is
        /// kept as the original and the value is written into the live instance. With an entry, the
        /// value is compared with the original, and a match removes the entry because the edit was
        /// undone. For example, stored 100, set to 200, adds an entry; set back to 100, removes it.
        /// </summary>
        public void UpdateModifiedSettingList(string ValueProperty, object value, CimInstance ModifiedTeamSetting = null)
        {
            Intel.PROSet.CommonInterface.TraceObj trace = new Intel.PROSet.CommonInterface.TraceObj();

            if(m_bNoModify)
            {
                return;
            }
            
            string DisplayName = ModifiedTeamSetting.CimInstanceProperties["DisplayName"].Value.ToString();
            ModifiedSettingClass SettingClass = null ;
            if (m_ModifiedSettingList.Count != 0)
            {
                SettingClass = m_ModifiedSettingList.Find(x => x.OriginalSetting.CimInstanceProperties["DisplayName"].Value.ToString().Equals(DisplayName));
            }
            
            if (SettingClass == null)
            {
                // Compares boxed values with Equals, so the type matters as well as the value; the
                // check always reads RegistryValue, whatever ValueProperty names.
                if (!ModifiedTeamSetting.CimInstanceProperties["RegistryValue"].Value.Equals(value))
                {
                    SettingClass = new ModifiedSettingClass();
                    // The CimInstance copy constructor makes a separate instance, so the original
                    // keeps the stored value after the live one is edited below.
                    CimInstance OriginalTeamSetting = new CimInstance(ModifiedTeamSetting);
                    SettingClass.OriginalSetting = OriginalTeamSetting;
                    ModifiedTeamSetting.CimInstanceProperties[ValueProperty].Value = value;
                    SettingClass.ModifiedSetting = ModifiedTeamSetting;
                    m_ModifiedSettingList.Add(SettingClass);
                }
            }
            else
            {
                bool ChangeHasBeenMade = false;
                switch (ModifiedTeamSetting.CimSystemProperties.ClassName.ToString())
                {

                    case "IANet_TeamSettingEnum":
                    case "IANet_TeamSettingString":
                        if (SettingClass.OriginalSetting.CimInstanceProperties["RegistryValue"].Value.Equals(value))
                        {
                            m_ModifiedSettingList.Remove(SettingClass);
                        }
                        else
                        {
                            ChangeHasBeenMade = true;
                        }
                        break;
                    case "IANet_TeamSettingInt":
                        // Int values are stored as Int64; both sides are converted before
                        // comparing, so a value of another integer type still matches.
                        if ((Int64)SettingClass.OriginalSetting.CimInstanceProperties["RegistryValue"].Value == Convert.ToInt64(value))
                        {
                            m_ModifiedSettingList.Remove(SettingClass);
                        }
                        else
                        {
                            ChangeHasBeenMade = true;
                        }
                        break;
                    // Multi-string values are not compared with the original, so once an entry
                    // exists it stays pending.
                    case "IANet_TeamSettingMultiString":
                        ChangeHasBeenMade = true;
                        break;
                }
                // Written in both branches, so the live instance matches the editor even when the
                // entry was just removed.
                ModifiedTeamSetting.CimInstanceProperties[ValueProperty].Value = value;
                
                if (ChangeHasBeenMade)
                {
                    SettingClass.ModifiedSetting = ModifiedTeamSetting;
                }
            }
            // Apply/Discard state is refreshed after every call that gets past the m_bNoModify
            // check, whether an entry was added, changed or removed.
            m_PROSet.TeamInfo.UpdateApplyDiscardState();

        }
        
        /// <summary>
        /// Walks a snapshot of the pending list, because entries are removed during the loop. Each
        /// entry is validated, and it is written and removed only when ProcessErrorMessages sets
        /// bContinue; otherwise it stays pending. Afterwards the settings are reloaded, any
        /// still-pending edited instances replace their reloaded counterparts, and the editor is
        /// redrawn.
        /// </summary>
        public void ApplyTeamSettings()
        {
            Intel.PROSet.CommonInterface.TraceObj trace = new Intel.PROSet.CommonInterface.TraceObj();
            Boolean bRebootRequired = false;
            m_bTeamSettingsRebootRequired = false; 

            foreach (ModifiedSettingClass SettingClass in m_ModifiedSettingList.ToList())
            {
                CimMethodResult tempMethodResult = null;
                string DisplayName = SettingClass.ModifiedSetting.CimInstanceProperties["DisplayName"].Value.ToString();

                try
                {
                    // Don't apply change if validate method does not return 0. Don't remove the entry unless the method passes. 

                    Boolean bContinue = false;
                    switch (SettingClass.ModifiedSetting.CimSystemProperties.ClassName.ToString())
                    {
                        case "IANet_TeamSettingEnum":
                        case "IANet_TeamSettingString":
                        case "IANet_TeamSettingMultiString":

                            m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingSettings);
                            Boolean AdapterSettingFlags = false;
                            Boolean RebootRequired = true;
                            // ProcessErrorMessages decides from the validation result whether to
                            // write and whether a reboot follows; the Int branch below makes the
                            // same call with the same flags.
                            tempMethodResult = m_PROSet.m_IntelNetQueryObject.ValidateTeamSetting(SettingClass.ModifiedSetting, AdapterSettingFlags, RebootRequired);
                            m_PROSet.ProcessErrorMessages(tempMethodResult, DisplayName, out bContinue, out bRebootRequired);

                            break;
                        case "IANet_TeamSettingInt":

                            m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingSettings);
                            Boolean AdapterSettingFlags2 = false;
                            Boolean RebootRequired2 = true;
                            tempMethodResult = m_PROSet.m_IntelNetQueryObject.ValidateTeamSetting(SettingClass.ModifiedSetting, AdapterSettingFlags2, RebootRequired2);
                            m_PROSet.ProcessErrorMessages(tempMethodResult, DisplayName, out bContinue, out bRebootRequired);
                            break;
                    }
                    // A setting that failed validation is neither written nor removed, so it is
                    // still pending after the reload.
                    if (bContinue)
                    {
                        m_PROSet.m_IntelNetQueryObject.SetObject(SettingClass.ModifiedSetting);
                        m_ModifiedSettingList.Remove(SettingClass);
                        if (bRebootRequired)
                        {
                            m_bTeamSettingsRebootRequired = true;
                        }
                    }
                }
                catch
                {
                    // An exception while applying keeps the entry and re-enables Apply/Discard if
                    // the keyword is still in the current settings. Otherwise the setting no
                    // longer exists and its entry is dropped.
                    if (Array.Find(m_TeamSettings, x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals(SettingClass.OriginalSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString())) != null)
                    {
                        trace.Error("Error occured applying the team setting " + DisplayName);
                        MessageBox.Show(this, string.Format(OutputMessages.ACUErrorModifyingSetting, DisplayName), OutputMessages.ACUErrorSetting + DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);

                        PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                        PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                    }
                    else
                    {
                        m_ModifiedSettingList.Remove(SettingClass);
                    }

                }
                
                finally { m_PROSet.m_IntelNetQueryObject.CleanUp(); }
                // Advances the progress display once per pending entry, whether it succeeded or
                // not.
                m_PROSet.ProgressBarRunning();
            }

            // Cleared on the probe subpanel before the reload, once all pending entries have been
            // handled.
            teamSettingProbe.m_strProbePacketTypeInitialValue = null;
            ReGetTeamSettings();
            // A failed reload has already refreshed the adapter list, so there is nothing left
            // to show.
            if (m_TeamSettings == null)
            {
                return;
            }
            // Each edit still pending replaces the freshly read instance with the same
            // RegistryKeyword, so the redraw shows the unapplied value and Apply/Discard stay
            // enabled. The replacement goes at the end of the array, which does not matter because
            // the list box is sorted and lookups are by name.
            foreach (ModifiedSettingClass SettingClass in m_ModifiedSettingList)
            {
                CimInstance SettingInArray = Array.Find(m_TeamSettings, x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals(SettingClass.OriginalSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString()));
                
                List<CimInstance> tempMod = m_TeamSettings.ToList();

                tempMod.Remove(SettingInArray);
                SettingInArray = SettingClass.ModifiedSetting;
                tempMod.Add(SettingInArray);
                m_TeamSettings = tempMod.ToArray();
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }

            // To update the Information Setting Group
             m_bNoModify = true;
            // Only the editor for the current row is rebuilt; the list box rows are not reloaded.
            // m_bNoModify stops the refill from adding entries.
            UpdateSettingControlsForSelectedTeam();
            m_bNoModify = false;
        }

        /// <summary>
        /// Does nothing when no miniport is selected, leaving the old array in place. On failure
        /// the array stays null, the user is told a change was detected, and the adapter list is
        /// refreshed.
        /// </summary>
        public void ReGetTeamSettings()
        {
            if (m_PROSet.m_SelectedMiniport != null)
            {
                m_TeamSettings = null;

                try
                {
                    m_TeamSettings = m_PROSet.m_IntelNetQueryObject.GetTeamSettings(m_PROSet.m_SelectedMiniport, null, null);
                }
                catch
                {
                    MessageBox.Show(OutputMessages.ACUChangeDetectedRefresh, "Intel® PROSet Adapter Configuration Utility",  MessageBoxButtons.OK, MessageBoxIcon.Error);
                    m_PROSet.RefreshAdapterList(false);
                }

                finally { m_PROSet.m_IntelNetQueryObject.CleanUp(); }
            }
        }

        /// <summary>
        /// The reload replaces the instances that edits wrote into, so clearing the list is enough
        /// to undo every pending change. If the reload failed, the method returns without
        /// redrawing.
        /// </summary>
        public void DiscardTeamSettingChanges()
        {
            Intel.PROSet.CommonInterface.TraceObj trace = new Intel.PROSet.CommonInterface.TraceObj();

            ReGetTeamSettings();
            m_ModifiedSettingList.Clear();
            if (m_TeamSettings == null)
            {
                return;
            }
            
            m_bNoModify = true;
            UpdateSettingControlsForSelectedTeam();
            m_bNoModify = false;
        }

        /// <summary>
        /// Only ever disables the probe options group, when ProbeEnabled is stored as
        /// Constants.DISABLED_INT; re-enabling is left to ProbeSetting, which enables the group
        /// before its own check.
        /// </summary>
        public void ProbeSettingDependency()
        {
            CimInstance SettingIn = Array.Find(m_TeamSettings, probe => probe.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ProbeEnabled"));
            if (SettingIn != null)
            {
                if ((long)SettingIn.CimInstanceProperties["RegistryValue"].Value == Constants.DISABLED_INT)
                {
                    PROSet.SetControlEnabled(teamSettingProbe.ProbesOptionsGroupBox, false);
                }
            }
        }

        /// <summary>
        /// Disables the interval, client list and modify button when ConnMonEnabled is stored as
        /// Constants.DISABLED_INT; it never enables them.
        /// </summary>
        public void ConnectionMonitoringDependency()
        {
            CimInstance SettingIn = Array.Find(m_TeamSettings, probe => probe.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonEnabled"));
            if (SettingIn != null)
            {
                if ((long)SettingIn.CimInstanceProperties["RegistryValue"].Value == Constants.DISABLED_INT)
                {
                    PROSet.SetControlEnabled(teamSettingConnectionMonitoring.CMNumericUpDown, false);
                    PROSet.SetControlEnabled(teamSettingConnectionMonitoring.CMListbox, false);
                    PROSet.SetControlEnabled(teamSettingConnectionMonitoring.CMModifyTargetIPsButton, false);
                }
            }
        }

        //Click the arrow to expand or condense the control
        private void TeamSettingsArrow_Click(object sender, EventArgs e)
        {
            // The collapsed state is recognised only by the control's height equalling the
            // header's 34-pixel height; there is no separate flag.
            if(this.Height == TeamSettingsHeader.Height)
            {
                this.Height = fullheight;
                TeamSettingsArrow.Image = Intel.Network.Properties.Resources._076_up;
            }
            else
            {
                fullheight = this.Height;
                this.Height = TeamSettingsHeader.Height;
                TeamSettingsArrow.Image = Intel.Network.Properties.Resources._078_down;
            }
            
        }

        private void TeamSettingsArrow_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TeamSettingsArrow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void NormalSettingsUseDefaultButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void NormalSettingsUseDefaultButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void TeamSettingsHelpIcon_Click(object sender, EventArgs e)
        {
            // Passes the keyword of the last selected row, which is null if nothing has been
            // selected yet.
            m_PROSet.HelpPanelUp(m_strSelectedRegistryKeyword);
        }

        private void TeamSettingsHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TeamSettingsHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
