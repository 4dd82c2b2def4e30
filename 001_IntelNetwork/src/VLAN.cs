/*
 * Shows the VLANs of the adapter or team selected in the owning PROSet tree and lets the user
 * create, remove or modify them. The handlers that query adapters or open dialogs all go through
 * m_PROSet, so SetPROSet has to run before the panel is used. GetVLANs fills the list from a CIM
 * query and keeps the returned instances in m_VlanList, which RemoveVLANs later searches by VLAN
 * ID text to find each object to delete. New and Modify open modal dialogs that are handed this
 * control. Remove runs on a separate thread and changes the list through helpers that marshal back
 * with Invoke. The header arrow collapses the control to its header height and expands it again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Management.Infrastructure;
using System.Drawing;
using Intel.PROSet.CommonInterface;
using System.Windows.Forms;
using Intel.Network.Properties;
namespace Intel.Network
{
    public partial class VLAN : UserControl
    {
        /// <summary>
        /// Owning main object, null until SetPROSet is called.
        /// </summary>
        PROSet m_PROSet;

        /// <summary>
        /// CIM VLAN instances from the last GetVLANs call, replaced on each refresh; RemoveVLANs
        /// maps list rows back to these by comparing the VLANID property's string form with the
        /// row's ID text.
        /// </summary>
        public List<CimInstance> m_VlanList = new List<CimInstance>();
        /// <summary>
        /// Holds only the selected miniport: GetVlans takes a list, so the single adapter is
        /// wrapped here, and the list is cleared and refilled on every GetVLANs call.
        /// </summary>
        private List<CimInstance> m_AdapterArray = new List<CimInstance>();
        /// <summary>
        /// Signatures the remove helpers below use to re-enter themselves on the list view's UI
        /// thread through Invoke.
        /// </summary>
        public delegate void CheckListViewRemoveItemDelegate(ListView listview, ListViewItem item);
        public delegate void CheckListViewRemoveItemByKeyDelegate(ListView listview, string key);

        private int fullHeight;
        /// <summary>
        /// Thread running RemoveVLANs, kept so a second Remove click can tell whether the first is
        /// still running.
        /// </summary>
        private Thread m_RemoveThread;

        #region VLANs

        #region CTOR

        /// <summary>
        /// Runs the designer layout first so every control exists before its text is set; the wrap
        /// check below reads the description label's height after the texts are set.
        /// </summary>
        public VLAN()
        {
            InitializeComponent();

            PROSet.ModifyControlLabel(VLANLabel, OutputMessages.ACUVlansTitle);
            PROSet.ModifyControlLabel(VLANDescriptionLabel, OutputMessages.ACUVlansDescriptionLabel);
            IDColumnHeader.Text = OutputMessages.ACUIDText;
            NameColumnHeader.Text = OutputMessages.ACUNameText;
            StatusColumnHeader.Text = OutputMessages.ACUStatusText;
            PROSet.ModifyControlLabel(LoadingVLANInfoLabel, OutputMessages.ACUVlanLoadingInfo);
            PROSet.ModifyControlLabel(VLANWarningMessage, OutputMessages.ACUVlanTeamMember);
            PROSet.SetControlText(VLANNewButton, OutputMessages.ACUNewText);
            PROSet.SetControlText(VLANModifyButton, OutputMessages.ACUModifyText);
            PROSet.SetControlText(VLANRemoveButton, OutputMessages.ACURemoveText);

            // If the label wraps onto more than one line
            if (VLANDescriptionLabel.Height > 20)
            {
                // Example: a description at top 3 that wraps to 40 pixels ends at 43, so the list
                // starts at 48 and, with the New button at 263, gets height 263 - 48 - 5 = 210,
                // keeping 5-pixel gaps on both sides.
                VLANListview.Top = VLANDescriptionLabel.Bottom + 5;
                VLANListview.Height = VLANNewButton.Top - VLANListview.Top - 5;
            }

            // The expanded height is recorded after the layout adjustment; collapsing records it
            // again, as Mono may scale the panel later, so expanding restores the height it had.
            fullHeight = this.Height;
        }

        /// <summary>
        /// Must be called before the panel is refreshed or any button is used; the constructor
        /// alone leaves m_PROSet null, and the handlers dereference it directly.
        /// </summary>
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }
        #endregion

        #region VLAN arrow handler

        /// <summary>
        /// The control counts as collapsed only when its height equals the header's exactly.
        /// Collapsing first stores the current height in fullHeight, so a resize made while
        /// expanded is what the next expand restores, and the arrow image flips between up and down
        /// to match.
        /// </summary>
        private void VLANArrow_Click(object sender, EventArgs e)
        {

            if (this.Height == VLANHeader.Height)
            {
                this.Height = fullHeight;
                VLANArrow.Image = Resources._076_up;
            }
            else
            {
                fullHeight = this.Height;
                this.Height = VLANHeader.Height;
                VLANArrow.Image = Resources._078_down;
            }
        }

        #endregion

        #region VLAN_ButtonClickFunction

        private void VLANNewButton_Click(object sender, EventArgs e)
        {
            VLANNewButtonClickFunction();
        }

        /// <summary>
        /// Decides whether the New VLAN dialog may open. For an adapter node, Hyper-V binding,
        /// iSCSI boot and LBFO membership each disable both the VLAN and teaming panels without a
        /// message, while plain team membership disables only the VLAN panel; with none of these
        /// set the dialog opens. For a team node the dialog opens unless all members or all team
        /// VLANs are disabled. The finally block runs CleanUp after every path.
        /// </summary>
        private void VLANNewButtonClickFunction()
        {
            TraceObj trace = new TraceObj();

            try
            {
                if (!PROSet.GetNode_bTeam(m_PROSet.MiniportTreeView.SelectedNode))
                {
                    // Warnings come back as a bit mask and isInState tests one flag per branch;
                    // the first matching branch wins, so an adapter flagged both Hyper-V and team
                    // member takes only the Hyper-V branch.
                    ulong warnings = m_PROSet.m_IntelNetQueryObject.GetAdapterWarnings(
                        m_PROSet.m_SelectedMiniport, AdapterWarnings.Warning);

                    // Hyper-V
                    if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_BOUND_TO_HYPERV))
                    {
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }

                    // iSCSI
                    else if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_ISCSI_BOOT_ENABLED))
                    {
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }

                    // LBFO
                    else if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_LBFO_MEMBER))
                    {
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }

                    // adapter is a team member
                    else if (PROSet.isInState(warnings, Constants.ADAPTER_PORT_MEMBER_OF_TEAM))
                    {
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                    }
                    else
                    {
                        // ShowDialog blocks until the dialog closes, so the form is disposed only
                        // after the user is done with it.
                        NewVLANs newVLAN = new NewVLANs(this);
                        newVLAN.SetPROSet(m_PROSet);
                        newVLAN.ShowDialog();
                        newVLAN.Dispose();
                    }
                }
                // checks for a team member or a team
                else if (m_PROSet.CheckIfAllTeamMembersDisabled() || m_PROSet.CheckIfAllTeamVLANsDisabled())
                {
                    MessageBox.Show(this, OutputMessages.ACUVLANsTeamMembersDisabled,
                        "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    NewVLANs newVLAN = new NewVLANs(this);
                    newVLAN.SetPROSet(m_PROSet);
                    newVLAN.ShowDialog();
                    newVLAN.Dispose();
                }
            }
            catch
            {
                // A failure in the warning query or the dialog is only traced; the user sees no
                // message.
                trace.Error("Failed to open New VLANs form upon New button click in the VLANs panel.");
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        #endregion

        /// <summary>
        /// Refreshes the panel for the selected node. A team member gets no list: the body is
        /// hidden and the team-member warning shown instead. Otherwise Remove and Modify start
        /// disabled, because GetVLANs rebuilds the list with new, unchecked rows.
        /// </summary>
        public void VLANInformationPopulation()
        {
            // denote that the selected miniport is a team member
            if (PROSet.GetNode_bTeamMember(m_PROSet.MiniportTreeView.SelectedNode))
            {
                PROSet.SetControlVisible(VLANBodyPanel, false);
                VLANWarningImage.Image = SystemIcons.Warning.ToBitmap();
                PROSet.SetControlVisible(VLANWarningImage, true);
                PROSet.SetControlVisible(VLANWarningMessage, true);
                // GetVLANs makes this call itself on the other path, so this branch has to make it
                // directly.
                m_PROSet.ProgressBarRunning();
                
            }
            else
            {
                PROSet.SetControlVisible(VLANWarningImage, false);
                PROSet.SetControlVisible(VLANWarningMessage, false);
                PROSet.SetControlVisible(VLANBodyPanel, true);
                PROSet.SetControlEnabled(VLANRemoveButton, false);
                PROSet.SetControlEnabled(VLANModifyButton, false);
                GetVLANs();
            }
        }

        /// <summary>
        /// Rebuilds the list from a fresh query for the one selected miniport. Rows go in by
        /// ascending VLANNumber, and each row's Name is set to its VLANID text, which is the key
        /// CheckListViewRemoveItemByKey removes by. If the query or reading any property throws,
        /// the main object's VLANs control is hidden and an error box is shown.
        /// </summary>
        public void GetVLANs()
        {
            TraceObj trace = new TraceObj();

            // The loading label stays up until GetVlans returns; if the query throws it is never
            // hidden here, but the whole panel is.
            PROSet.SetControlVisible(VLANNewButton, true);
            PROSet.SetControlVisible(LoadingVLANInfoLabel, true);

            // Both lists and the list view are emptied before the query, so a failed query leaves
            // no rows from the previously selected adapter.
            m_AdapterArray.Clear();
            m_VlanList.Clear();
            PROSet.ClearCheckListview(VLANListview);
            m_AdapterArray.Add(m_PROSet.m_SelectedMiniport);

            try
            {
                m_VlanList = m_PROSet.m_IntelNetQueryObject.GetVlans(m_AdapterArray, null);
                // Sorting uses VLANNumber while rows show VLANID; OrderBy is deferred, so the sort
                // runs when the foreach enumerates it, still inside the try.
                var sortedVlanList = m_VlanList.OrderBy(ID => ID.CimInstanceProperties["VLANNumber"].Value);
                PROSet.SetControlVisible(LoadingVLANInfoLabel, false);
                foreach (CimInstance Object in sortedVlanList)
                {

                    // The first, empty string fills the check-box column; the other three match
                    // the ID, Name and Status headers.
                    ListViewItem VLANItem = new ListViewItem(new string[] { "",
                                                                            Object.CimInstanceProperties["VLANID"].Value.ToString(),
                                                                            Object.CimInstanceProperties["VLANName"].Value.ToString(),
                                                                            Object.CimInstanceProperties["StatusInfoString"].Value.ToString() });
                    VLANItem.Name = Object.CimInstanceProperties["VLANID"].Value.ToString();
                    PROSet.CheckListViewAddItems(VLANListview, VLANItem);
                }
                m_PROSet.ProgressBarRunning();
            }
            catch
            {
                PROSet.SetControlVisible(m_PROSet.VLANs, false);
                MessageBox.Show(this, OutputMessages.ACUVlanGetError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                trace.Error("No VLANs were found");
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }
        }

        private void VLANRemoveButton_Click(object sender, EventArgs e)
        {
            // Removal runs off the UI thread so the progress bar can update while the VLANs are
            // removed one by one. A click while that thread still runs does nothing.
            m_RemoveThread = PROSet.StartUnlessRunning(m_RemoveThread, RemoveVLANs);
        }

        /// <summary>
        /// Runs on the remove thread. It gives up if a non-team adapter is in recovery mode, asks
        /// the user to confirm, validates the whole checked set in one call, and only if that
        /// succeeds removes each checked VLAN on its own. Every path past the confirmation ends
        /// with GetVLANs reloading the list, so the view is rebuilt from a fresh query even when
        /// validation or single removals fail.
        /// </summary>
        public void RemoveVLANs()
        {
            TraceObj trace = new TraceObj();

            // Double-check that we're allowed to remove stuff right now
            if (!PROSet.GetNode_bTeam(m_PROSet.MiniportTreeView.SelectedNode) &&
                m_PROSet.RecoveryModeCheck(m_PROSet.m_SelectedMiniport) == true)
            {
                // Reached only for a non-team node whose adapter RecoveryModeCheck flags; for a
                // team the && short-circuits and that check is never made.
                return;
            }

            // Since it's remove, double check that the user wants to do this
            if (MessageBox.Show(string.Format(OutputMessages.ACUVlanRemoveWarning, VLANListview.CheckedItems.Count), "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
            {
                // Answering No leaves the list and buttons untouched; the progress bar has not
                // been started yet.
                return;
            }

            List<string> RemoveVlanList = new List<string>();
            CimInstance RemoveVlanObj = null;
            string VLANID = null;
            CimMethodResult Result;
            // Set only when batch validation succeeds; it gates the per-VLAN removal loop below.
            bool removeValidated = false;


            // Remove the VLANS
            m_PROSet.ProgressBarStart(VLANListview.CheckedItems.Count);
            m_PROSet.ProgressUpdate(OutputMessages.ACURemovingVlans);

            try
            {
                foreach (ListViewItem Item in VLANListview.CheckedItems)
                {
                    RemoveVlanList.Add(Item.SubItems[Constants.VLAN_ID_SUB_ITEM].Text);
                }

                // Validation is called on the CIM object of the first checked VLAN, with all
                // checked IDs as the array. With nothing checked, RemoveVlanList[0] throws and the
                // catch shows the remove error; ItemCheck below enables Remove only once a row
                // gets checked.
                RemoveVlanObj = m_VlanList.Find(x => x.CimInstanceProperties["VLANID"].Value.ToString().Equals(RemoveVlanList[0]));
                Result = m_PROSet.m_IntelNetQueryObject.ValidateRemoveVLANs(RemoveVlanObj, RemoveVlanList.ToArray());

                bool reboot = false;
                bool validationSuccess = false;
                // Fills two flags from the method result: whether the removal may go ahead and
                // whether a restart is required.
                m_PROSet.ProcessErrorMessages(Result, OutputMessages.ACUVlansTitle, out validationSuccess, out reboot);

                if (validationSuccess)
                {
                    if (reboot)
                    {
                        // restart
                        CommonCode.RestartMachine();
                    }
                    removeValidated = true;
                }
            }
            catch
            {
                MessageBox.Show(this, OutputMessages.ACUVlanRemoveError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                m_PROSet.m_IntelNetQueryObject.CleanUp();
            }

            if (removeValidated)
            {
                foreach (ListViewItem Item in VLANListview.CheckedItems)
                {
                    VLANID = Item.SubItems[Constants.VLAN_ID_SUB_ITEM].Text;
                    // Each row is mapped back to its CIM instance by VLAN ID text, the same match
                    // used for validation.
                    RemoveVlanObj = m_VlanList.Find(x => x.CimInstanceProperties["VLANID"].Value.ToString().Equals(VLANID));

                    try
                    {
                        m_PROSet.m_IntelNetQueryObject.RemoveObject(RemoveVlanObj);
                    }
                    catch
                    {

                        // If removal throws but the object can still be refreshed, the VLAN still
                        // exists: the error is shown and continue skips dropping it from the view.
                        // If the refresh throws too, the empty catch falls through and the VLAN is
                        // treated as gone, so its row and list entry are removed.
                        try
                        {
                            // Try to refresh the object if it wasn't available before
                            m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(RemoveVlanObj);
                            MessageBox.Show(this, OutputMessages.ACUVlanRemoveError, "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            trace.Error("Error occured trying to remove VLAN" + RemoveVlanObj.CimInstanceProperties["VLANName"].Value.ToString());
                            continue;
                        }
                        catch
                        {
                        }
                    }
                    finally
                    {
                        // cleanup
                        m_PROSet.m_IntelNetQueryObject.CleanUp();
                        // The finally also runs on the continue path, so CleanUp and one progress
                        // step happen for every checked VLAN whatever the outcome.
                        m_PROSet.ProgressBarRunning();
                    }

                    // Remove from listview
                    CheckListViewRemoveItem(VLANListview, Item);

                    // Remove from VLANlist
                    m_VlanList.Remove(RemoveVlanObj);

                }
            }

            // get the most updated VLAN information
            GetVLANs();

            // Remove and Modify are disabled last because the reload above left no row checked.
            m_PROSet.ProgressBarFinished();
            PROSet.SetControlEnabled(VLANRemoveButton, false);
            PROSet.SetControlEnabled(VLANModifyButton, false);
        }

        /// <summary>
        /// These enter and leave handlers, like those for the arrow and help icon, set the whole
        /// control's cursor, not just the hovered element's: a hand on enter, the default on leave.
        /// </summary>
        private void VLANNewButton_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void VLANNewButton_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void VLANRemoveButton_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void VLANRemoveButton_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void VLANModifyButton_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void VLANModifyButton_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void VLANArrow_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void VLANArrow_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// e.CurrentValue is the state before the click takes effect. Unchecked (0) going to
        /// checked enables both buttons. Checked going to unchecked disables them only when
        /// CheckedItems.Count is still 1, meaning the row being cleared is the last checked one;
        /// with two rows checked, unchecking one sees a count of 2 and leaves the buttons on.
        /// </summary>
        private void VLANListview_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if ((int)e.CurrentValue == 0)
            {
                PROSet.SetControlEnabled(VLANRemoveButton, true);
                PROSet.SetControlEnabled(VLANModifyButton, true);
            }
            if (e.CurrentValue == CheckState.Checked)
            {
                if (VLANListview.CheckedItems.Count.Equals(1))
                {
                    PROSet.SetControlEnabled(VLANRemoveButton, false);
                    PROSet.SetControlEnabled(VLANModifyButton, false);
                }
            }
        }

        private void VLANModifyButton_Click(object sender, EventArgs e)
        {
            VLANModifyButtonClickFunction();
        }

        /// <summary>
        /// Modify handles a single VLAN: more than one checked row shows an error. The loop reads
        /// the ID of the one checked row; with none checked vlanID stays an empty string. The
        /// per-VLAN check comes first, so a disabled VLAN gets that message even when the team
        /// checks would also fail.
        /// </summary>
        private void VLANModifyButtonClickFunction()
        {
            if (VLANListview.CheckedItems.Count > 1)
            {
                MessageBox.Show(this, OutputMessages.ACUVlanModifyOneAtATime,
                    "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string vlanID = "";
                foreach (var item in VLANListview.CheckedItems)
                {
                    vlanID = ((ListViewItem)item).SubItems[Constants.VLAN_ID_SUB_ITEM].Text;
                }

                // checks for a team member or a team
                if (m_PROSet.CheckIfIndividualVLANDisabled(vlanID))
                {
                    MessageBox.Show(this, OutputMessages.ACUVLANDisabled,
                        "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (m_PROSet.CheckIfAllTeamMembersDisabled() || m_PROSet.CheckIfAllTeamVLANsDisabled())
                {
                    MessageBox.Show(this, OutputMessages.ACUVLANsTeamMembersDisabled,
                        "Intel® PROSet Adapter Configuration Utility", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    ModifyVLAN modifyvlan = new ModifyVLAN(this);
                    modifyvlan.SetPROSet(m_PROSet);
                    modifyvlan.ShowDialog();
                    modifyvlan.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Callable from any thread: off the UI thread it re-invokes itself through Invoke, which
        /// waits, so the row is gone before the caller moves on. RemoveVLANs depends on this when
        /// it runs on its own thread.
        /// </summary>
        public void CheckListViewRemoveItem(ListView listview, ListViewItem item)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new CheckListViewRemoveItemDelegate(CheckListViewRemoveItem), new object[] { listview, item });
                return;
            }
            listview.Items.Remove(item);
        }

        /// <summary>
        /// Same marshalling as above but removes by key; GetVLANs sets each row's Name to its VLAN
        /// ID text, so the key is a VLAN ID as shown in the list.
        /// </summary>
        public void CheckListViewRemoveItemByKey(ListView listview, string key)
        {
            if (listview.InvokeRequired)
            {
                listview.Invoke(new CheckListViewRemoveItemByKeyDelegate(CheckListViewRemoveItemByKey), new object[] { listview, key });
                return;
            }
            listview.Items.RemoveByKey(key);
        }

        private void VLANListview_ColumnClick(object sender, ColumnClickEventArgs e)
        {

        }

        private void VLANsHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void VLANsHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Picks a help topic for the current state. A team node chooses between the Hyper-V and
        /// team topics from its BoundToHyperV property alone and, for Hyper-V, disables only the
        /// VLAN panel. An adapter node tests warnings in the same order as the New button and
        /// disables the same panels, so opening help also locks them.
        /// </summary>
        private void VLANsHelpIcon_Click(object sender, EventArgs e)
        {
            TraceObj trace = new TraceObj();
            if (PROSet.GetNode_bTeam(m_PROSet.MiniportTreeView.SelectedNode))
            {
                if ((bool)(m_PROSet.m_SelectedMiniport.CimInstanceProperties["BoundToHyperV"].Value))
                {
                    m_PROSet.HelpPanelUp("VLANsPanelHyperV");
                    PROSet.SetControlEnabled(VLANBodyPanel, false);
                }
                else
                {
                    m_PROSet.HelpPanelUp("VLANsTeamPanelHelp");
                }
            }
            else
            {
                try
                {
                    ulong warnings = m_PROSet.m_IntelNetQueryObject.GetAdapterWarnings(
                        m_PROSet.m_SelectedMiniport, AdapterWarnings.Warning);

                    if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_BOUND_TO_HYPERV))
                    {
                        m_PROSet.HelpPanelUp("VLANsPanelHyperV");
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }

                    else if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_ISCSI_BOOT_ENABLED))
                    {
                        m_PROSet.HelpPanelUp("VLANsPanelISCSI");
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }
                    else if (PROSet.isInState(warnings, Constants.ADAPTER_WARN_LBFO_MEMBER))
                    {
                        m_PROSet.HelpPanelUp("VLANsPanelLBFO");
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                        PROSet.SetControlEnabled(m_PROSet.teaming.TeamingBodyPanel, false);
                    }

                    else if (PROSet.isInState(warnings, Constants.ADAPTER_PORT_MEMBER_OF_TEAM))
                    {
                        m_PROSet.HelpPanelUp("VLANsPanelAdapterTeamed");
                        PROSet.SetControlEnabled(VLANBodyPanel, false);
                    }

                    else
                    {
                        m_PROSet.HelpPanelUp("VLANsAdapterPanelHelp");
                    }
                }
                catch
                {
                    // If the warnings cannot be read, no help topic opens and the panels stay as
                    // they were; CleanUp still runs.
                    trace.Error("Failed to get adapter warnings - GetAdapterWarnings");
                }

                finally
                {
                    m_PROSet.m_IntelNetQueryObject.CleanUp();
                }
            }
        }
    }
}
