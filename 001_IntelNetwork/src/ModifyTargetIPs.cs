/*
 * Lets the user maintain the list of connection-monitoring target addresses for a team: add up to
 * five, and check or uncheck each one. The constructor localizes the form and keeps the owning
 * TeamSettingConnectionMonitoring. SetTeamSettings must be called before the Close button is used,
 * because CloseButton_Click reads the stored TeamSettings. On close, checked addresses are written
 * to the ConnMonClients setting and unchecked ones to ConnMonClientsDisabled. The owner's
 * CMListbox is then rebuilt from the checked addresses.
 */
using Release_Manager;
using Common;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;
using System.Drawing;

namespace Intel.Network
{
    public partial class ModifyTargetIPs : Form
    {
        private TeamSettingConnectionMonitoring m_TeamSettingCMClass;
        private TeamSettings m_TeamSettings;

        public ModifyTargetIPs(TeamSettingConnectionMonitoring teamSettingCM)
        {
             InitializeComponent();

             PROSet.SetControlText(this, OutputMessages.ACUModifyTargetIPFormTitle);
             PROSet.ModifyControlLabel(DescriptionLabel, OutputMessages.ACUModifyTargetIPFormDesc);
             PROSet.ModifyControlLabel(NewTargetLabel, OutputMessages.ACUModifyTargetIPFormNewTarget);
             PROSet.SetControlText(CloseButton, OutputMessages.ACUCloseText);
             TargetIPAddressColumnHeader.Text = OutputMessages.ACUTargetIPColumnHeader;
             // A longer translated label moves the address box to start at the label's right edge
             // and narrows it to end at the add icon. For example, a 100-pixel label at x=5 ends
             // at 105, so the box starts at 105 with width 264-105=159.
             if ( NewTargetLabel.Width > 80 )
             {
                IPTextbox.Location = new System.Drawing.Point(NewTargetLabel.Right, NewTargetLabel.Top);
                PROSet.SetControlWidth(IPTextbox, AddNewTargetIPAddress.Left - NewTargetLabel.Right);
                PROSet.SetControlFont(IPTextbox, new Font("Intel Clear", 9f));
             }

            MTIPWebBrower.Url = new Uri(Help.m_Help["ModifyTargetIPsMinihelp"]);
 
            m_TeamSettingCMClass = teamSettingCM;
        }

        public void SetTeamSettings(TeamSettings teamSettings)
        {
            m_TeamSettings = teamSettings;
        }
       
        private void AddNewTargetIPAddress_Click(object sender, EventArgs e)
        {
            int index1;

            // The count is checked before adding, so with five items present a sixth is refused
            // and nothing else runs.
            if (TargetIPAddressCheckListView.Items.Count >= 5)
            {
                MessageBox.Show(this, OutputMessages.ACUTargetIPMax, OutputMessages.ACUTargetIPTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!IPTextbox.Text.Equals("0.0.0.0"))
            {
                foreach (ListViewItem Element in TargetIPAddressCheckListView.Items)
                {
                    // Duplicates are found by exact text comparison with the address column.
                    if (Element.SubItems[Constants.IPADDRESS_SUB_ITEM].Text == IPTextbox.Text)
                    {
                        MessageBox.Show(this, OutputMessages.ACUTargetIPExists, OutputMessages.ACUTargetIPTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                PROSet.CheckListViewAddItems(TargetIPAddressCheckListView, new ListViewItem(new string[] { "", IPTextbox.Text, "" }));
                // The index is found again after adding because the list sorts by the address
                // column and the new item may not be last; the address must match whole, not as a
                // prefix.
                index1 = TargetIPAddressCheckListView.Items.IndexOf(TargetIPAddressCheckListView.FindItemWithText(IPTextbox.Text, true, 0, false));
                TargetIPAddressCheckListView.Items[index1].Checked = true;

                // Joining a one-element array holding the empty string yields the empty string, so
                // this clears the box for the next entry.
                IPTextbox.Text = string.Join(".", new string[] { "" });
            }
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            List<string> _targetipAddressesEnabled = new List<string>();
            List<string> _targetipAddressesDisabled = new List<string>();
            // Both settings are located by their RegistryKeyword; Array.Find gives null when no
            // setting matches.
            CimInstance enabledClientsSetting = Array.Find(m_TeamSettings.m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonClients"));
            CimInstance disabledClientsSetting = Array.Find(m_TeamSettings.m_TeamSettings, setting => setting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("ConnMonClientsDisabled"));
            foreach(ListViewItem Element in TargetIPAddressCheckListView.Items)
            {
                if (Element.Checked)
                {
                    _targetipAddressesEnabled.Add(Element.SubItems[Constants.IPADDRESS_SUB_ITEM].Text);
                }
                else
                {
                    _targetipAddressesDisabled.Add(Element.SubItems[Constants.IPADDRESS_SUB_ITEM].Text);
                }
            }
            // Each list replaces the RegistryValue of its setting, so an address moves between the
            // two settings when its checkbox changes.
            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", _targetipAddressesEnabled.ToArray(), enabledClientsSetting);
            m_TeamSettings.UpdateModifiedSettingList("RegistryValue", _targetipAddressesDisabled.ToArray(), disabledClientsSetting);
            // The owner's list box is emptied and refilled with the enabled addresses only, in the
            // list view's current order, before the form closes.
            PROSet.ClearListbox(m_TeamSettingCMClass.CMListbox);

            foreach (string TargetIPAddress in _targetipAddressesEnabled)
            {
                PROSet.ListBoxAddItems(m_TeamSettingCMClass.CMListbox, TargetIPAddress);
            }
            Close();
        }

        private void AddNewTargetIPAddress_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void AddNewTargetIPAddress_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }
    }
}
