using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;
using System.Linq;
using System.Threading;

namespace Intel.Network
{
    /// <summary>
    /// Settings panel that shows and changes the selected adapter's team membership and priority
    /// role, and opens the team wizard.
    /// </summary>
    public class Teaming : UserControl
    {
        /// <summary>
        /// Warning code that ApplyAssignFromTeamToTeam strips from validation results and turns
        /// into one Yes/No prompt.
        /// </summary>
        private const uint ActionCausesConnectivityLossWarning = 822083589;
        /// <summary>
        /// Warning code dropped from the add validation when an adapter moves between teams.
        /// </summary>
        private const uint VLANsTransferredToTeamWarning = 822083601;

        private PROSet m_PROSet;
        /// <summary>
        /// Team of the selected adapter, or null when it has none. Set by GetTeamPriority, by
        /// SetupRemoveFromTeamButton and after a move between teams.
        /// </summary>
        private CimInstance m_TeamMiniport;
        private int fullHeight;
        /// <summary>
        /// Written only while the selected adapter is a team member; null after a failed fetch.
        /// </summary>
        private CimInstance[] m_TeamSettings;
        /// <summary>
        /// Set by SelectedIndexChanged: true when the combobox differs from the stored team or
        /// role.
        /// </summary>
        public bool m_bTeamChanged;
        public bool m_bPriorityChanged;
        /// <summary>
        /// Reset at the start of ApplyTeamingConfiguration and set when any validation it triggers
        /// reports a reboot.
        /// </summary>
        public bool m_bTeamingConfigurationRebootRequired;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel TeamingHeader;
        private System.Windows.Forms.PictureBox TeamingArrow;
        private System.Windows.Forms.Label TeamingLabel;
        private System.Windows.Forms.Label TeamLabel;
        private System.Windows.Forms.Label PriorityLabel;
        private System.Windows.Forms.ComboBox TeamCombobox;
        private System.Windows.Forms.ComboBox PriorityCombobox;
        private System.Windows.Forms.Label TeamDescriptionLabel;
        public System.Windows.Forms.Button CreateTeamButton;
        private System.Windows.Forms.PictureBox TeamingHelpIcon;
        public System.Windows.Forms.Panel TeamingBodyPanel;

        public Teaming()
        {
            
            InitializeComponent();
             
            PROSet.ModifyControlLabel(TeamingLabel, OutputMessages.ACUTeamingLabel);
            PROSet.ModifyControlLabel(TeamDescriptionLabel, OutputMessages.ACUTeamingPanelDescription);
            PROSet.ModifyControlLabel(TeamLabel, OutputMessages.ACUTeamLabel);
            PROSet.ModifyControlLabel(PriorityLabel, OutputMessages.ACUPriorityLabel);
            PROSet.SetControlText(CreateTeamButton, OutputMessages.ACUCreateTeamText);
            // Starts at the designer font size of CreateTeamButton so that the first measurement
            // matches what is shown.
            Font createNewTeamFont = new Font("Intel Clear", 9.749999f);
            Size textSize = TextRenderer.MeasureText(CreateTeamButton.Text, createNewTeamFont);
            // Shrinks the button font in 0.75 pt steps until the localized caption fits, e.g.
            // 9.75, 9.0, 8.25. The measuring font tracks the button's size and is replaced each
            // step, because the button is given its own Font instance.
            while (textSize.Width >= CreateTeamButton.Width)
            {
                float fontSize = CreateTeamButton.Font.Size - 0.75f;
                PROSet.SetControlFont(CreateTeamButton, new Font("Intel Clear", fontSize));
                createNewTeamFont.Dispose();
                createNewTeamFont = new Font("Intel Clear", fontSize);
                textSize = TextRenderer.MeasureText(CreateTeamButton.Text, createNewTeamFont);
            }
            createNewTeamFont.Dispose();

            // When a localized label runs into the team combobox, the combobox's left edge moves
            // to the label's right edge while its right edge stays put. The priority combobox
            // copies the width and position so both stay aligned. Example: label right 120 and
            // combobox 104..380 become combobox 120..380, width 260.
            if (TeamLabel.Right >= TeamCombobox.Left)
            {
                PROSet.SetControlWidth(TeamCombobox, TeamCombobox.Right - TeamLabel.Right);
                TeamCombobox.Location = new System.Drawing.Point( TeamLabel.Right, TeamCombobox.Top);
                PROSet.SetControlWidth(PriorityCombobox, TeamCombobox.Width);
                PriorityCombobox.Location = new System.Drawing.Point(TeamCombobox.Left, PriorityCombobox.Top);
            }

            // Runs after the team-label check and reuses TeamCombobox.Right, so the longer of the
            // two labels decides the final left edge of both comboboxes.
            if (PriorityLabel.Right >= PriorityCombobox.Left)
            {
                PROSet.SetControlWidth(PriorityCombobox, TeamCombobox.Right - PriorityLabel.Right);
                PriorityCombobox.Location = new System.Drawing.Point(PriorityLabel.Right, PriorityCombobox.Top);
                PROSet.SetControlWidth(TeamCombobox, PriorityCombobox.Width);
                TeamCombobox.Location = new System.Drawing.Point(PriorityCombobox.Left, TeamCombobox.Top);
            }

            // Captured after the layout changes above and used to restore the height on expand.
            fullHeight = this.Height;
        }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Read by RemoveTeamMember: while false, it neither reloads the adapter list nor touches
        /// the progress bar after a removal. ApplyAssignFromTeamToTeam holds it false for its whole
        /// run.
        /// </summary>
        private bool m_bDo_Refresh = true;

        /// <summary>
        /// Rebuilds both comboboxes from m_TeamList and the selected adapter's membership, and
        /// fetches the team's settings.
        /// </summary>
        public void GetTeamPriority()
        {
            TraceObj trace = new TraceObj();

            PROSet.ClearCombobox(TeamCombobox);
            PROSet.ClearCombobox(PriorityCombobox);

            PROSet.SetControlEnabled(TeamCombobox, true);
            PROSet.SetControlEnabled(PriorityCombobox, true);

            // Both comboboxes are Sorted, so item positions depend on the localized strings. Every
            // selection below therefore goes through FindStringExact rather than a fixed index.
            PROSet.ComboBoxAddItems(TeamCombobox, OutputMessages.ACUUnteamedText);
            PROSet.ComboBoxAddItems(PriorityCombobox, OutputMessages.ACUPrimaryText);
            PROSet.ComboBoxAddItems(PriorityCombobox, OutputMessages.ACUSecondaryText);
            PROSet.ComboBoxAddItems(PriorityCombobox, OutputMessages.ACUNoneSelectedText);


            // The Team bit in ExtendedStatus marks the adapter as already belonging to a team.
            bool extended = (((ulong)m_PROSet.m_SelectedMiniport.CimInstanceProperties["ExtendedStatus"].Value & 
                                (ulong)ExtendedStatus.Team) == (ulong)ExtendedStatus.Team);
            if (m_PROSet.m_TeamList.Count > 0)
            {
                foreach (CimInstance teamObject in m_PROSet.m_TeamList)
                {
                    PROSet.ComboBoxAddItems(TeamCombobox, teamObject.CimInstanceProperties["Team"].Value);
                }

                if (extended)
                {
                    // Selects the team from the parent of the selected tree node, so team members
                    // are expected to appear as children of their team's node.
                    PROSet.ComboboxSelectedIndex(TeamCombobox, TeamCombobox.FindStringExact(m_PROSet.MiniportTreeView.SelectedNode.Parent.Text));
                    for (int i = 0; i < m_PROSet.m_TeamList.Count; i++)
                    {
                        // The first team whose name occurs inside the adapter's Name is taken as
                        // its team.
                        if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["Name"].Value.ToString().Contains(m_PROSet.m_TeamList[i].CimInstanceProperties["Team"].Value.ToString()))
                        {
                            m_TeamMiniport = m_PROSet.m_TeamList[i];
                            break;
                        }
                    }
                    if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_TeamMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString()))
                    {
                        PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUPrimaryText));
                    }
                    else if (m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_TeamMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString()))
                    {
                        PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUSecondaryText));
                    }
                    else
                    {
                        PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
                    }

                    // Cleared first so that a failed query leaves null rather than the previous
                    // adapter's settings. ApplyPriority treats null as no settings.
                    m_TeamSettings = null;
                    try
                    {
                        m_TeamSettings = m_PROSet.m_IntelNetQueryObject.GetTeamSettings(m_TeamMiniport, null, null);
                    }
                    catch
                    {
                        trace.Error("Unable to get team settings");
                    }
                    finally
                    {
                        m_PROSet.m_IntelNetQueryObject.CleanUp();
                    }
                }
                else
                {
                    // Not in a team: Unteamed is shown and priority is disabled.
                    PROSet.ComboboxSelectedIndex(TeamCombobox, TeamCombobox.FindStringExact(OutputMessages.ACUUnteamedText));
                    PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
                    PROSet.SetControlEnabled(PriorityCombobox, false);
                }
            }
            else
            {
                // With no teams at all only Unteamed is available, so both comboboxes are
                // disabled.
                PROSet.ComboboxSelectedIndex(TeamCombobox, TeamCombobox.FindStringExact(OutputMessages.ACUUnteamedText));
                PROSet.SetControlEnabled(TeamCombobox, false);
                PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
                PROSet.SetControlEnabled(PriorityCombobox, false);
            }
            m_PROSet.ProgressBarRunning();
        }


        /// <summary>
        /// Chooses one path: leave the team, join a team, or, for a current member, move and/or
        /// change priority.
        /// </summary>
        public void ApplyTeamingConfiguration()
        {
            // Reset so that the flag reflects only this apply.
            m_bTeamingConfigurationRebootRequired = false;
            bool extended = (((ulong)m_PROSet.m_SelectedMiniport.CimInstanceProperties["ExtendedStatus"].Value &
                                (ulong)ExtendedStatus.Team) == (ulong)ExtendedStatus.Team);

            String str_TeamComboBox = TeamCombobox.Text;

            if (extended && str_TeamComboBox.Equals(OutputMessages.ACUUnteamedText))
            {
                // Makes RemoveTeamMember reload the adapter list afterwards.
                m_bDo_Refresh = true;
                RemoveTeamMember();

                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            else if (!extended && !str_TeamComboBox.Equals(OutputMessages.ACUUnteamedText))
            {
                ApplyAssignAdapterToTeam();
            }
            else if (m_TeamMiniport != null)
            {
                String originalStr_TeamComboBox = m_TeamMiniport.CimInstanceProperties["Team"].Value.ToString();
                String originalPrimary_Adapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
                String originalPriority = m_TeamMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
                String originalSecondary_Adapter = m_TeamMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
                String priorityComboboxString = PriorityCombobox.Text;

                // The team, adapter and role values above were read before any move, so the
                // priority test below compares against the old team's roles. If a move happened,
                // ApplyAssignFromTeamToTeam has already pointed m_TeamMiniport at the destination
                // team, and ApplyPriority then works on that team.
                if (!str_TeamComboBox.Equals(originalStr_TeamComboBox))
                {
                    ApplyAssignFromTeamToTeam();
                }
                // Applies priority only when the chosen role differs from the adapter's stored
                // role. Example: the adapter is the team's PrimaryAdapter and Primary is chosen,
                // so nothing is sent. Choosing None Selected instead calls ApplyPriority to clear
                // the role.
                if ((!originalPrimary_Adapter.Equals(originalPriority) && priorityComboboxString.Equals(OutputMessages.ACUPrimaryText)) ||
                    (!originalPrimary_Adapter.Equals(originalSecondary_Adapter) && priorityComboboxString.Equals(OutputMessages.ACUSecondaryText)) ||
                    ((originalPrimary_Adapter.Equals(originalPriority) || originalPrimary_Adapter.Equals(originalSecondary_Adapter)) && priorityComboboxString.Equals(OutputMessages.ACUNoneSelectedText)))
                {
                    ApplyPriority(priorityComboboxString);
                }
            }
        }

        /// <summary>
        /// Validates before changing anything. On a bad result nothing is changed and Apply/Discard
        /// are re-enabled.
        /// </summary>
        public void ApplyAssignAdapterToTeam()
        {
            TraceObj trace = new TraceObj();
            bool bRebootRequired = false;
            bool bMoveVLAN = false;
            m_PROSet.ProgressBarStart(1);
            bool bRefreshTree = false;
            string NewTeamString = TeamCombobox.Text;
            String myMiniportKey = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
            try
            {
                m_PROSet.ProgressUpdate("Applying Team changes");
                CimInstance destTeam = m_PROSet.m_TeamList.Find(x => x.CimInstanceProperties["Team"].Value.ToString().Equals(NewTeamString));
                List<CimInstance> membersToAdd = new List<CimInstance>();

                membersToAdd.Add(m_PROSet.m_SelectedMiniport);
                CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateAddTeamMembers(destTeam, membersToAdd.ToArray());
                bMoveVLAN = m_PROSet.CheckIfVLANsMoveToTeam(result);

                bool goodResult = false;
                m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeaming, out goodResult, out bRebootRequired);

                if (goodResult)
                {
                    // VLAN handling for the port happens before it joins the team, with bMoveVLAN
                    // taken from the validation result.
                    m_PROSet.RemoveVLANsOnPort(membersToAdd, bMoveVLAN);

                    m_PROSet.m_IntelNetQueryObject.CreateTeamMember(destTeam, m_PROSet.m_SelectedMiniport);
                    // Selection is cleared before the node is removed, so no selection refers to a
                    // removed node. The node is re-added under the team in finally.
                    PROSet.TreeviewSelectedNodeToNull(m_PROSet.MiniportTreeView);
                    m_PROSet.TreeViewRemoveNodeByKey(m_PROSet.MiniportTreeView, myMiniportKey);
                    bRefreshTree = true;

                    // The cached adapter object is swapped for a freshly read one, keeping
                    // m_AdapterObjects and m_SelectedMiniport pointing at the same instance.
                    m_PROSet.m_AdapterObjects.Remove(m_PROSet.m_SelectedMiniport);
                    m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                    m_PROSet.m_AdapterObjects.Add(m_PROSet.m_SelectedMiniport);

                    m_PROSet.ProgressBarRunning();

                    if (bRebootRequired)
                    {
                        m_bTeamingConfigurationRebootRequired = true;
                    }
                }
                else
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                }
            }
            catch
            {
                trace.Error("Error occured assigning adapter to a team");
                MessageBox.Show(this, OutputMessages.ACUTeamingError, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarFinished();
                if (bRefreshTree)
                {
                    m_PROSet.TreeViewAddChildNodes(m_PROSet.MiniportTreeView, myMiniportKey, NewTeamString);
                    m_PROSet.TreeViewSelectedChildNodeKey(m_PROSet.MiniportTreeView, NewTeamString, myMiniportKey);
                    PROSet.TreeViewSort(m_PROSet.MiniportTreeView);
                    PROSet.SetControlEnabled(m_PROSet.MiniportTreeView, false);
                    PROSet.SetControlEnabled(m_PROSet.TabsPanel, false);
                }
            }
        }

        /// <summary>
        /// Two validations, leaving the current team and joining the new one, must both pass before
        /// anything changes.
        /// </summary>
        public void ApplyAssignFromTeamToTeam()
        {
            TraceObj trace = new TraceObj();
            bool bRebootRequired = false;
            m_bDo_Refresh = false;
            bool bRefreshTree = false;
            string NewTeamString = TeamCombobox.Text;
            String strPhysicalAdapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();

            try
            {
                m_PROSet.ProgressBarStart(2);
                m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);

                bool application_connectivityWarning = false;

                CimInstance[] adaptersInTeam = m_PROSet.m_IntelNetQueryObject.AssociationQuery(m_TeamMiniport, "IANET_PhysicalEthernetAdapter");
                CimInstance[] members = Array.FindAll(adaptersInTeam, x => !x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_PROSet.m_strSelectedMiniport));
                CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateModifyTeamMembers(m_TeamMiniport, members);

                // The connectivity-loss warning is taken out of both validation results and
                // remembered. The user then gets one Yes/No prompt after both validations pass,
                // instead of having it reported by ProcessErrorMessages.
                if (m_PROSet.RemoveWarningMessage(result, ActionCausesConnectivityLossWarning))
                    application_connectivityWarning = true;

                bool goodResult = false;
                m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeaming, out goodResult, out bRebootRequired);
                if (!goodResult)
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                    return;
                }

                CimInstance destTeam = m_PROSet.m_TeamList.Find(x => x.CimInstanceProperties["Team"].Value.ToString().Equals(NewTeamString));
                List<CimInstance> membersToAdd = new List<CimInstance>();

                membersToAdd.Add(m_PROSet.m_SelectedMiniport);
                CimMethodResult result1 = m_PROSet.m_IntelNetQueryObject.ValidateAddTeamMembers(destTeam, membersToAdd.ToArray());
                // The VLAN-transfer warning is dropped from the add result without any prompt.
                m_PROSet.RemoveWarningMessage(result1, VLANsTransferredToTeamWarning);
                if (m_PROSet.RemoveWarningMessage(result1, ActionCausesConnectivityLossWarning))
                    application_connectivityWarning = true;

                // goodResult and bRebootRequired are reassigned from the add validation here, so
                // only this second result decides whether the move goes ahead and whether a reboot
                // is flagged.
                m_PROSet.ProcessErrorMessages(result1, OutputMessages.ACUTeaming, out goodResult, out bRebootRequired);

                if (!goodResult)
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                }
                else if (application_connectivityWarning &&
                         MessageBox.Show(this, OutputMessages.ACUConnectivityMsg, "Intel® PROSet Adapter Configuration Utility",
                                        MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                }
                else
                {
                    // The adapter leaves its old team before joining the new one.
                    m_PROSet.m_IntelNetQueryObject.RemoveTeamMember(m_PROSet.m_SelectedMiniport);
                    PROSet.TreeviewSelectedNodeToNull(m_PROSet.MiniportTreeView);
                    m_PROSet.TreeViewRemoveChildNode(m_PROSet.MiniportTreeView, strPhysicalAdapter);
                    m_PROSet.ProgressBarRunning();

                    m_PROSet.m_IntelNetQueryObject.CreateTeamMember(destTeam, m_PROSet.m_SelectedMiniport);
                    m_PROSet.ProgressBarRunning();
                    bRefreshTree = true;

                    m_PROSet.m_AdapterObjects.Remove(m_PROSet.m_SelectedMiniport);
                    m_PROSet.m_SelectedMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_PROSet.m_SelectedMiniport);
                    m_PROSet.m_AdapterObjects.Add(m_PROSet.m_SelectedMiniport);

                    // Re-pointed at the destination team so that a priority change applied right
                    // after the move, in the same ApplyTeamingConfiguration call, goes to the new
                    // team rather than the one just left.
                    m_TeamMiniport = CommonCode.First(m_PROSet.m_IntelNetQueryObject.AssociationQuery(m_PROSet.m_SelectedMiniport, "IANET_TeamOfAdapters"));

                    if (bRebootRequired)
                    {
                        m_bTeamingConfigurationRebootRequired = true;
                    }
                }
            }
            catch
            {
                trace.Error("Error occured applying team member from one team to another");
                MessageBox.Show(this, OutputMessages.ACUTeamingError, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                // Restored in finally so that the early return after a failed remove validation
                // also leaves it true.
                m_bDo_Refresh = true;
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarFinished();
                if (bRefreshTree)
                {
                    m_PROSet.TreeViewAddChildNodes(m_PROSet.MiniportTreeView, strPhysicalAdapter, NewTeamString);
                    m_PROSet.TreeViewSelectedChildNodeKey(m_PROSet.MiniportTreeView, NewTeamString, strPhysicalAdapter);
                    PROSet.TreeViewSort(m_PROSet.MiniportTreeView);
                    PROSet.SetControlEnabled(m_PROSet.MiniportTreeView, false);
                    PROSet.SetControlEnabled(m_PROSet.TabsPanel, false);
                }
            }
        }

        /// <summary>
        /// Sets or clears this adapter's primary or secondary role in m_TeamMiniport after
        /// validation.
        /// </summary>
        public void ApplyPriority(String PriorityComboboxString)
        {
            TraceObj trace = new TraceObj();
            bool bRebootRequired = false;

            CimInstance primary_Adapter = null;
            CimInstance secondary_Adapter = null;
            String stradapterCount = m_TeamMiniport.CimInstanceProperties["AdapterCount"].Value.ToString();
            String originalPriority = m_TeamMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
            String originalSecondary_Adapter = m_TeamMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
            String thisPRO100PlusAdapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();

            // Secondary is refused when the team has one member or its PrimaryAdapter is "NotSet".
            if (stradapterCount.Equals("1") || originalPriority.Equals("NotSet"))
            {
                if (PriorityComboboxString.Equals(OutputMessages.ACUSecondaryText))
                {
                    MessageBox.Show(this, OutputMessages.ACUTeamPrimarySetError, "Intel® PROSet Adapter Configuration Utility",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                    return;
                }
            }

            // m_TeamSettings is null when GetTeamSettings failed. It is then treated as an empty
            // set, so RLB is null and the receive-load-balancing check below is skipped.
            CimInstance RLB = Array.Find(m_TeamSettings ?? new CimInstance[0], rlb => rlb.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ReceiveLoadBalancing"));

            // Clearing the primary role is refused while ReceiveLoadBalancing holds the enabled
            // value. The unboxing cast requires RegistryValue to hold a long. These checks run
            // before the try, so an exception here reaches the caller instead of the error dialog.
            if (RLB != null && thisPRO100PlusAdapter.Equals(originalPriority) && PriorityComboboxString.Equals(OutputMessages.ACUNoneSelectedText) && (long)RLB.CimInstanceProperties["RegistryValue"].Value == Constants.TEAM_SETTING_RLB_ENABLED_REGISTRY_VALUE)
            {
                MessageBox.Show(this, OutputMessages.ACURLBEnabled, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                return;
            }

            m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);

            try
            {
                m_PROSet.ProgressBarStart(1);

                bool goodResult = false;
                bool reset_Primary_Adapter = false;   //  Set Primary adapter to "None Selected"
                bool reset_Secondary_Adapter = false; //  Set Secondary adapter to "None Selected"

                // Primary or Secondary passes this adapter in that slot with the other slot null.
                // None Selected clears whichever role the adapter holds now.
                if (PriorityComboboxString.Equals(OutputMessages.ACUPrimaryText))
                {
                    primary_Adapter = m_PROSet.m_SelectedMiniport;
                }
                else if (PriorityComboboxString.Equals(OutputMessages.ACUSecondaryText))
                {
                    secondary_Adapter = m_PROSet.m_SelectedMiniport;
                }
                else if (thisPRO100PlusAdapter.Equals(originalPriority))
                {
                    reset_Primary_Adapter = true;
                }
                else if (thisPRO100PlusAdapter.Equals(originalSecondary_Adapter))
                {
                    reset_Secondary_Adapter = true;
                }
                else
                {
                    // None Selected on an adapter that holds no role has nothing to apply. The
                    // finally block still runs.
                    return;
                }

                if (reset_Primary_Adapter || reset_Secondary_Adapter)
                {
                    //  Setting to none-selected.  Remove primary if there.
                    CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateRemovePriority(m_TeamMiniport, reset_Primary_Adapter, reset_Secondary_Adapter);
                    m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out goodResult, out bRebootRequired);
                }
                else
                {
                    CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateTeamPrimaries(m_TeamMiniport, primary_Adapter, secondary_Adapter);
                    m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTeamInfoTitle, out goodResult, out bRebootRequired);
                }

                if (!goodResult)
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                    return;
                }

                if (reset_Primary_Adapter || reset_Secondary_Adapter)
                {
                    m_PROSet.m_IntelNetQueryObject.RemovePriority(m_PROSet.m_SelectedMiniport);
                }
                else
                { 
                    m_PROSet.m_IntelNetQueryObject.SetTeamPrimaries(m_TeamMiniport, primary_Adapter, secondary_Adapter);
                }
                // The cached team is refreshed the same way as the adapter cache, so m_TeamList
                // and m_TeamMiniport share one instance.
                m_PROSet.m_TeamList.Remove(m_TeamMiniport);
                m_TeamMiniport = m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(m_TeamMiniport);
                m_PROSet.m_TeamList.Add(m_TeamMiniport);
                m_PROSet.ProgressBarRunning();

                if (bRebootRequired)
                {
                    m_bTeamingConfigurationRebootRequired = true;
                }
            }
            catch
            {
                trace.Error("Error occured applying Team priorities");
                MessageBox.Show(this, OutputMessages.ACUTeamingPriorityError, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                m_PROSet.ProgressBarFinished();
            }
        }

        /// <summary>
        /// Puts both comboboxes back to the stored team and role.
        /// </summary>
        public void DiscardTeamPriority()
        {
            TraceObj trace = new TraceObj();
            // Without a team only the team combobox is reset; the priority combobox is left as it
            // is.
            if (m_TeamMiniport == null)
            {
                PROSet.ComboboxSelectedIndex(TeamCombobox, TeamCombobox.FindStringExact(OutputMessages.ACUUnteamedText));
                return;
            }

            String originalStr_TeamComboBox = m_TeamMiniport.CimInstanceProperties["Team"].Value.ToString();
            if (!TeamCombobox.Text.Equals(originalStr_TeamComboBox))
            {
                PROSet.ComboboxSelectedIndex(TeamCombobox, TeamCombobox.FindStringExact(originalStr_TeamComboBox));
            }

            String originalPrimary_Adapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
            String originalPriority = m_TeamMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
            String originalSecondary_Adapter = m_TeamMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
            String priorityComboboxString = PriorityCombobox.Text;

            if ((originalPrimary_Adapter.Equals(originalPriority)) && (!priorityComboboxString.Equals(OutputMessages.ACUPrimaryText)) )
            {
                PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUPrimaryText));
            }
            else if ((originalPrimary_Adapter.Equals(originalSecondary_Adapter)) && (!priorityComboboxString.Equals(OutputMessages.ACUSecondaryText)))
            {
                PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUSecondaryText));
            }
            else if (!originalPrimary_Adapter.Equals(originalPriority) && !originalPrimary_Adapter.Equals(originalSecondary_Adapter))
            {
                PROSet.ComboboxSelectedIndex(PriorityCombobox, PriorityCombobox.FindStringExact(OutputMessages.ACUNoneSelectedText));
            }
        }

        /// <summary>
        /// Only ever shows the button; it is not hidden here when there is no team.
        /// </summary>
        public void SetupRemoveFromTeamButton()
        {
            m_TeamMiniport = CommonCode.First(m_PROSet.m_IntelNetQueryObject.AssociationQuery(m_PROSet.m_SelectedMiniport, "IANET_TeamOfAdapters"));

            if (m_TeamMiniport != null)
                PROSet.SetControlVisible(m_PROSet.RemoveFromTeamButtonPanel, true);
        }

        /// <summary>
        /// Removes the selected adapter from m_TeamMiniport after confirmation, or removes the
        /// whole team when it is the last member.
        /// </summary>
        public void RemoveTeamMember()
        {
            TraceObj trace = new TraceObj();
            bool goodResult = false;
            bool bRebootRequired = false;
            bool bRefreshTree = false;
            try
            {
                m_PROSet.ProgressBarStart(1);
                m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);
                String strPhysicalAdapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
                CimInstance[] adaptersInTeam = m_PROSet.m_IntelNetQueryObject.AssociationQuery(m_TeamMiniport, "IANET_PhysicalEthernetAdapter");
                bool bRemoved = false;

                // With one member left, the whole team is validated and removed on Yes, instead of
                // the member alone.
                if (adaptersInTeam.Count() == 1)
                {
                    //  Do you want to remove team and parent port?
                    DialogResult result = MessageBox.Show(this, OutputMessages.ACUTeamingMustIncludeOneIntelAdapter, "Intel® PROSet Adapter Configuration Utility",
                                                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                    if (result == DialogResult.Yes)
                    {
                        CimMethodResult cResult = m_PROSet.m_IntelNetQueryObject.ValidateRemoveTeam(m_TeamMiniport);
                        m_PROSet.ProcessErrorMessages(cResult, OutputMessages.ACURemoveTeam, out goodResult, out bRebootRequired);

                        if (goodResult)
                        {
                            m_PROSet.m_IntelNetQueryObject.RemoveTeam(m_TeamMiniport);
                            bRemoved = true;
                        }
                    }
                    else if (result == DialogResult.No)
                    {
                        PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                        PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                    }
                    else
                        bRemoved = true;
                }
                else
                {
                    //Do list and show confirmation message
                    if (MessageBox.Show(this, String.Format(OutputMessages.ACURemoveTeamMemberWarning, strPhysicalAdapter, m_PROSet.m_strParentSelectedAdapter),
                                    "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
                        // Validation runs on the members that would remain, which is everyone
                        // except the selected adapter.
                        CimInstance[] members = Array.FindAll(adaptersInTeam, x => !x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_PROSet.m_strSelectedMiniport));

                        CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateModifyTeamMembers(m_TeamMiniport, members);

                        bool remainderGood = false;
                        m_PROSet.ProcessErrorMessages(result, OutputMessages.ACURemoveMemberAdapter, out remainderGood, out bRebootRequired);
                        if (!remainderGood)
                        {
                            PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                            PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                        }
                        else
                        {
                            m_PROSet.m_IntelNetQueryObject.RemoveTeamMember(m_PROSet.m_SelectedMiniport);
                            bRemoved = true;
                        }
                    }
                }

                // After a removal, the adapter is selected again by its own name with no parent,
                // and the adapter list is reloaded.
                if (bRemoved)
                {
                    bRefreshTree = true;

                    m_PROSet.ProgressBarRunning();
                    if (m_bDo_Refresh)
                    {
                        m_PROSet.m_strSelectedMiniport = strPhysicalAdapter;
                        m_PROSet.m_strParentSelectedAdapter = null;
                        m_PROSet.RefreshAdapterList(false);
                    }
                    if (bRebootRequired)
                    {
                        m_bTeamingConfigurationRebootRequired = true;
                    }
                }
            }
            catch
            {
                trace.Error("Error occured removing team member");
                MessageBox.Show(this, OutputMessages.ACURemovingTeamMemberError, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                // The progress bar is finished here only when m_bDo_Refresh is set. After a
                // removal it is then restarted with 0 and "Loading...", and this method does not
                // finish that second run.
                if (m_bDo_Refresh)
                {
                    m_PROSet.ProgressBarFinished();
                    if (bRefreshTree)
                    {
                        m_PROSet.ProgressBarStart(0);
                        m_PROSet.ProgressUpdate("Loading...");
                    }
                }
            }
        }

        private void TeamingArrow_Click(object sender, EventArgs e)
        {
            // A height equal to the header's means the panel is collapsed.
            if (this.Height == TeamingHeader.Height)
            {
                this.Height = fullHeight;
                TeamingArrow.Image = Properties.Resources._076_up;
            }
            else
            {
                // fullHeight is re-read on collapse, so a height set since construction is
                // restored on expand.
                fullHeight = this.Height;
                this.Height = TeamingHeader.Height;
                TeamingArrow.Image = Properties.Resources._078_down;
            }
        }

        private void TeamingArrow_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TeamingArrow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void PriorityCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged();
        }

        private void TeamCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SelectedIndexChanged();
        }

        /// <summary>
        /// Shared handler for both comboboxes; recomputes the change flags and the Apply/Discard
        /// state.
        /// </summary>
        private void SelectedIndexChanged()
        {
            m_bTeamChanged = true;
            m_bPriorityChanged = true;

            String strUnteamedText = OutputMessages.ACUUnteamedText;

            // For an adapter outside any team, priority never counts as changed. Only picking a
            // team other than Unteamed counts as a team change.
            if (m_TeamMiniport == null)
            {
                m_bPriorityChanged = false;
                if (TeamCombobox.Text.Equals(strUnteamedText) && (m_PROSet.adapterSettings.m_ModifiedSettingList.Count() == 0))
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, false);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, false);
                }
                else
                {
                    PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                    PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
                }
                if (TeamCombobox.Text.Equals(strUnteamedText))
                {
                    m_bTeamChanged = false;
                }
                return;
            }

            String originalStr_TeamComboBox = m_TeamMiniport.CimInstanceProperties["Team"].Value.ToString();
            String originalPrimary_Adapter = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();
            String originalPriority = m_TeamMiniport.CimInstanceProperties["PrimaryAdapter"].Value.ToString();
            String originalSecondary_Adapter = m_TeamMiniport.CimInstanceProperties["SecondaryAdapter"].Value.ToString();
            String priorityComboboxString = PriorityCombobox.Text;

            if (TeamCombobox.Text.Equals(originalStr_TeamComboBox))
            {
                m_bTeamChanged = false;
            }
            // This "unchanged" test must stay the exact inverse of the priority test in
            // ApplyTeamingConfiguration. Otherwise Apply could be enabled with nothing to apply,
            // or a change could be applied that this test calls unchanged.
            if ((originalPrimary_Adapter.Equals(originalPriority) && priorityComboboxString.Equals(OutputMessages.ACUPrimaryText)) ||
                ((originalPrimary_Adapter.Equals(originalSecondary_Adapter)) && priorityComboboxString.Equals(OutputMessages.ACUSecondaryText)) ||
                ((!originalPrimary_Adapter.Equals(originalPriority)) && (!originalPrimary_Adapter.Equals(originalSecondary_Adapter)) && priorityComboboxString.Equals(OutputMessages.ACUNoneSelectedText)))
            {
                m_bPriorityChanged = false;
            }
            // Apply and Discard stay enabled while the team, the priority or pending adapter
            // settings differ from the stored state.
            if (!m_bTeamChanged && !m_bPriorityChanged && (m_PROSet.adapterSettings.m_ModifiedSettingList.Count() == 0))
            {
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, false);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, false);
                return;
            }
            else
            {
                PROSet.SetControlEnabled(m_PROSet.ApplyChanges, true);
                PROSet.SetControlEnabled(m_PROSet.DiscardChanges, true);
            }
        }

        /// <summary>
        /// Opens the team wizard with eligible adapters listed and at most one pre-checked.
        /// </summary>
        private void CreateTeamButton_Click(object sender, EventArgs e)
        {
            TraceObj trace = new TraceObj();

            // An enabled Apply button is taken to mean pending changes. The user must discard them
            // to open the wizard, and No cancels.
            if (m_PROSet.ApplyChanges.Enabled == true)
            {
                //  Are you sure you want to discard your configuration changes?
                DialogResult msgResult = MessageBox.Show(m_PROSet.m_strConfigurationChangesLostMsg, "Intel® PROSet Adapter Configuration Utility", 
                                                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (msgResult == DialogResult.No)
                {
                    return;
                }
                else if (msgResult == DialogResult.Yes)
                {
                    DiscardTeamPriority();
                    if (m_PROSet.adapterSettings.m_ModifiedSettingList.Count() != 0)
                    {
                        // Adapter-setting changes are discarded on a separate thread that is not
                        // joined, so the wizard is prepared while the discard may still be
                        // running.
                        Thread myDiscardAdapterSettingChanges = new Thread(m_PROSet.DiscardAdapterSettingChanges);
                        myDiscardAdapterSettingChanges.Start();
                    }
                }
            }

            m_PROSet.UpdateAdapterList();

            TeamWizard WizardForm = new TeamWizard(this);
            WizardForm.SetPROSet(m_PROSet);

            // Sorted by Name, case-insensitive, so the wizard lists adapters alphabetically.
            // myIndex relies on items being added in this order.
            m_PROSet.m_AdapterObjects.Sort((Adapter1, Adapter2) =>
                    {
                        return String.Compare(Adapter1.CimInstanceProperties["Name"].Value.ToString(), Adapter2.CimInstanceProperties["Name"].Value.ToString(), true);
                    });

            //Populate List control with available physical adapters
            String defaultTeamMemberString = m_PROSet.m_SelectedMiniport.CimInstanceProperties["OriginalDisplayName"].Value.ToString();

            bool bSupportedAdaptersInList = false;
            int firstNonSFPIndex = -1;
            int myIndex = 0;

            // An adapter is listed only if it is not already in a team, not in recovery mode, and
            // capable of teaming.
            for (int i = 0; i < m_PROSet.m_AdapterObjects.Count(); ++i)
            {
                //Find all adapters supporting Teaming
                if (((((ulong)m_PROSet.m_AdapterObjects[i].CimInstanceProperties["ExtendedStatus"].Value & (ulong)ExtendedStatus.Team) != (ulong)ExtendedStatus.Team)) &&
                    (!m_PROSet.RecoveryModeCheck(m_PROSet.m_AdapterObjects[i])) && (CommonCode.IsCapabilityPresent(m_PROSet.m_AdapterObjects[i], (UInt32)CAPABILITY_FEATURE.Teaming)))
                {
                    PROSet.CheckListViewAddItems(WizardForm.WizardStep1Panel.MemberAdaptersCheckListView, 
                                                 new ListViewItem(new string[] { "", m_PROSet.m_AdapterObjects[i].CimInstanceProperties["Name"].Value.ToString() }));
                    bSupportedAdaptersInList = true;
                    //  Search for SFP supporting Teaming
                    if (CommonCode.IsCapabilityPresent(m_PROSet.m_AdapterObjects[i], (UInt32)CAPABILITY_FEATURE.PortSplit))
                    {
                        // Compares the selected adapter's OriginalDisplayName with each
                        // candidate's Name.
                        if (defaultTeamMemberString.Equals(m_PROSet.m_AdapterObjects[i].CimInstanceProperties["Name"].Value.ToString()))
                        {
                            // myIndex counts only adapters added to the list view, not i, so it is
                            // the item's index in the list. Example: if adapter 0 is already
                            // teamed and adapters 1 and 2 qualify, they land at list indexes 0 and
                            // 1.
                            WizardForm.WizardStep1Panel.MemberAdaptersCheckListView.Items[myIndex].Checked = true;
                        }
                        if (firstNonSFPIndex == -1)
                        {
                            firstNonSFPIndex = myIndex;
                        }
                    }
                    myIndex++;
                }
            }
            if (WizardForm.WizardStep1Panel.MemberAdaptersCheckListView.CheckedItems.Count.Equals(0) && 
                (firstNonSFPIndex != -1))
            {
                WizardForm.WizardStep1Panel.MemberAdaptersCheckListView.Items[firstNonSFPIndex].Checked = true;
            }

            // With no eligible adapter, the wizard is disposed without being shown.
            if (!bSupportedAdaptersInList)
            {
                MessageBox.Show(this, OutputMessages.ACUTeamingSupportError, "Intel® PROSet Adapter Configuration Utility",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                WizardForm.Dispose();
                return;
            }
            WizardForm.TeamWzdHelpWebBrowser.Url = new Uri(Help.m_Help["TeamWizardStep1"]);
            WizardForm.ShowDialog();
            WizardForm.Dispose();
        }

        private void CreateTeamButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void CreateTeamButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void TeamingHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void TeamingHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void TeamingHelpIcon_Click(object sender, EventArgs e)
        {
            TraceObj trace = new TraceObj();
            try
            {
                UInt64 warnings = m_PROSet.m_IntelNetQueryObject.GetAdapterWarnings(m_PROSet.m_SelectedMiniport, AdapterWarnings.Warning);
                // Warnings are tested in this order and only the first match is used. The first
                // three also disable the VLAN panel, and the next two disable only the teaming
                // body. With none set, the generic help opens and nothing is disabled.
                if (PROSet.isInState(warnings, (UInt64)WarningType.Warning_OS_NdisVirtualWifiMiniport))
                {
                    m_PROSet.HelpPanelUp("TeamingPanelHyperV");
                    PROSet.SetControlEnabled(TeamingBodyPanel, false);
                    PROSet.SetControlEnabled(m_PROSet.VLANs.VLANBodyPanel, false);
                }
                else if (PROSet.isInState(warnings, (UInt64)WarningType.Warning_iSCSI_Adapter))
                {
                    m_PROSet.HelpPanelUp("TeamingPanelISCSI");
                    PROSet.SetControlEnabled(TeamingBodyPanel, false);
                    PROSet.SetControlEnabled(m_PROSet.VLANs.VLANBodyPanel, false);
                }
                else if (PROSet.isInState(warnings, (UInt64)WarningType.Warning_OS_VirtualSwitch))
                {
                    m_PROSet.HelpPanelUp("TeamingPanelLBFO");
                    PROSet.SetControlEnabled(TeamingBodyPanel, false);
                    PROSet.SetControlEnabled(m_PROSet.VLANs.VLANBodyPanel, false);
                }
                else if (PROSet.isInState(warnings, (UInt64)WarningType.Warning_QoS_DCBSupportDetected))
                {
                    m_PROSet.HelpPanelUp("TeamingPanelDCBOSControlled");
                    PROSet.SetControlEnabled(TeamingBodyPanel, false);
                }
                else if (PROSet.isInState(warnings, (UInt64)WarningType.Warning_Team_VF_LAA))
                {
                    m_PROSet.HelpPanelUp("TeamingPanelVF_LAA");
                    PROSet.SetControlEnabled(TeamingBodyPanel, false);
                }
                else
                {
                    m_PROSet.HelpPanelUp("TeamingPanelHelp");
                }
            }
            catch
            {
                trace.Error("Failed to get adapter warnings - GetAdapterWarnings");
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.TeamingHeader = new System.Windows.Forms.Panel();
            this.TeamingHelpIcon = new System.Windows.Forms.PictureBox();
            this.TeamingArrow = new System.Windows.Forms.PictureBox();
            this.TeamingLabel = new System.Windows.Forms.Label();
            this.TeamLabel = new System.Windows.Forms.Label();
            this.PriorityLabel = new System.Windows.Forms.Label();
            this.TeamCombobox = new System.Windows.Forms.ComboBox();
            this.PriorityCombobox = new System.Windows.Forms.ComboBox();
            this.TeamDescriptionLabel = new System.Windows.Forms.Label();
            this.CreateTeamButton = new System.Windows.Forms.Button();
            this.TeamingBodyPanel = new System.Windows.Forms.Panel();
            this.TeamingHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamingHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TeamingArrow)).BeginInit();
            this.TeamingBodyPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TeamingHeader
            // 
            this.TeamingHeader.BackColor = System.Drawing.Color.LightGray;
            this.TeamingHeader.Controls.Add(this.TeamingHelpIcon);
            this.TeamingHeader.Controls.Add(this.TeamingArrow);
            this.TeamingHeader.Controls.Add(this.TeamingLabel);
            this.TeamingHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.TeamingHeader.Location = new System.Drawing.Point(0, 0);
            this.TeamingHeader.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TeamingHeader.Name = "TeamingHeader";
            this.TeamingHeader.Size = new System.Drawing.Size(562, 52);
            this.TeamingHeader.TabIndex = 4;
            // 
            // TeamingHelpIcon
            // 
            this.TeamingHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamingHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            this.TeamingHelpIcon.Location = new System.Drawing.Point(477, 8);
            this.TeamingHelpIcon.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TeamingHelpIcon.Name = "TeamingHelpIcon";
            this.TeamingHelpIcon.Size = new System.Drawing.Size(34, 32);
            this.TeamingHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamingHelpIcon.TabIndex = 3;
            this.TeamingHelpIcon.TabStop = false;
            this.TeamingHelpIcon.Click += new System.EventHandler(this.TeamingHelpIcon_Click);
            this.TeamingHelpIcon.MouseEnter += new System.EventHandler(this.TeamingHelpIcon_MouseEnter);
            this.TeamingHelpIcon.MouseLeave += new System.EventHandler(this.TeamingHelpIcon_MouseLeave);
            // 
            // TeamingArrow
            // 
            this.TeamingArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamingArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            this.TeamingArrow.Location = new System.Drawing.Point(520, 14);
            this.TeamingArrow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TeamingArrow.Name = "TeamingArrow";
            this.TeamingArrow.Size = new System.Drawing.Size(30, 18);
            this.TeamingArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamingArrow.TabIndex = 2;
            this.TeamingArrow.TabStop = false;
            this.TeamingArrow.Click += new System.EventHandler(this.TeamingArrow_Click);
            this.TeamingArrow.MouseEnter += new System.EventHandler(this.TeamingArrow_MouseEnter);
            this.TeamingArrow.MouseLeave += new System.EventHandler(this.TeamingArrow_MouseLeave);
            // 
            // TeamingLabel
            // 
            this.TeamingLabel.AutoSize = true;
            this.TeamingLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TeamingLabel.Location = new System.Drawing.Point(6, 6);
            this.TeamingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TeamingLabel.Name = "TeamingLabel";
            this.TeamingLabel.Size = new System.Drawing.Size(107, 33);
            this.TeamingLabel.TabIndex = 0;
            this.TeamingLabel.Text = "Teaming";
            // 
            // TeamLabel
            // 
            this.TeamLabel.AutoSize = true;
            this.TeamLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamLabel.Location = new System.Drawing.Point(4, 45);
            this.TeamLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TeamLabel.Name = "TeamLabel";
            this.TeamLabel.Size = new System.Drawing.Size(63, 25);
            this.TeamLabel.TabIndex = 5;
            this.TeamLabel.Text = "Team:";
            // 
            // PriorityLabel
            // 
            this.PriorityLabel.AutoSize = true;
            this.PriorityLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.PriorityLabel.Location = new System.Drawing.Point(4, 94);
            this.PriorityLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.PriorityLabel.Name = "PriorityLabel";
            this.PriorityLabel.Size = new System.Drawing.Size(80, 25);
            this.PriorityLabel.TabIndex = 6;
            this.PriorityLabel.Text = "Priority:";
            // 
            // TeamCombobox
            // 
            this.TeamCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TeamCombobox.Font = new System.Drawing.Font("Intel Clear", 10.5F);
            this.TeamCombobox.FormattingEnabled = true;
            this.TeamCombobox.Location = new System.Drawing.Point(104, 38);
            this.TeamCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TeamCombobox.Name = "TeamCombobox";
            this.TeamCombobox.Size = new System.Drawing.Size(276, 38);
            this.TeamCombobox.Sorted = true;
            this.TeamCombobox.TabIndex = 7;
            this.TeamCombobox.SelectedIndexChanged += new System.EventHandler(this.TeamCombobox_SelectedIndexChanged);
            // 
            // PriorityCombobox
            // 
            this.PriorityCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PriorityCombobox.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.PriorityCombobox.FormattingEnabled = true;
            this.PriorityCombobox.Location = new System.Drawing.Point(104, 92);
            this.PriorityCombobox.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.PriorityCombobox.Name = "PriorityCombobox";
            this.PriorityCombobox.Size = new System.Drawing.Size(276, 33);
            this.PriorityCombobox.Sorted = true;
            this.PriorityCombobox.TabIndex = 8;
            this.PriorityCombobox.SelectedIndexChanged += new System.EventHandler(this.PriorityCombobox_SelectedIndexChanged);
            // 
            // TeamDescriptionLabel
            // 
            this.TeamDescriptionLabel.AutoSize = true;
            this.TeamDescriptionLabel.Font = new System.Drawing.Font("Intel Clear", 9.5F);
            this.TeamDescriptionLabel.Location = new System.Drawing.Point(4, 5);
            this.TeamDescriptionLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.TeamDescriptionLabel.Name = "TeamDescriptionLabel";
            this.TeamDescriptionLabel.Size = new System.Drawing.Size(344, 25);
            this.TeamDescriptionLabel.TabIndex = 9;
            this.TeamDescriptionLabel.Text = "Team this adapter with other adapters:";
            // 
            // CreateTeamButton
            // 
            this.CreateTeamButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CreateTeamButton.Location = new System.Drawing.Point(391, 89);
            this.CreateTeamButton.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.CreateTeamButton.Name = "CreateTeamButton";
            this.CreateTeamButton.Size = new System.Drawing.Size(159, 42);
            this.CreateTeamButton.TabIndex = 10;
            this.CreateTeamButton.Text = "Create Team";
            this.CreateTeamButton.UseVisualStyleBackColor = true;
            this.CreateTeamButton.Click += new System.EventHandler(this.CreateTeamButton_Click);
            this.CreateTeamButton.MouseEnter += new System.EventHandler(this.CreateTeamButton_MouseEnter);
            this.CreateTeamButton.MouseLeave += new System.EventHandler(this.CreateTeamButton_MouseLeave);
            // 
            // TeamingBodyPanel
            // 
            this.TeamingBodyPanel.Controls.Add(this.PriorityCombobox);
            this.TeamingBodyPanel.Controls.Add(this.TeamCombobox);
            this.TeamingBodyPanel.Controls.Add(this.PriorityLabel);
            this.TeamingBodyPanel.Controls.Add(this.TeamLabel);
            this.TeamingBodyPanel.Controls.Add(this.TeamDescriptionLabel);
            this.TeamingBodyPanel.Font = new System.Drawing.Font("Intel Clear", 8.249999F);
            this.TeamingBodyPanel.Location = new System.Drawing.Point(0, 52);
            this.TeamingBodyPanel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.TeamingBodyPanel.Name = "TeamingBodyPanel";
            this.TeamingBodyPanel.Size = new System.Drawing.Size(562, 465);
            this.TeamingBodyPanel.TabIndex = 11;
            // 
            // Teaming
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.CreateTeamButton);
            this.Controls.Add(this.TeamingHeader);
            this.Controls.Add(this.TeamingBodyPanel);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Teaming";
            this.Size = new System.Drawing.Size(562, 517);
            this.TeamingHeader.ResumeLayout(false);
            this.TeamingHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamingHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TeamingArrow)).EndInit();
            this.TeamingBodyPanel.ResumeLayout(false);
            this.TeamingBodyPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
