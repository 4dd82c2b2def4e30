using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Intel.Network
{
    public partial class TWStep1Panel : UserControl
    {
        public List<CimInstance> m_MemberAdapterList = new List<CimInstance>();
        public List<string> m_TeamMembersListStr = new List<string>();

        PROSet m_PROSet;
        TeamWizard m_TeamWizard;


        public bool m_bRemoveVLANsOnAdapter;

        public TWStep1Panel()
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(DescriptionLabel, OutputMessages.ACUTWStep1Desc);
            NameColumnHeader.Text = OutputMessages.ACUNameText;
            PROSet.ModifyControlLabel(NoteDescriptionLabel, OutputMessages.ACUTWStep1Note);
        }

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
            // Must be set before any check event fires, because the handlers use
            // m_TeamWizard.NextButton.
            m_TeamWizard = teamWizard;

            //Note label is autosized; if it grows beyond one row, the help area and the
            //label position need to be adjusted accordingly.
            if (NoteDescriptionLabel.Height > 23)
            {
                m_TeamWizard.TeamWzdHelpWebBrowser.Top = NoteDescriptionLabel.Bottom;
                m_TeamWizard.TeamWzdHelpWebBrowser.Height = m_TeamWizard.ButtonsPanel.Top - m_TeamWizard.TeamWzdHelpWebBrowser.Top - 10;
                NoteDescriptionLabel.Location = new System.Drawing.Point(NoteDescriptionLabel.Location.X, NoteDescriptionLabel.Location.Y - 3);
            }
        }

        /// <summary>
        /// Validate the team memebers and display error messages.
        /// </summary>
        /// <returns> True if validation passed </returns>
        public bool ValidateTeamMembersModeUnknown()
        {
            TraceObj TraceMsg = new TraceObj();
            bool bRebootRequired = false;
            bool bRetValue = true;

            //Clear the previous list of team members
            m_MemberAdapterList.Clear();

            foreach (System.Windows.Forms.ListViewItem Adapter in this.MemberAdaptersCheckListView.CheckedItems)
            {
                // Find the adapter using the LVI 'Name'
                CimInstance MemberAdapter = m_PROSet.m_AdapterObjects.Find(x => x.CimInstanceProperties["OriginalDisplayName"].Value.ToString().Equals(Adapter.SubItems[Constants.ADAPTER_NAME_SUB_ITEM].Text));

                //Add the adapter to the list of selected adapters
                m_MemberAdapterList.Add(MemberAdapter);
            }

            try
            {
                // call the WMI method
                CimMethodResult retObj = m_PROSet.m_IntelNetQueryObject.ValidateMembersOnNewTeam(m_MemberAdapterList.ToArray());

                // Read before ProcessErrorMessages so the VLAN decision comes from the raw result.
                m_bRemoveVLANsOnAdapter = m_PROSet.CheckIfVLANsMoveToTeam(retObj);

                bool bContinue = false;
                m_PROSet.ProcessErrorMessages(retObj, OutputMessages.ACUNewTeamWizard, out bContinue, out bRebootRequired);

                // A false bContinue fails validation.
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
                // Log that this error occurred
                TraceMsg.Error("Error occured validating Team members in Step 1");

                // Present message box to user, informing them that the
                // selected team members could not be validated.
                MessageBox.Show(this, OutputMessages.ACUTWStep1Error, OutputMessages.ACUNewTeamWizard, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // cleanup IntelNetQuery object used to perform WMI calls
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            return bRetValue;
        }

        /// <summary>
        /// Event handler when a check box item is about to be checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemberAdaptersCheckListView_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            //Check if user is un-checking the item, if so then return
            if (e.NewValue == System.Windows.Forms.CheckState.Unchecked)
                return;

            //Lets make sure that no more than 8 items are checked
            if (this.MemberAdaptersCheckListView.HeaderCheckbox == System.Windows.Forms.VisualStyles.CheckBoxState.CheckedPressed)
            {
                // ItemCheck fires before the new state applies, so a count of 8 means this check
                // would be the ninth.
                if (this.MemberAdaptersCheckListView.CheckedItems.Count == 8)
                {
                    e.NewValue = System.Windows.Forms.CheckState.Unchecked;
                }
            }
            else
            {
                if (this.MemberAdaptersCheckListView.CheckedItems.Count == 8)
                {
                    MessageBox.Show(this, OutputMessages.ACUTWStep1Max, OutputMessages.ACUNewTeamWizard,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.NewValue = System.Windows.Forms.CheckState.Unchecked;
                }
            }
        }

        /// <summary>
        /// Event handler when a check box item has been checked.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MemberAdaptersCheckListView_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            //Lets make sure that at least one item is checked in order to activate the "Next" button
            if (this.MemberAdaptersCheckListView.CheckedItems.Count == 0)
            {
                PROSet.SetControlEnabled(m_TeamWizard.NextButton, false);
            }
            else
            {
                PROSet.SetControlEnabled(m_TeamWizard.NextButton, true);
            }
        }

        /// <summary>
        /// Cache the selected team members for comparison later in wizard, if needed.
        /// </summary>
        public void CacheSelectedTeamMembers()
        {
            //Reset the list each time user advances to step 2
            m_TeamMembersListStr.Clear();

            //Iterate through the members the user has selected.
            foreach (System.Windows.Forms.ListViewItem Adapter in this.MemberAdaptersCheckListView.CheckedItems)
            {
                //Add the adapter name to the list of adapters
                m_TeamMembersListStr.Add(Adapter.SubItems[Constants.ADAPTER_NAME_SUB_ITEM].Text);
            }
        }

        /// <summary>
        /// Check if the adapters that the user selected have changed.
        /// </summary>
        /// <returns></returns>
        public bool SelectedTeamMembersUnchanged()
        {
            //List to compare against to determine which members the user has selected.
            List<string> memberList = new List<string>();

            bool bMembersUnchanged = false;

            //Iterate through the members the user has selected.
            foreach (System.Windows.Forms.ListViewItem Adapter in this.MemberAdaptersCheckListView.CheckedItems)
            {
                //Add the adapter name to the list of adapters
                memberList.Add(Adapter.SubItems[Constants.ADAPTER_NAME_SUB_ITEM].Text);
            }

            //if the members did not change
            if (m_TeamMembersListStr.SequenceEqual(memberList))
            {
                bMembersUnchanged = true;
            }

            return bMembersUnchanged;
        }
    }
}
