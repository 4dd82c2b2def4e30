/*
 * A Windows Forms panel that shows and edits one adapter team: its name, its team mode, and its
 * primary and secondary adapters. All data comes from the selected team's CIM instance, reached
 * through a shared PROSet object. SetPROSet must be called before TeamInfo. TeamInfo switches the
 * host's panels to the team view, fills the comboboxes and caches the loaded priority choices.
 * Edits run UpdateApplyDiscardState, which turns the Apply and Discard buttons on or off.
 * ApplyTeamInformation refreshes the instance and then applies mode, priorities and name in that
 * order; each step validates, asks through ProcessErrorMessages, writes and re-fetches the
 * instance.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Net.Sockets;
using Microsoft.Management.Infrastructure;
using Intel.PROSet;
using Intel.PROSet.CommonInterface;
using Intel.Network.Properties;


namespace Intel.Network
{
    /// <summary>
    /// Team information control class to show team name, type and it's adapters 
    /// </summary>
    public class TeamInformation : UserControl
    {
        /// <summary>
        /// Shared host object that supplies the selected team instance, the query object, the team
        /// list and the sibling panels. Every public method reads it, so it must be set through
        /// SetPROSet before TeamInfo runs.
        /// </summary>
        PROSet m_PROSet;
        /// <summary>
        /// Maps each team type combobox entry's text to its TeamMode, and is filled by GetTeamMode.
        /// GetTeamMode uses its position in the enumeration as the combobox index. That relies on
        /// the Sorted combobox ordering the keys the same way this SortedDictionary does.
        /// </summary>
        SortedDictionary<string, TeamMode> m_TeamModeMap;
        /// <summary>
        /// Height of the expanded panel. The constructor stores the designed height, and
        /// TeamInfoArrow_Click stores the current height each time the panel collapses.
        /// </summary>
        int fullHeight;
        /// <summary>
        /// Primary combobox text as last loaded from the instance, by TeamInfo or
        /// UpdateTeamPriorityControls. ApplyTeamPriorities treats a selection equal to this value
        /// as unchanged.
        /// </summary>
        string m_CachePrimaryComboboxValue;
        /// <summary>
        /// Secondary counterpart of m_CachePrimaryComboboxValue, used the same way by
        /// ApplyTeamPriorities.
        /// </summary>
        string m_CacheSecondaryComboboxValue;
        /// <summary>
        /// Set true when an apply or remove step's ProcessErrorMessages call returns the force
        /// flag. ApplyTeamInformation clears it at its start; RemoveTeam only ever sets it.
        /// </summary>
        public bool m_bTeamInfoRebootRequired;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label TeamNameLabel;
        private System.Windows.Forms.Label TeamTypeLabel;
        private System.Windows.Forms.Label TeamDriverNameLabel;
        private System.Windows.Forms.TextBox TeamNameTextbox;
        private System.Windows.Forms.ComboBox TeamTypeCombobox;
        private System.Windows.Forms.Label TeamDriverVersionLabel;
        private System.Windows.Forms.Label TeamEthernetAddressLabel;
        private System.Windows.Forms.Label TeamPrimaryAdapterLabel;
        private System.Windows.Forms.ComboBox SecondaryAdapterCombobox;
        private System.Windows.Forms.Label TeamSecondaryAdapterLabel;
        private System.Windows.Forms.Label TeamDriverName;
        private System.Windows.Forms.Label TeamDriverVersion;
        private System.Windows.Forms.Label TeamEthernetAddress;
        private System.Windows.Forms.ComboBox PrimaryAdapterCombobox;
        private System.Windows.Forms.Label TeamInfoLabel;
        private System.Windows.Forms.PictureBox TeamInfoArrow;
        private System.Windows.Forms.Panel TeamInfoHeader;
        private System.Windows.Forms.PictureBox TeamInfoHelpIcon;

        public TeamInformation()
        {
            // Must run first, because the label texts and the positioning below read the controls
            // it creates.
            InitializeComponent();

            PROSet.ModifyControlLabel(TeamInfoLabel, OutputMessages.ACUTeamInfoTitle);
            PROSet.ModifyControlLabel(TeamNameLabel, OutputMessages.ACUNameLabel);
            PROSet.ModifyControlLabel(TeamTypeLabel, OutputMessages.ACUTypeLabel);
            PROSet.ModifyControlLabel(TeamDriverNameLabel, OutputMessages.ACUDriverNameLabel);
            PROSet.ModifyControlLabel(TeamDriverVersionLabel, OutputMessages.ACUDriverVersionLabel);
            PROSet.ModifyControlLabel(TeamEthernetAddressLabel, OutputMessages.ACUEthernetAddressLabel);
            PROSet.ModifyControlLabel(TeamPrimaryAdapterLabel, OutputMessages.ACUPrimaryAdapterLabel);
            PROSet.ModifyControlLabel(TeamSecondaryAdapterLabel, OutputMessages.ACUSecondaryAdapterLabel);
            // Runs after the caption texts are replaced, because the caption labels are AutoSize
            // and their Right edges depend on the text.
            SetTeamDriverNameVersionEthernetAddrLocation();

            // Captures the designed height (336 in the designer) before any collapse, so the first
            // expand click has a height to restore.
            this.fullHeight = this.Height;
        }

       /// <summary>
       /// Lines up the driver name, driver version and Ethernet address value labels in one column.
       /// Normally the column starts at the team type combobox's left edge. If any of the three
       /// captions ends past that edge, the column moves to the rightmost caption end. Example:
       /// combobox left 121 and captions ending at 89, 99 and 119 keep x=121; a caption ending at
       /// 140 moves all three values to x=140.
       /// </summary>
       private void SetTeamDriverNameVersionEthernetAddrLocation()
       {
           int begin = 0;
           int begin1 = TeamDriverNameLabel.Right;
           int begin2 = TeamDriverVersionLabel.Right;
           int begin3 = TeamEthernetAddressLabel.Right;
           int origLeft = TeamTypeCombobox.Left;

           if ((origLeft < begin1 || origLeft < begin2 || origLeft < begin3))
           {
               begin = Math.Max(Math.Max(begin1, begin2), begin3);
           }

           // begin stays 0 unless a caption overlapped, so the else branch is the no-overlap
           // layout. The +1 on Top lines each value up with its caption row.
           if (begin != 0)
           {
              TeamDriverName.Location = new Point(begin, TeamDriverNameLabel.Top + 1);
              TeamDriverVersion.Location = new Point(begin, TeamDriverVersionLabel.Top +1);
              TeamEthernetAddress.Location = new Point(begin, TeamEthernetAddressLabel.Top + 1);
           }
           else
           {
              TeamDriverName.Location = new Point(origLeft, TeamDriverNameLabel.Top + 1);
              TeamDriverVersion.Location = new Point(origLeft, TeamDriverVersionLabel.Top + 1);
              TeamEthernetAddress.Location = new Point(origLeft, TeamEthernetAddressLabel.Top + 1);
           }
       }
        /// <summary>
        /// Set member proset to current class
        /// </summary>
        /// <param name="proset">PROSet object to pass to the class</param>
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Populate Team Infromation data
        /// </summary>
        public void TeamInformationPopulation()
        {
            // Thin wrapper; calling it is the same as calling TeamInfo.
            TeamInfo();
        }

        /// <summary>
        /// Get team information and display it on the screen
        /// </summary>
        public void TeamInfo()
        {
            // Used only to log a failure while reading the team mode.
            TraceObj trace = new TraceObj();

            // Hides the adapter-only panels and shows the team panels, so the host displays the
            // team view whichever view was active before.
            PROSet.SetControlVisible(m_PROSet.AdapterInformation, false);
            PROSet.SetControlVisible(m_PROSet.adapterSettings, false);
            PROSet.SetControlVisible(m_PROSet.diags, false);
            PROSet.SetControlVisible(m_PROSet.dcb, false);
            PROSet.SetControlVisible(m_PROSet.teaming, false);
            PROSet.SetControlVisible(m_PROSet.ErrorAdapter, false);
            PROSet.SetControlVisible(m_PROSet.AdapterTab, false);
            PROSet.SetControlVisible(m_PROSet.RemoveFromTeamButtonPanel, false);
            PROSet.SetControlVisible(m_PROSet.IdentifyAdapterButtonPanel, false);

            PROSet.SetControlVisible(m_PROSet.TabsPanel, true);
            PROSet.SetControlVisible(m_PROSet.TeamInfo, true);
            PROSet.SetControlVisible(m_PROSet.teamMembers, true);
            PROSet.SetControlVisible(m_PROSet.teamSettings, true);
            PROSet.SetControlVisible(m_PROSet.VLANs, true);
            PROSet.SetControlVisible(m_PROSet.ButtonsPanel, true);
            PROSet.SetControlVisible(m_PROSet.ApplyDiscardButtonsPanel, true);
            PROSet.SetControlVisible(m_PROSet.RemoveTeamButtonPanel, true);
            PROSet.SetControlVisible(m_PROSet.HelpPanel, true);
            PROSet.SetControlVisible(m_PROSet.BorderPanelBtwnHelpAndButtons, true);

            PROSet.SetControlEnabled(m_PROSet.TeamInfo, true);
            PROSet.SetControlEnabled(m_PROSet.teamMembers, true);
            PROSet.SetControlEnabled(m_PROSet.teamSettings, true);
            PROSet.SetControlEnabled(m_PROSet.VLANs, true);
            PROSet.SetControlEnabled(m_PROSet.VLANs.VLANBodyPanel, true);

            // Runs before GetTeamMode and the member loop below, which only append items to these
            // comboboxes.
            PROSet.ClearCombobox(this.PrimaryAdapterCombobox);
            PROSet.ClearCombobox(this.SecondaryAdapterCombobox);
            PROSet.ClearCombobox(this.TeamTypeCombobox);
            // ANSTab is placed at x 3, then given its colour, height and top through the helpers;
            // its top is set again by SetControlTop after this Location.
            m_PROSet.ANSTab.Location = new Point(3, 37);
            PROSet.SetControlBackColor(m_PROSet.ANSTab, System.Drawing.Color.FromArgb(0, 113, 197));
            PROSet.SetControlHeight( m_PROSet.ANSTab,44);
            PROSet.SetControlTop(m_PROSet.ANSTab, 33);
            


            // m_strSelectedMiniport is also the value DiscardTeamInformation restores the textbox
            // to. Setting the text raises TextChanged, and UpdateApplyDiscardState does nothing
            // while the team type combobox has no selection.
            PROSet.TextBoxAddText(this.TeamNameTextbox, m_PROSet.m_strSelectedMiniport);

            // The driver name is a fixed string. The version and MAC address are cast from CIM
            // properties outside any try block, so a missing or non-string property throws to the
            // caller of TeamInfo.
            PROSet.ModifyControlLabel(TeamDriverName, "iansw60e");
            PROSet.ModifyControlLabel(TeamDriverVersion, (String)m_PROSet.m_SelectedMiniport.CimInstanceProperties["DriverVersion"].Value);
            PROSet.ModifyControlLabel(TeamEthernetAddress, (String)m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamMacAddress"].Value);

            // A failure in GetTeamMode shows an error and hides only the team info panel; the
            // adapter comboboxes below are still filled. CleanUp runs whether or not the call
            // failed.
            try
            {
                GetTeamMode();
            }
            catch
            {
                MessageBox.Show(this, OutputMessages.ACUTIError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlVisible(m_PROSet.TeamInfo, false);
                trace.Error("Error occured in getting team mode");
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            // TeamMembers must hold an object array. Each member goes into both comboboxes,
            // followed by the none-selected entry, so both lists hold the same items.
            foreach (object member in (object[])m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamMembers"].Value)
            {
                PROSet.ComboBoxAddItems(PrimaryAdapterCombobox, member);
                PROSet.ComboBoxAddItems(SecondaryAdapterCombobox, member);
            }
            PROSet.ComboBoxAddItems(this.PrimaryAdapterCombobox, OutputMessages.ACUNoneSelectedText);
            PROSet.ComboBoxAddItems(this.SecondaryAdapterCombobox, OutputMessages.ACUNoneSelectedText);

            // The stored value "NotSet" maps to the none-selected entry; any other value is
            // matched by exact text. FindStringExact yields -1 when no item matches.
            if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString().Equals("NotSet"))
            {
                PROSet.ComboboxSelectedIndex(this.PrimaryAdapterCombobox, this.PrimaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
            }
            else
            {
                PROSet.ComboboxSelectedIndex(this.PrimaryAdapterCombobox, this.PrimaryAdapterCombobox.FindStringExact((string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value));
            }

            if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString().Equals("NotSet"))
            {
                PROSet.ComboboxSelectedIndex(this.SecondaryAdapterCombobox, this.SecondaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
            }
            else
            {
                PROSet.ComboboxSelectedIndex(this.SecondaryAdapterCombobox, this.SecondaryAdapterCombobox.FindStringExact((string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["SecondaryAdapter"].Value));
            }

            // Cached after both selections so the cache holds what the comboboxes show for the
            // loaded instance, including the none-selected text for "NotSet".
            m_CachePrimaryComboboxValue = this.PrimaryAdapterCombobox.Text;
            m_CacheSecondaryComboboxValue = this.SecondaryAdapterCombobox.Text;

            m_PROSet.ProgressBarRunning();
        }

        /// <summary>
        /// Get team mode
        /// </summary>
        public void GetTeamMode()
        {
            // Supported modes depend on the team's physical adapters, reached through the
            // IANET_PhysicalEthernetAdapter association.
            CimInstance[] phyAdapters = m_PROSet.m_IntelNetQueryObject.AssociationQuery(m_PROSet.m_SelectedMiniport, "IANET_PhysicalEthernetAdapter");

            m_TeamModeMap = m_PROSet.m_IntelNetQueryObject.GetListOfSupportedTeamModes(phyAdapters);

            // TeamingMode is the numeric current mode, compared with each entry's TeamModeInt; the
            // cast throws unless the value is a uint.
            uint currentTeamMode = (uint)m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamingMode"].Value;

            // count starts at -1 so the first entry gets index 0. selectedIndex stays 0 when no
            // mode matches. There is no break, so a later entry with the same TeamModeInt wins.
            // Example: keys A, B, C with B matching gives selectedIndex 1.
            int count = -1;
            int selectedIndex = 0;
            foreach (KeyValuePair<string, TeamMode> pair in m_TeamModeMap)
            {
                PROSet.ComboBoxAddItems(TeamTypeCombobox, pair.Key);
                ++count;

                if (pair.Value.TeamModeInt == currentTeamMode)
                {
                    selectedIndex = count;
                }
            }

            // Selecting raises TeamTypeCombobox_SelectedIndexChanged, which refreshes the button
            // state.
            PROSet.ComboboxSelectedIndex(TeamTypeCombobox, selectedIndex);
        }

        /// <summary>
        /// Apply the values from the team information section
        /// </summary>
        public void ApplyTeamInformation()
        {
            // Cleared here so the flag reflects only this apply pass.
            m_bTeamInfoRebootRequired = false;
            m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);
            try
            {
                // The stale instance is removed before the variable is reassigned, because after
                // reassignment the old reference is no longer reachable for Remove. Every later
                // write repeats this remove, re-fetch and add sequence.
                m_PROSet.m_TeamList.Remove(m_PROSet.m_SelectedMiniport);
                m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                m_PROSet.m_TeamList.Add(m_PROSet.m_SelectedMiniport);
            }
            catch
            {
                // If refreshing fails, no step is applied. The buttons are re-enabled so the user
                // can retry or discard.
                MessageBox.Show(this, OutputMessages.ACUTIApplyError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_PROSet.ProgressBarFinished();
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                return;
            }

            //// Apply team mode
            ApplyTeamMode();

            /// Apply the team primaries
            if (ApplyTeamPriorities())
            {
                // Runs on a true result, which also covers the case where no priority change was
                // requested.
                UpdateTeamPriorityControls(m_PROSet.m_SelectedMiniport);
            }

            ////  Apply team names
            ApplyTeamName();
        }

        /// <summary>
        /// Renames the team when the textbox differs from the instance's Caption, after validation
        /// and user confirmation. It then renames the tree node and the name label and re-selects
        /// the node.
        /// </summary>
        public void ApplyTeamName()
        {
            TraceObj trace = new TraceObj();
            bool bForce = false;

            try
            {
                string newTeamName = TeamNameTextbox.Text;
                string origTeamName = m_PROSet.m_SelectedMiniport.CimInstanceProperties["Caption"].Value.ToString();
                if (!newTeamName.Equals(origTeamName))
                {
                    // ProcessErrorMessages returns bYes as the go-ahead for the write and bForce
                    // as the reboot request.
                    CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateNewTeamName(newTeamName);
                    bool bYes = false;
                    m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out bYes, out bForce);
                    if (bYes == true)
                    {
                        // The Caption property is changed on the local instance and then written
                        // back with SetObject.
                        m_PROSet.m_SelectedMiniport.CimInstanceProperties["Caption"].Value = newTeamName;
                        m_PROSet.m_IntelNetQueryObject.SetObject(m_PROSet.m_SelectedMiniport);

                        // Change the treeview
                        m_PROSet.MiniportTreeView.SelectedNode.Name = newTeamName;
                        m_PROSet.TreeViewNodeRename(m_PROSet.MiniportTreeView, newTeamName);
                        PROSet.ModifyControlLabel(m_PROSet.MiniportNameLabel, newTeamName);
                        // Updated so DiscardTeamInformation and later lookups compare against the
                        // new name.
                        m_PROSet.m_strSelectedMiniport = newTeamName;

                        // The flag is set before the tree is sorted and the renamed node is
                        // selected again, and cleared after, where neither raised a selection
                        // change.
                        m_PROSet.m_bDontSelect = true;
                        // Sort treeview
                        PROSet.TreeViewSort(m_PROSet.MiniportTreeView);
                        m_PROSet.TreeViewSelectedNodeKey(m_PROSet.MiniportTreeView, newTeamName);
                        m_PROSet.m_bDontSelect = false;

                        // Re-fetched after the rename so the team list and m_SelectedMiniport hold
                        // the stored state.
                        m_PROSet.m_TeamList.Remove(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_TeamList.Add(m_PROSet.m_SelectedMiniport);

                        if (bForce == true)
                            m_bTeamInfoRebootRequired = true;
                    }
                }
            }
            catch
            {
                // The error is reported, and Apply and Discard are re-enabled so the user can try
                // again. The finally block still cleans up the query object and resumes the
                // progress bar.
                trace.Error("Error occured applying team name");
                MessageBox.Show(this, OutputMessages.ACUTeamNameError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarRunning();
            }
        }

        /// <summary>
        /// Changes the team mode when the selected entry's TeamModeInt differs from the instance's
        /// numeric TeamingMode. The write goes to the string property TeamMode, using the entry's
        /// TeamModeAltString.
        /// </summary>
        public void ApplyTeamMode()
        {
            TraceObj trace = new TraceObj();
            bool bForce = false;

            try
            {
                string teamName = m_PROSet.m_SelectedMiniport.CimInstanceProperties["Caption"].Value.ToString();

                // A null SelectedItem or a key missing from m_TeamModeMap throws here and is
                // handled by the catch below.
                if (!m_TeamModeMap[TeamTypeCombobox.SelectedItem.ToString()].TeamModeInt.Equals((uint)m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamingMode"].Value))
                {
                    string newTeamMode = m_TeamModeMap[TeamTypeCombobox.SelectedItem.ToString()].TeamModeAltString;

                    CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateNewTeamMode(m_PROSet.m_SelectedMiniport, newTeamMode);
                    bool bYes = false;

                    m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out bYes, out bForce);
                    if (bYes == true)
                    {
                        m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamMode"].Value = newTeamMode;
                        m_PROSet.m_IntelNetQueryObject.SetObject(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_TeamList.Remove(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_TeamList.Add(m_PROSet.m_SelectedMiniport);
                        // Reloads the team settings panel from the re-fetched instance after the
                        // mode change.
                        m_PROSet.teamSettings.GetTeamSettings();
                        if (bForce == true)
                            m_bTeamInfoRebootRequired = true;
                    }
                }
            }
            catch
            {
                // The failure is logged, shown, and Apply and Discard are re-enabled; the finally
                // block runs in every case.
                trace.Error("Error occured applying Team mode");
                MessageBox.Show(this, OutputMessages.ACUTeamModeError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarRunning();
            }
        }

        /// <summary>
        /// Apply the team priority changes.
        /// </summary>
        /// <returns>True if the priority changes were applied, false if something went wrong in the process and the changes are not applied</returns>
        public bool ApplyTeamPriorities()
        {
            // Returns true when there was nothing to change or when the write succeeded. It
            // returns false when the receive load balancing check refuses, the user declines, or
            // an exception is caught.
            TraceObj trace = new TraceObj();
            bool bForce = false;
            bool priorityChanged = false;
            try
            {
                string strCurrentPrimary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
                string strCurrentSecondary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
                string strNewPrimary = PrimaryAdapterCombobox.SelectedItem.ToString();
                string strNewSecondary = SecondaryAdapterCombobox.SelectedItem.ToString();
                string teamName = m_PROSet.m_SelectedMiniport.CimInstanceProperties["Caption"].Value.ToString();

                // && binds tighter than ||, so a side counts as changed only if it differs from
                // both the stored value and its cache. Example: stored "NotSet" with the combobox
                // showing the none-selected text differs from "NotSet" but equals the cache, so it
                // counts as unchanged.
                if ((!strNewPrimary.Equals(strCurrentPrimary) && (!m_CachePrimaryComboboxValue.Equals(strNewPrimary))) || (!strNewSecondary.Equals(strCurrentSecondary)) && (!m_CacheSecondaryComboboxValue.Equals(strNewSecondary)))
                {
                    /// Make sure that RLB is not enabled and trying to set a primary to none selected.
                    CimInstance rlbInstance = Array.Find(m_PROSet.teamSettings.m_TeamSettings,
                                                         delegate(CimInstance rlb)
                                                         {
                                                             // Looks for the team setting whose RegistryKeyword
                                                             // is ReceiveLoadBalancing in the settings panel's
                                                             // m_TeamSettings; Array.Find returns null when there
                                                             // is none.
                                                             return rlb.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ReceiveLoadBalancing");
                                                         });
                    // Clearing the primary is refused while that setting's RegistryValue, read as
                    // Int64, equals the enabled constant. The early return still runs the finally
                    // block.
                    if (rlbInstance != null && strNewPrimary.Equals(OutputMessages.ACUNoneSelectedText) && ((Int64)rlbInstance.CimInstanceProperties["RegistryValue"].Value == Constants.TEAM_SETTING_RLB_ENABLED_REGISTRY_VALUE))
                    {
                        MessageBox.Show(this, OutputMessages.ACURLBEnabled, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        // error               
                        return priorityChanged;
                    }

                    /// Find the instances of the primaries
                    CimInstance newPrimaryInstance = m_PROSet.m_AdapterObjects.Find(delegate(CimInstance x)
                    {
                        // Adapters are matched on OriginalDisplayName. For the none-selected
                        // choice, Find returns null unless an adapter carries that exact name, and
                        // that null is passed on to validation and SetTeamPrimaries.
                        return x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(strNewPrimary);
                    });

                    CimInstance newSecondaryInstance = m_PROSet.m_AdapterObjects.Find(delegate(CimInstance x)
                    {
                        return x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(strNewSecondary);
                    });

                    bool bYes = false;
                    bool bRemovePrimary = false;
                    bool bRemoveSecondary = false;
                    // Starts true so that, when nothing is being removed, the primaries validation
                    // below still runs.
                    bool bRemoveAccepted = true;
                    /// Removing the primary before setting the new one will solve the intermittent problem
                    if (!strCurrentPrimary.Equals("NotSet") && strNewPrimary.Equals(OutputMessages.ACUNoneSelectedText))
                        bRemovePrimary = true;
                    if (!strCurrentSecondary.Equals("NotSet") && strNewSecondary.Equals(OutputMessages.ACUNoneSelectedText))
                        bRemoveSecondary = true;
                    if (bRemovePrimary || bRemoveSecondary)
                    {
                        // When removal is requested, the user's answer decides whether the rest of
                        // the change goes ahead.
                        CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateRemovePriority(m_PROSet.m_SelectedMiniport, bRemovePrimary, bRemoveSecondary);
                        m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out bYes, out bForce);
                        bRemoveAccepted = bYes;
                    }
                    // Primaries are validated unless both sides are being removed. Its bYes
                    // overwrites the removal answer, so the final go-ahead comes from the last
                    // dialog shown.
                    if (bRemoveAccepted && (!bRemovePrimary || !bRemoveSecondary))
                    {
                        CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateTeamPrimaries(m_PROSet.m_SelectedMiniport, newPrimaryInstance, newSecondaryInstance);
                        m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out bYes, out bForce);
                    }
                    if (bYes == true)
                    {

                        // First remove the priorities, removing the primary before setting the new one will solve the intermittent problem
                        if (bRemovePrimary)
                        {
                            CimInstance origPrimaryInstance = m_PROSet.m_AdapterObjects.Find(delegate(CimInstance x)
                            {
                                return x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(strCurrentPrimary);
                            });
                            m_PROSet.m_IntelNetQueryObject.RemovePriority(origPrimaryInstance);
                        }
                        if (bRemoveSecondary)
                        {
                            CimInstance origSecondaryInstance = m_PROSet.m_AdapterObjects.Find(delegate(CimInstance x)
                            {
                                return x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(strCurrentSecondary);
                            }); 
                            m_PROSet.m_IntelNetQueryObject.RemovePriority(origSecondaryInstance);
                        }
                        // Skipped only when both priorities were removed; otherwise the null
                        // instance for a none-selected side is passed through.
                        if (!bRemovePrimary || !bRemoveSecondary)
                            m_PROSet.m_IntelNetQueryObject.SetTeamPrimaries(m_PROSet.m_SelectedMiniport, newPrimaryInstance, newSecondaryInstance);

                        // Re-fetched so the caches and comboboxes can be reset from the stored
                        // PrimaryAdapter and SecondaryAdapter values.
                        m_PROSet.m_TeamList.Remove(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                        m_PROSet.m_TeamList.Add(m_PROSet.m_SelectedMiniport);
                        if (bForce == true)
                            m_bTeamInfoRebootRequired = true;

                        priorityChanged = true;
                    }
                }
                else
                {
                    priorityChanged = true;
                }
            }
            catch
            {
                // On failure priorityChanged keeps its value, which is false unless it was set
                // before the throw.
                trace.Error("Error occured applying Team priorities");
                MessageBox.Show(this, OutputMessages.ACUTeamPriorityError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarRunning();
            }

            return priorityChanged;
        }

        /// <summary>
        /// Discard the change made on the team type and primaries
        /// </summary>
        public void DiscardTeamInformation()
        {
            // Declared but not used below.
            TraceObj trace = new TraceObj();

            ///  If the team name is different, discard the changes
            if (!this.TeamNameTextbox.Text.Equals(m_PROSet.m_strSelectedMiniport))
            {
                PROSet.TextBoxAddText(this.TeamNameTextbox, m_PROSet.m_strSelectedMiniport);
            }

            // If the team mode has changed, discard the team mode change
            string teamMode = m_TeamModeMap[TeamTypeCombobox.SelectedItem.ToString()].TeamModeAltString;
            string currentMode = m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamMode"].Value.ToString();

            if (!teamMode.Equals(currentMode))
            {
                uint currentTeamMode = (uint)m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamingMode"].Value;

                // Same position search as GetTeamMode, but it stops at the first match;
                // selectedIndex falls back to 0 when nothing matches.
                int count = -1;
                int selectedIndex = 0;
                foreach (KeyValuePair<string, TeamMode> pair in m_TeamModeMap)
                {
                    ++count;

                    if (pair.Value.TeamModeInt == currentTeamMode)
                    {
                        selectedIndex = count;
                        break;
                    }
                }

                PROSet.ComboboxSelectedIndex(TeamTypeCombobox, selectedIndex);
            }

            // If the primaries has changed, discard the primaries change
            string strNewPrimary = PrimaryAdapterCombobox.Text;
            string strNewSecondary = SecondaryAdapterCombobox.Text;

            string strPrimary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
            string strSecondary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();

            // Re-selects when the text differs from the stored value, or when nothing is stored
            // but the text is not none-selected. Example: stored "NotSet" with the none-selected
            // text shown still re-selects, because the text differs from "NotSet", and it lands on
            // the same item.
            if (!strNewPrimary.Equals(strPrimary) || (strPrimary.Equals("NotSet") && !strNewPrimary.Equals(OutputMessages.ACUNoneSelectedText)))
            {
                if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString().Equals("NotSet"))
                {
                    PROSet.ComboboxSelectedIndex(this.PrimaryAdapterCombobox, this.PrimaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
                }
                else
                {
                    PROSet.ComboboxSelectedIndex(this.PrimaryAdapterCombobox, this.PrimaryAdapterCombobox.FindStringExact(strPrimary));
                }
            }

            // Same rule as for the primary. Each re-selection raises the SelectedIndexChanged
            // handlers, which may reset the other combobox when both texts match.
            if (!strNewSecondary.Equals(strSecondary) || (strSecondary.Equals("NotSet") && !strNewSecondary.Equals(OutputMessages.ACUNoneSelectedText)))
            {
                if (strSecondary.Equals("NotSet"))
                {
                    PROSet.ComboboxSelectedIndex(this.SecondaryAdapterCombobox, this.SecondaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
                }
                else
                {
                    PROSet.ComboboxSelectedIndex(this.SecondaryAdapterCombobox, this.SecondaryAdapterCombobox.FindStringExact(strSecondary));
                }
            }
        }

        /// Update the Apply and Discard buttons
        private void TeamNameTextbox_TextChanged(object sender, EventArgs e)
        {
            // Each name keystroke re-checks whether anything differs from the stored instance.
            UpdateApplyDiscardState();
        }

        /// <summary>
        /// Update the Apply and Discard buttons based upon selection
        /// If the new primary and the new secondary are the same, reset the secondary combobox to "None Selected"
        /// </summary>
        private void PrimaryAdapterCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The button state is computed before the duplicate check. If the secondary is then
            // reset to none-selected, its own handler runs and recomputes the state.
            UpdateApplyDiscardState();
            string strNewPrimary = PrimaryAdapterCombobox.Text;
            string strNewSecondary = SecondaryAdapterCombobox.Text;

            // Keeps the two choices distinct: picking the adapter already shown as secondary
            // resets the secondary to none-selected.
            if (strNewPrimary.Equals(strNewSecondary))
            {
                PROSet.ComboboxSelectedIndex(this.SecondaryAdapterCombobox, this.SecondaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
            }
        }

        /// <summary>
        /// Update the Apply and Discard buttons based upon selection
        /// If the new primary and the new secondary are the same, reset the primary combobox to "None Selected"
        /// </summary>
        private void SecondaryAdapterCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateApplyDiscardState();

            string strNewPrimary = PrimaryAdapterCombobox.Text;
            string strNewSecondary = SecondaryAdapterCombobox.Text;
            if (strNewSecondary.Equals(strNewPrimary))
            {
                // Mirror of the primary handler: picking the adapter already shown as primary
                // resets the primary to none-selected.
                PROSet.ComboboxSelectedIndex(PrimaryAdapterCombobox, PrimaryAdapterCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
            }
        }

        /// <summary>
        /// Turns Apply and Discard off only when every field matches the stored instance and the
        /// settings panel has no modified settings; otherwise it turns them on. With no team type
        /// selected it touches no buttons and returns true.
        /// </summary>
        public bool UpdateApplyDiscardState()
        {
            // If any item has changed, enable the apply and discard buttons
            bool bEnabled = true;

            if (TeamTypeCombobox.SelectedItem != null)
            {
                string newPrimary = PrimaryAdapterCombobox.Text;
                string newSecondary = SecondaryAdapterCombobox.Text;

                string strPrimary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
                string strSecondary = m_PROSet.m_SelectedMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();

                string currTeamType = m_TeamModeMap[TeamTypeCombobox.SelectedItem.ToString()].TeamModeAltString;
                string origTeamType = m_PROSet.m_SelectedMiniport.CimInstanceProperties["TeamMode"].Value.ToString();

                string newTeamName = TeamNameTextbox.Text;
                // The name is compared with the Team property here, whereas ApplyTeamName compares
                // it with Caption.
                string origTeamName = m_PROSet.m_SelectedMiniport.CimInstanceProperties["Team"].Value.ToString();

                // A stored "NotSet" paired with the none-selected text counts as unchanged, as
                // does an exact text match; the secondary check below follows the same rule.
                if (newPrimary.Equals(strPrimary) || ((strPrimary.Equals("NotSet")) && newPrimary.Equals(OutputMessages.ACUNoneSelectedText)))
                {
                    if (newSecondary.Equals(strSecondary) || ((strSecondary.Equals("NotSet")) && newSecondary.Equals(OutputMessages.ACUNoneSelectedText)))
                    {
                        if (currTeamType.Equals(origTeamType))
                        {
                            if (newTeamName.Equals(origTeamName))
                            {
                                // Edits in the team settings panel keep the buttons on even when
                                // this panel matches.
                                if (m_PROSet.teamSettings.m_ModifiedSettingList.Count == 0)
                                {
                                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, false);
                                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, false);
                                    bEnabled = false;
                                }
                            }
                        }
                    }
                }
                if (bEnabled == true)
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                }
            }
            return bEnabled;
        }

        /// <summary>
        /// Removes the selected team after a Yes/No warning and a validation prompt. On success the
        /// host's selection strings are cleared and the adapter list is refreshed.
        /// </summary>
        public void RemoveTeam()
        {
            TraceObj trace = new TraceObj();
            bool bForce = false;
            try
            {
                if (DialogResult.Yes == (MessageBox.Show(this, string.Format(OutputMessages.ACURemoveTeamWarning, m_PROSet.m_strSelectedMiniport), "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)))
                {
                    m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);
                    // A declined validation ends the progress bar through ProgressBarFinished; a
                    // successful removal leaves it running while the list refreshes.
                    m_PROSet.ProgressBarStart(1);

                        CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateRemoveTeam(m_PROSet.m_SelectedMiniport);
                        bool bYes = false;

                        m_PROSet.ProcessErrorMessages(result, OutputMessages.ACURemoveTeam, out bYes, out bForce);
                        if (bYes == true)
                        {
                            m_PROSet.m_IntelNetQueryObject.RemoveTeam(m_PROSet.m_SelectedMiniport);
                            m_PROSet.ProgressBarRunning();
                            // Cleared before RefreshAdapterList, so the refresh does not look for
                            // the removed team.
                            m_PROSet.m_strSelectedMiniport = null;
                            m_PROSet.m_strParentSelectedAdapter = null;
                            m_PROSet.RefreshAdapterList(false);
                            if (bForce == true)
                                this.m_bTeamInfoRebootRequired = true;
                        }
                        else
                            m_PROSet.ProgressBarFinished();
                }
            }
            catch
            {
                // Any failure in the dialog, validation, removal or refresh is reported and ends
                // the progress bar; CleanUp runs in all cases.
                trace.Error("Error occured removing team");
                MessageBox.Show(this, OutputMessages.ACURemoveTeamError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_PROSet.ProgressBarFinished();
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        /// <summary>
        /// Update the team primaries
        /// </summary>
        /// <param name="Team">Team instance</param>
        private void UpdateTeamPriorityControls(CimInstance Team)
        {
            // Maps "NotSet" to the none-selected text and resets both caches before selecting. A
            // following apply then treats the newly stored priorities as unchanged.
            string primary = Team.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
            string secondary = Team.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
            
            if (primary.Equals("NotSet"))
                m_CachePrimaryComboboxValue = OutputMessages.ACUNoneSelectedText;
            else
                m_CachePrimaryComboboxValue = primary;

            if (secondary.Equals("NotSet"))
                m_CacheSecondaryComboboxValue = OutputMessages.ACUNoneSelectedText;
            else
                m_CacheSecondaryComboboxValue = secondary;

            PROSet.ComboboxSelectedIndex(PrimaryAdapterCombobox, PrimaryAdapterCombobox.FindStringExact(m_CachePrimaryComboboxValue));
            PROSet.ComboboxSelectedIndex(SecondaryAdapterCombobox, SecondaryAdapterCombobox.FindStringExact(m_CacheSecondaryComboboxValue));
        }

        private void TeamTypeCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateApplyDiscardState();
        }

        private void TeamInfoArrow_Click(object sender, EventArgs e)
        {
            // A height equal to the header (34 in the designer) means collapsed. Collapsing first
            // saves the current height, so a height changed by the host is restored. Example: 336
            // collapses to 34 and expands back to 336.
            if (this.Height == TeamInfoHeader.Height)
            {   /// Expand the team Info section
                this.Height = this.fullHeight;
                this.TeamInfoArrow.Image = Resources._076_up;
            }
            else
            {   /// Shrink the team Info section
                this.fullHeight = this.Height;
                this.Height = TeamInfoHeader.Height;
                this.TeamInfoArrow.Image = Resources._078_down;
            }
        }

        private void TeamInfoArrow_MouseEnter(object sender, EventArgs e)
        {
            // The hand cursor marks the arrow as clickable; MouseLeave restores the default.
            this.Cursor = Cursors.Hand;
        }

        private void TeamInfoArrow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void PrimaryAdapterCombobox_DropDown(object sender, EventArgs e)
        {
            // Both adapter comboboxes let the host adjust the drop-down width each time the list
            // opens.
            m_PROSet.ResetComboboxDropDownWidth(sender);
        }

        private void SecondaryAdapterCombobox_DropDown(object sender, EventArgs e)
        {
            m_PROSet.ResetComboboxDropDownWidth(sender);
        }

        private void TeamInfoHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            // Same hand-cursor feedback as the arrow, for the help icon.
            this.Cursor = Cursors.Hand;
        }

        private void TeamInfoHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void TeamInfoHelpIcon_Click(object sender, EventArgs e)
        {
            // Opens the host's help panel at the entry for this section.
            m_PROSet.HelpPanelUp("TeamInformationPanelHelp");
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The adapter and team type comboboxes are drop-down lists with Sorted
        /// set, so items appear alphabetically and selections are made with FindStringExact rather
        /// than by insertion order. The value labels start at x 121 until
        /// SetTeamDriverNameVersionEthernetAddrLocation moves them.
        /// </summary>
        private void InitializeComponent()
        {
            this.TeamNameLabel = new System.Windows.Forms.Label();
            this.TeamTypeLabel = new System.Windows.Forms.Label();
            this.TeamDriverNameLabel = new System.Windows.Forms.Label();
            this.TeamNameTextbox = new System.Windows.Forms.TextBox();
            this.TeamTypeCombobox = new System.Windows.Forms.ComboBox();
            this.TeamDriverVersionLabel = new System.Windows.Forms.Label();
            this.TeamEthernetAddressLabel = new System.Windows.Forms.Label();
            this.TeamPrimaryAdapterLabel = new System.Windows.Forms.Label();
            this.SecondaryAdapterCombobox = new System.Windows.Forms.ComboBox();
            this.TeamSecondaryAdapterLabel = new System.Windows.Forms.Label();
            this.TeamDriverName = new System.Windows.Forms.Label();
            this.TeamDriverVersion = new System.Windows.Forms.Label();
            this.TeamEthernetAddress = new System.Windows.Forms.Label();
            this.PrimaryAdapterCombobox = new System.Windows.Forms.ComboBox();
            this.TeamInfoLabel = new System.Windows.Forms.Label();
            this.TeamInfoArrow = new System.Windows.Forms.PictureBox();
            this.TeamInfoHeader = new System.Windows.Forms.Panel();
            this.TeamInfoHelpIcon = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.TeamInfoArrow)).BeginInit();
            this.TeamInfoHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamInfoHelpIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // TeamNameLabel
            // 
            this.TeamNameLabel.AutoSize = true;
            this.TeamNameLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamNameLabel.Location = new System.Drawing.Point(4, 41);
            this.TeamNameLabel.Name = "TeamNameLabel";
            this.TeamNameLabel.Size = new System.Drawing.Size(46, 20);
            this.TeamNameLabel.TabIndex = 5;
            this.TeamNameLabel.Text = "Name:";
            // 
            // TeamTypeLabel
            // 
            this.TeamTypeLabel.AutoSize = true;
            this.TeamTypeLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamTypeLabel.Location = new System.Drawing.Point(4, 73);
            this.TeamTypeLabel.Name = "TeamTypeLabel";
            this.TeamTypeLabel.Size = new System.Drawing.Size(41, 20);
            this.TeamTypeLabel.TabIndex = 6;
            this.TeamTypeLabel.Text = "Type:";
            // 
            // TeamDriverNameLabel
            // 
            this.TeamDriverNameLabel.AutoSize = true;
            this.TeamDriverNameLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamDriverNameLabel.Location = new System.Drawing.Point(4, 101);
            this.TeamDriverNameLabel.Name = "TeamDriverNameLabel";
            this.TeamDriverNameLabel.Size = new System.Drawing.Size(85, 20);
            this.TeamDriverNameLabel.TabIndex = 7;
            this.TeamDriverNameLabel.Text = "Driver Name:";
            // 
            // TeamNameTextbox
            // 
            this.TeamNameTextbox.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamNameTextbox.Location = new System.Drawing.Point(121, 39);
            this.TeamNameTextbox.Name = "TeamNameTextbox";
            this.TeamNameTextbox.Size = new System.Drawing.Size(245, 24);
            this.TeamNameTextbox.TabIndex = 8;
            this.TeamNameTextbox.TextChanged += new System.EventHandler(this.TeamNameTextbox_TextChanged);
            // 
            // TeamTypeCombobox
            // 
            this.TeamTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TeamTypeCombobox.Font = new System.Drawing.Font("Intel Clear", 10F);
            this.TeamTypeCombobox.FormattingEnabled = true;
            this.TeamTypeCombobox.Location = new System.Drawing.Point(121, 69);
            this.TeamTypeCombobox.Name = "TeamTypeCombobox";
            this.TeamTypeCombobox.Size = new System.Drawing.Size(245, 28);
            this.TeamTypeCombobox.Sorted = true;
            this.TeamTypeCombobox.TabIndex = 9;
            this.TeamTypeCombobox.SelectedIndexChanged += new System.EventHandler(this.TeamTypeCombobox_SelectedIndexChanged);
            // 
            // TeamDriverVersionLabel
            // 
            this.TeamDriverVersionLabel.AutoSize = true;
            this.TeamDriverVersionLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamDriverVersionLabel.Location = new System.Drawing.Point(4, 127);
            this.TeamDriverVersionLabel.Name = "TeamDriverVersionLabel";
            this.TeamDriverVersionLabel.Size = new System.Drawing.Size(95, 20);
            this.TeamDriverVersionLabel.TabIndex = 10;
            this.TeamDriverVersionLabel.Text = "Driver Version:";
            // 
            // TeamEthernetAddressLabel
            // 
            this.TeamEthernetAddressLabel.AutoSize = true;
            this.TeamEthernetAddressLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamEthernetAddressLabel.Location = new System.Drawing.Point(4, 153);
            this.TeamEthernetAddressLabel.Name = "TeamEthernetAddressLabel";
            this.TeamEthernetAddressLabel.Size = new System.Drawing.Size(115, 20);
            this.TeamEthernetAddressLabel.TabIndex = 11;
            this.TeamEthernetAddressLabel.Text = "Ethernet Address:";
            // 
            // TeamPrimaryAdapterLabel
            // 
            this.TeamPrimaryAdapterLabel.AutoSize = true;
            this.TeamPrimaryAdapterLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamPrimaryAdapterLabel.Location = new System.Drawing.Point(4, 187);
            this.TeamPrimaryAdapterLabel.Name = "TeamPrimaryAdapterLabel";
            this.TeamPrimaryAdapterLabel.Size = new System.Drawing.Size(110, 20);
            this.TeamPrimaryAdapterLabel.TabIndex = 12;
            this.TeamPrimaryAdapterLabel.Text = "Primary Adapter:";
            // 
            // SecondaryAdapterCombobox
            // 
            this.SecondaryAdapterCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SecondaryAdapterCombobox.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.SecondaryAdapterCombobox.FormattingEnabled = true;
            this.SecondaryAdapterCombobox.Location = new System.Drawing.Point(8, 267);
            this.SecondaryAdapterCombobox.Name = "SecondaryAdapterCombobox";
            this.SecondaryAdapterCombobox.Size = new System.Drawing.Size(358, 27);
            this.SecondaryAdapterCombobox.Sorted = true;
            this.SecondaryAdapterCombobox.TabIndex = 15;
            this.SecondaryAdapterCombobox.DropDown += new System.EventHandler(this.SecondaryAdapterCombobox_DropDown);
            this.SecondaryAdapterCombobox.SelectedIndexChanged += new System.EventHandler(this.SecondaryAdapterCombobox_SelectedIndexChanged);
            // 
            // TeamSecondaryAdapterLabel
            // 
            this.TeamSecondaryAdapterLabel.AutoSize = true;
            this.TeamSecondaryAdapterLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamSecondaryAdapterLabel.Location = new System.Drawing.Point(4, 244);
            this.TeamSecondaryAdapterLabel.Name = "TeamSecondaryAdapterLabel";
            this.TeamSecondaryAdapterLabel.Size = new System.Drawing.Size(128, 20);
            this.TeamSecondaryAdapterLabel.TabIndex = 14;
            this.TeamSecondaryAdapterLabel.Text = "Secondary Adapter:";
            // 
            // TeamDriverName
            // 
            this.TeamDriverName.AutoSize = true;
            this.TeamDriverName.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.TeamDriverName.Location = new System.Drawing.Point(121, 102);
            this.TeamDriverName.Name = "TeamDriverName";
            this.TeamDriverName.Size = new System.Drawing.Size(0, 19);
            this.TeamDriverName.TabIndex = 16;
            // 
            // TeamDriverVersion
            // 
            this.TeamDriverVersion.AutoSize = true;
            this.TeamDriverVersion.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.TeamDriverVersion.Location = new System.Drawing.Point(121, 128);
            this.TeamDriverVersion.Name = "TeamDriverVersion";
            this.TeamDriverVersion.Size = new System.Drawing.Size(0, 19);
            this.TeamDriverVersion.TabIndex = 17;
            // 
            // TeamEthernetAddress
            // 
            this.TeamEthernetAddress.AutoSize = true;
            this.TeamEthernetAddress.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.TeamEthernetAddress.Location = new System.Drawing.Point(121, 154);
            this.TeamEthernetAddress.Name = "TeamEthernetAddress";
            this.TeamEthernetAddress.Size = new System.Drawing.Size(0, 19);
            this.TeamEthernetAddress.TabIndex = 18;
            // 
            // PrimaryAdapterCombobox
            // 
            this.PrimaryAdapterCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PrimaryAdapterCombobox.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.PrimaryAdapterCombobox.FormattingEnabled = true;
            this.PrimaryAdapterCombobox.Items.AddRange(new object[] {
            "Testing"});
            this.PrimaryAdapterCombobox.Location = new System.Drawing.Point(8, 211);
            this.PrimaryAdapterCombobox.Name = "PrimaryAdapterCombobox";
            this.PrimaryAdapterCombobox.Size = new System.Drawing.Size(358, 27);
            this.PrimaryAdapterCombobox.Sorted = true;
            this.PrimaryAdapterCombobox.TabIndex = 19;
            this.PrimaryAdapterCombobox.DropDown += new System.EventHandler(this.PrimaryAdapterCombobox_DropDown);
            this.PrimaryAdapterCombobox.SelectedIndexChanged += new System.EventHandler(this.PrimaryAdapterCombobox_SelectedIndexChanged);
            // 
            // TeamInfoLabel
            // 
            this.TeamInfoLabel.AutoSize = true;
            this.TeamInfoLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TeamInfoLabel.Location = new System.Drawing.Point(4, 4);
            this.TeamInfoLabel.Name = "TeamInfoLabel";
            this.TeamInfoLabel.Size = new System.Drawing.Size(136, 23);
            this.TeamInfoLabel.TabIndex = 0;
            this.TeamInfoLabel.Text = "Team Information";
            // 
            // TeamInfoArrow
            // 
            this.TeamInfoArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamInfoArrow.Image = Resources._076_up;
            this.TeamInfoArrow.Location = new System.Drawing.Point(346, 9);
            this.TeamInfoArrow.Name = "TeamInfoArrow";
            this.TeamInfoArrow.Size = new System.Drawing.Size(20, 12);
            this.TeamInfoArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamInfoArrow.TabIndex = 2;
            this.TeamInfoArrow.TabStop = false;
            this.TeamInfoArrow.Click += new System.EventHandler(this.TeamInfoArrow_Click);
            this.TeamInfoArrow.MouseEnter += new System.EventHandler(this.TeamInfoArrow_MouseEnter);
            this.TeamInfoArrow.MouseLeave += new System.EventHandler(this.TeamInfoArrow_MouseLeave);
            // 
            // TeamInfoHeader
            // 
            this.TeamInfoHeader.BackColor = System.Drawing.Color.LightGray;
            this.TeamInfoHeader.Controls.Add(this.TeamInfoHelpIcon);
            this.TeamInfoHeader.Controls.Add(this.TeamInfoArrow);
            this.TeamInfoHeader.Controls.Add(this.TeamInfoLabel);
            this.TeamInfoHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.TeamInfoHeader.Location = new System.Drawing.Point(0, 0);
            this.TeamInfoHeader.Name = "TeamInfoHeader";
            this.TeamInfoHeader.Size = new System.Drawing.Size(375, 34);
            this.TeamInfoHeader.TabIndex = 4;
            // 
            // TeamInfoHelpIcon
            // 
            this.TeamInfoHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamInfoHelpIcon.Image = Resources.help_grey;
            this.TeamInfoHelpIcon.Location = new System.Drawing.Point(317, 5);
            this.TeamInfoHelpIcon.Name = "TeamInfoHelpIcon";
            this.TeamInfoHelpIcon.Size = new System.Drawing.Size(23, 21);
            this.TeamInfoHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamInfoHelpIcon.TabIndex = 3;
            this.TeamInfoHelpIcon.TabStop = false;
            this.TeamInfoHelpIcon.Click += new System.EventHandler(this.TeamInfoHelpIcon_Click);
            this.TeamInfoHelpIcon.MouseEnter += new System.EventHandler(this.TeamInfoHelpIcon_MouseEnter);
            this.TeamInfoHelpIcon.MouseLeave += new System.EventHandler(this.TeamInfoHelpIcon_MouseLeave);
            // 
            // TeamInformation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.PrimaryAdapterCombobox);
            this.Controls.Add(this.TeamEthernetAddress);
            this.Controls.Add(this.TeamDriverVersion);
            this.Controls.Add(this.TeamDriverName);
            this.Controls.Add(this.SecondaryAdapterCombobox);
            this.Controls.Add(this.TeamSecondaryAdapterLabel);
            this.Controls.Add(this.TeamPrimaryAdapterLabel);
            this.Controls.Add(this.TeamEthernetAddressLabel);
            this.Controls.Add(this.TeamDriverVersionLabel);
            this.Controls.Add(this.TeamTypeCombobox);
            this.Controls.Add(this.TeamNameTextbox);
            this.Controls.Add(this.TeamDriverNameLabel);
            this.Controls.Add(this.TeamTypeLabel);
            this.Controls.Add(this.TeamNameLabel);
            this.Controls.Add(this.TeamInfoHeader);
            this.Name = "TeamInformation";
            this.Size = new System.Drawing.Size(375, 336);
            ((System.ComponentModel.ISupportInitialize)(this.TeamInfoArrow)).EndInit();
            this.TeamInfoHeader.ResumeLayout(false);
            this.TeamInfoHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamInfoHelpIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
