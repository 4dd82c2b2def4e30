using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Intel.Network
{
    public partial class TWStep2Panel : UserControl
    {
        /// <summary>
        /// Localized text is applied after InitializeComponent so it replaces the designer
        /// defaults.
        /// </summary>
        public TWStep2Panel()
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(DescriptionLabel, OutputMessages.ACUTWStep2Desc);
            PROSet.ModifyControlLabel(NameLabel, OutputMessages.ACUNameLabel);
            TeamNameTextbox.WatermarkText = OutputMessages.ACUTWStep2Watermark;
            PROSet.ModifyControlLabel(TypeLabel, OutputMessages.ACUTypeLabel);
            PROSet.ModifyControlLabel(DescriptionNoteLabel, OutputMessages.ACUTWStep2Note);
        }

        public SortedDictionary<string, TeamMode> m_TeamModeMap;
        public string m_TeamModeAltString;
        public string m_TeamName;

        PROSet m_PROSet;
        TeamWizard m_TeamWizard;

        /// <summary>
        /// Setter to set the PROSet object so that this class may use its functions and members.
        /// </summary>
        /// <param name="proset"> Reference to PROSet object </param>
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Setter to set the TeamWizard object so that this class may use
        /// the latter's functions and members.
        /// </summary>
        /// <param name="teamWizard"> Reference to TeamWizard object </param>
        public void SetTeamWizard(TeamWizard teamWizard)
        {
            m_TeamWizard = teamWizard;
        }

        /// <summary>
        /// Event handler when text in Team Name Textbox is changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TeamNameTextbox_TextChanged(object sender, EventArgs e)
        {
            //if Team name text box is empty, then disable Next button
            if (TeamNameTextbox.Text.Equals(""))
            {
                PROSet.SetControlEnabled(m_TeamWizard.NextButton, false);
            }
            else
            {
                PROSet.SetControlEnabled(m_TeamWizard.NextButton, true);
            }
        }

        /// <summary>
        /// Validate the team name.
        /// </summary>
        /// <returns> True if successful </returns>
        public bool ValidateTeamName()
        {
            bool bRetValue = true;
            bool bRebootRequired = false;

            m_TeamName = TeamNameTextbox.Text;

            // CleanUp in finally runs on both success and failure, so the query object is reset
            // before the next call.
            try
            {
                // call the WMI method
                CimMethodResult retObj = m_PROSet.m_IntelNetQueryObject.ValidateNewTeamName(m_TeamName);

                bool bContinue = false;


                // ProcessErrorMessages reports the errors in the result and sets the flags read
                // below. A false bContinue fails validation.
                m_PROSet.ProcessErrorMessages(retObj, OutputMessages.ACUNewTeamWizard, out bContinue, out bRebootRequired);

                if (!bContinue)
                {
                    bRetValue = false;
                }

                // The reboot flag is only ever set to true here, never cleared, so a reboot
                // requested by an earlier step is kept.
                if (bRebootRequired)
                {
                    m_TeamWizard.m_bRebootRequired = true;
                }
            }
            catch
            {
                bRetValue = false;

                // Present message box to user, informing them that and error 
                // occurred setting the team name.
                MessageBox.Show(this, OutputMessages.ACUTWStep2ErrorSettingName, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // cleanup IntelNetQuery object used to perform WMI calls
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            return bRetValue;
        }

        /// <summary>
        /// Initialize the Team Types in the combobox and select the default team mode
        /// </summary>
        public void InitializeTeamModes()
        {
            TraceObj TraceMsg = new TraceObj();

            try
            {
                //Clear Team Types list
                PROSet.ClearCombobox(TeamTypeCombobox);

                // call the WMI method
                m_TeamModeMap = m_PROSet.m_IntelNetQueryObject.GetListOfSupportedTeamModes(
                                m_TeamWizard.WizardStep1Panel.m_MemberAdapterList.ToArray());
            }
            catch
            {
                TraceMsg.Error("Error occured getting list of supported team modes");
                // No modes are offered rather than those of an earlier visit.
                m_TeamModeMap = new SortedDictionary<string, TeamMode>();
            }
            finally
            {
                // cleanup IntelNetQuery object used to perform WMI calls
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            //Iterate through the list of supported Team Mode and put them in the Team Types combobox
            foreach (KeyValuePair<string, TeamMode> entry in m_TeamModeMap)
            {
                PROSet.ComboBoxAddItems(TeamTypeCombobox, entry.Key);
            }

            //Preselect the default team mode or the previously saved team mode
            int selectedIndex = 0;
            // On the first visit, index 0 is selected. On later visits the saved combobox text is
            // restored if the new mode list still contains it.
            if (!m_TeamWizard.m_bFirstTimeOpeningStep2)
            {
                selectedIndex = TeamTypeCombobox.FindStringExact(m_TeamWizard.m_TypeComboboxValue);
                if (selectedIndex == -1)
                {
                    //Saved value for TeamTypeCombobox isn't found, select the first item in the list
                    selectedIndex = 0;
                }
            }

            if (m_TeamModeMap.Count > 0)
            {
                PROSet.ComboboxSelectedIndex(TeamTypeCombobox, selectedIndex);
            }
        }

        /// <summary>
        /// Validate the team memebers and the selected team mode by calling
        /// the value WMI method.
        /// </summary>
        /// <returns> True if successful </returns>
        public bool ValidateTeamMembersAndMode()
        {
            TraceObj TraceMsg = new TraceObj();
            bool bRetValue = true;
            bool bRebootRequired = false;

            try
            {
                // SelectedItem must be non-null and must be a key of m_TeamModeMap, otherwise this
                // line throws and the mode is reported as one that can't be used.
                m_TeamModeAltString = m_TeamModeMap[TeamTypeCombobox.SelectedItem.ToString()].TeamModeAltString;

                // call the WMI method
                CimMethodResult retObj = m_PROSet.m_IntelNetQueryObject.ValidateMembersAndModeOnNewTeam(
                                         m_TeamWizard.WizardStep1Panel.m_MemberAdapterList.ToArray(), m_TeamModeAltString);

                //Remove warning messages from results, since they will already have been
                //handled by dialogs in the team wizard.
                m_PROSet.RemoveWarningMessage(retObj, Constants.WARNING_MESSAGE_ONE_ADAPTER_TEAM);
                // Each code is removed separately from the result before ProcessErrorMessages
                // runs, so those warnings never reach the user a second time.
                m_PROSet.RemoveWarningMessage(retObj, Constants.WARNING_MESSAGE_ADAPTER_VLANS_TO_TEAM);
                m_PROSet.RemoveWarningMessage(retObj, Constants.WARNING_MESSAGE_ADAPTER_CONTAINS_DISABLED_VLAN);
                m_PROSet.RemoveWarningMessage(retObj, Constants.WARNING_MESSAGE_ADAPTER_VLANS_TO_TEAM_DUPLICATE);

                bool bContinue = false;

                m_PROSet.ProcessErrorMessages(retObj, OutputMessages.ACUNewTeamWizard, out bContinue, out bRebootRequired);

                if (!bContinue)
                {
                    bRetValue = false;
                }
                if (bRebootRequired)
                {
                    m_TeamWizard.m_bRebootRequired = true;
                }

            }
            catch
            {
                bRetValue = false;
                TraceMsg.Error("Error occured validating team members and mode");

                // Present message box to user, informing them that and error 
                // occurred setting the mode.
                MessageBox.Show(this, OutputMessages.ACUTWStep2ErrorSettingMode, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // cleanup IntelNetQuery object used to perform WMI calls
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            return bRetValue;
        }

        /// <summary>
        /// Event handler for when the drop down for Team Types Combobox is selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TeamTypeCombobox_DropDown(object sender, EventArgs e)
        {
            //Selected teaming types can be longer than the size of the combobox, adjust the size of the dropped down list
            m_PROSet.ResetComboboxDropDownWidth(sender);
        }
    }
}
