/*
 * Shows the members of the team selected in the host's miniport tree, with each adapter's status,
 * in a panel that collapses to its header, and opens a dialog to change membership. SetPROSet must
 * run before PopulateTeamMembers or any click handler, since they all read the stored host object.
 * PopulateTeamMembers fills m_strChildNodesList from the selected tree node, and
 * ModifyMembersButton_Click reuses that list to pre-check current members, so the dialog reflects
 * the last populate rather than the tree at click time.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;

using Intel.Network;
using Intel.PROSet.CommonInterface;

using Microsoft.Management.Infrastructure;

namespace Intel.Network {
    public partial class TeamMembers : System.Windows.Forms.UserControl {
        /// <summary>
        /// Child node names of the selected tree node as of the last PopulateTeamMembers call; it
        /// is cleared and refilled on each call.
        /// </summary>
        public List<string> m_strChildNodesList = new List<string>();
        private PROSet m_PROSet;
        private int fullHeight; // The whole kit & caboodle

        public TeamMembers() {
            InitializeComponent();
            PROSet.ModifyControlLabel(this.TeamMembersLabel, OutputMessages.ACUTeamMembersLabel);
            PROSet.ModifyControlLabel(this.TeamMemDescriptionLabel, OutputMessages.ACUTeamMembersDescriptionLabel);
            this.AdapterNameColumnHeader.Text = OutputMessages.ACUAdapterNameText;
            this.AdapterStatusColumnHeader.Text = OutputMessages.ACUStatusText;
            PROSet.SetControlText(this.ModifyMembersButton, OutputMessages.ACUModifyMembersText);
            // Align button as needed
            Font ButtonFont = new Font("Intel Clear", 9.75F);
            // The label is measured with the same font the designer gives the button, and that
            // font is disposed right after because it is needed only for measuring.
            Size NewButtonSize = TextRenderer.MeasureText(this.ModifyMembersButton.Text, ButtonFont);
            ButtonFont.Dispose();
            // The button is widened only when the text is at least as wide as it: text measuring
            // 130 px against the designer's 126 px gives a width of 140.
            if (NewButtonSize.Width >= this.ModifyMembersButton.Width)
                PROSet.SetControlWidth(this.ModifyMembersButton, NewButtonSize.Width + 10);
            // If the label's bottom comes within 5 px of the list, it moves to y = list top minus
            // header bottom; with designer values that is 60 - 34 = 26.
            if (this.TeamMemDescriptionLabel.Bottom >= this.TeamMembersListView.Top - 5)
                this.TeamMemDescriptionLabel.Location = new Point(this.TeamMemDescriptionLabel.Left, this.TeamMembersListView.Top - this.TeamMembersHeader.Bottom);
            // This is captured after the label and button adjustments; collapsing captures it
            // again, as Mono may scale the panel later, so expanding restores the height it had.
            fullHeight = this.Height;
        }

        /// <summary>
        /// Stores the host object that every other method here reads; nothing checks it for null.
        /// </summary>
        public void SetPROSet(PROSet proset) {
            m_PROSet = proset;
        }

        private void TeamMembersArrow_Click(object sender, EventArgs e) {
            // If the panel is closed
            if (this.Height == TeamMembersHeader.Height) {
                this.Height = fullHeight;
                TeamMembersArrow.Image = Properties.Resources._076_up;
            }
            // If the panel is open obviously
            else {
                fullHeight = this.Height;
                this.Height = TeamMembersHeader.Height;
                TeamMembersArrow.Image = Properties.Resources._078_down;
            }
        }

        private void TeamMembersArrow_MouseEnter(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }

        private void TeamMembersArrow_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }


        public void PopulateTeamMembers() {
            TraceObj intel_trace_object     = new TraceObj();

            try {
                PROSet.ClearCheckListview(TeamMembersListView);
                m_strChildNodesList.Clear();
                // Members come from the tree's selected node, so a node must be selected before
                // this runs.
                TreeNodeCollection childNodes   = m_PROSet.MiniportTreeView.SelectedNode.Nodes;
                for (int i = 0; i < childNodes.Count; i++) {
                    m_strChildNodesList.Add(childNodes[i].Text);
                }

                CimInstance AdapterLbfo = null;
                for (int i = 0; i < m_strChildNodesList.Count; i++) {
                    // find adapter on system using child node name
                    CimInstance Adapter =  m_PROSet.m_AdapterObjects.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(m_strChildNodesList[i]));
                    if ( Adapter == null ) {
                        // Adapter missing, maybe is a phantom adapter
                        AdapterLbfo =  Array.Find(m_PROSet.m_IntelNetQueryObject.ReferencesQuery(m_PROSet.m_SelectedMiniport, "IANet_TeamedMemberAdapter"), x => x.CimInstanceProperties["AdapterStatus"].Value.ToString().Equals(Constants.TEAM_MEMBER_STATUS_PHANTOM));
                        if( AdapterLbfo != null ){
                            // Only 1 phantom adapter found on system
                            PhantomDetectedDisableTeamControls();
                        }
                        // This trace is written whether or not a phantom reference was found.
                        intel_trace_object.Info("PopulateTeamMembers - Phantom team member found.");
                    }
                    else { // obtain the associated AdapterLBFO
                        // A found adapter's status comes from the first of its team-member
                        // references.
                        AdapterLbfo = CommonCode.First(m_PROSet.m_IntelNetQueryObject.ReferencesQuery(Adapter, "IANet_TeamedMemberAdapter"));
                    }
                    PROSet.CheckListViewAddItems(TeamMembersListView, new ListViewItem(new string[] { m_strChildNodesList[i], AdapterLbfo.CimInstanceProperties["AdapterStatusString"].Value.ToString() }));
                }
            }
            catch {
                // Any failure in the loop hides the whole panel instead of leaving a partial list.
                PROSet.SetControlVisible(m_PROSet.teamMembers, false);
                MessageBox.Show(this, OutputMessages.ACUTMGetError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                intel_trace_object.Error("Error occured populating Team Members panel.");
            }
            finally {
                // Runs after success and failure alike, so the query object is cleaned up after
                // each populate.
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        private void ModifyMembersButton_Click(object sender, EventArgs e) {
            TraceObj intel_trace_object     = new TraceObj();

            ModifyMembers mmForm = new ModifyMembers(this);
            mmForm.SetPROSet(m_PROSet);
            m_PROSet.UpdateAdapterList(); //in order to display adapters pre-associated with a 'phantom' team and for 'child node'-'adapter list' comparison

            mmForm.Text = string.Format(OutputMessages.ACUModifyMemberTitle, m_PROSet.m_strSelectedMiniport);
            for (int i = 0; i < m_strChildNodesList.Count; i++) {
                // Column one is blank and column two holds the name; Name is set so the item can
                // be looked up by key, and Checked marks a current member.
                ListViewItem ChildNodeItem = new ListViewItem(new string[] { "", m_strChildNodesList[i] });
                ChildNodeItem.Name = m_strChildNodesList[i];
                ChildNodeItem.Checked = true;
                PROSet.CheckListViewAddItems(mmForm.ModifyMembersCheckListView, ChildNodeItem);
            }

            // Besides current members, the dialog lists unchecked each adapter whose
            // ExtendedStatus lacks the teamed bits, that RecoveryModeCheck rejects, and that
            // reports the team-support capability.
            for (int i = 0; i < m_PROSet.m_AdapterObjects.Count; i++) {
                if ((((UInt64)m_PROSet.m_AdapterObjects[i].CimInstanceProperties["ExtendedStatus"].Value & Constants.NCS_WMI_STATUS_TEAMED) != Constants.NCS_WMI_STATUS_TEAMED) && (!m_PROSet.RecoveryModeCheck(m_PROSet.m_AdapterObjects[i])) && CommonCode.IsCapabilityPresent(m_PROSet.m_AdapterObjects[i], Constants.NCS_ADAPTER_CAP_TEAM_SUPPORT)) { // Ignore adapters in recovery mode or do not support teaming
                    PROSet.CheckListViewAddItems(mmForm.ModifyMembersCheckListView, new ListViewItem(new string[] { "", m_PROSet.m_AdapterObjects[i].CimInstanceProperties["OriginalDisplayName"].Value.ToString() }));
                }
            }

            // ShowDialog blocks until the dialog closes, and a form shown modally is not disposed
            // on close, hence the explicit Dispose.
            mmForm.ShowDialog();
            mmForm.Dispose();
        }

        private void ModifyMembersButton_MouseEnter(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }

        private void ModifyMembersButton_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void TeamMembersHelpIcon_MouseEnter(object sender, EventArgs e) {
            this.Cursor = Cursors.Hand;
        }

        private void TeamMembersHelpIcon_MouseLeave(object sender, EventArgs e) {
            this.Cursor = Cursors.Default;
        }

        private void TeamMembersHelpIcon_Click(object sender, EventArgs e) {
            m_PROSet.HelpPanelUp("TeamMembersPanelHelp");
        }

        /// <summary>
        /// Called when a phantom member is found; it disables the team info, members, settings and
        /// VLAN panels on the host.
        /// </summary>
        private void PhantomDetectedDisableTeamControls() {
            PROSet.SetControlEnabled( m_PROSet.TeamInfo, false );
            PROSet.SetControlEnabled( m_PROSet.teamMembers, false );
            PROSet.SetControlEnabled( m_PROSet.teamSettings, false );
            PROSet.SetControlEnabled( m_PROSet.VLANs, false );
        }
    }
}
