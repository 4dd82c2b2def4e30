/*
 * Shows and edits an adapter's Data Center Bridging setting inside a collapsible panel. SetPROSet
 * must be called before GetDCB, because GetDCB and the methods it triggers reach the adapter, the
 * query object and adapterSettings through m_PROSet. GetDCB fills the options combobox from the
 * setting's DescriptionMap, then queries the adapter's DCB group settings and keeps the recognized
 * rows in m_ciDCBStatusExtSettings. DisplayUpdatedDCBExtInfo renders those rows, or adapter
 * warnings, into the read-only text box, and re-reads every row when called with true. A combobox
 * change is queued as a RegistryValue through the shared adapterSettings, and DiscardDCBChanges
 * puts the selection back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.Management.Infrastructure;
using Intel.Network;

namespace Intel.Network
{
    public partial class DCB : UserControl
    {
        // Class variables
        private PROSet m_PROSet;
        /// <summary>
        /// Holds the DCB_Status row found by the last query or refresh, or null if there was none.
        /// DCBMinihelpHandling reads its CurrentValue.
        /// </summary>
        private CimInstance m_ciDCBStatusSetting;
        private CimInstance m_ciDCBSetting;
        /// <summary>
        /// Holds the DCB group rows shown in the extended info box. Each entry's DisplayName may
        /// have been overwritten while it was collected.
        /// </summary>
        private List<CimInstance> m_ciDCBStatusExtSettings = new List<CimInstance>();
        /// <summary>
        /// Parallel to m_iPossibleValueArray: a combobox entry at position i stands for
        /// PossibleValues[i].
        /// </summary>
        private string[] m_strDCBDescriptionMapValues;
        private long[] m_iPossibleValueArray;
        /// <summary>
        /// Text of the last combobox item the change handler processed. It lets a repeated
        /// selection of the same item return early.
        /// </summary>
        private string m_strValueSelected;
        /// <summary>
        /// Expanded height restored by the arrow toggle. It starts at the designer height and is
        /// re-captured on each collapse.
        /// </summary>
        private int m_iFullHeight;
        private bool m_bDCBInstalled;
        /// <summary>
        /// Set by GetAdapterDCBWarnings and read by the help handler, so it reflects the warnings
        /// found at the last render.
        /// </summary>
        private bool m_bDCBWarn;

        public DCB()
        {
            // Controls must exist before their labels are localized and repositioned.
            InitializeComponent();
            PROSet.ModifyControlLabel(DCBLabel, OutputMessages.ACUDCB);
            PROSet.ModifyControlLabel(DCBOptionsLabel, OutputMessages.ACUOptions);
            PROSet.ModifyControlLabel(DCBStatusLabel, OutputMessages.ACUDCBStatus);
            // The status label auto-sizes, so the value label is placed at its right edge only
            // after its localized text is set.
            DCBStatusValueLabel.Location = new Point(DCBStatusLabel.Right, DCBStatusLabel.Top);
            m_iFullHeight = this.Height;

            // When the check fails, m_bDCBInstalled keeps its default of false, and
            // DisplayUpdatedDCBExtInfo later shows only the not-installed message and any
            // warnings.
            if (CommonCode.DCBInstallCheck())
            {
                m_bDCBInstalled = true;
            }
            else
            {
                PROSet.SetControlEnabled(DCBExtendedInfoTextbox, false);
            }
        }

        /// <summary>
        /// Called by the PROSeters to reference the main PROSet
        /// </summary>
        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Populates the DCB combobox
        /// </summary>
        /// <param name="ciDCBSetting"> DCB setting CimInstance </param>
        public void GetDCB(CimInstance ciDCBSetting)
        {
            // Stored before populating, because PopulateDCBCombobox, the change handler and
            // DiscardDCBChanges all read this instance.
            m_ciDCBSetting = ciDCBSetting;

            PopulateDCBCombobox();

            // A read-only setting still shows its current value; only user changes are blocked.
            if ((bool)ciDCBSetting.CimInstanceProperties["Writable"].Value == false)
            {
                PROSet.SetControlEnabled(DCBCombobox, false);
            }

            GetDCBStatusExtendedInfo();            
        }

        private void PopulateDCBCombobox()
        {
            PROSet.ClearCombobox(DCBCombobox);
            // The current DisplayValue is matched against DescriptionMap text to choose which item
            // starts selected.
            string labelDisplayValue = m_ciDCBSetting.CimInstanceProperties["DisplayValue"].Value.ToString();
            m_strDCBDescriptionMapValues = (string[])m_ciDCBSetting.CimInstanceProperties["DescriptionMap"].Value;
            m_iPossibleValueArray = (long[])m_ciDCBSetting.CimInstanceProperties["PossibleValues"].Value;

            // Every description is added, but only the entry equal to the current display value is
            // selected. If none matches, the combobox is left with no selection.
            foreach (string str in m_strDCBDescriptionMapValues)
            {
                int cbItemIndex = PROSet.ComboBoxAddItems(DCBCombobox, str);

                if (str.Equals(labelDisplayValue))
                {
                    // The flag is raised only around this programmatic selection, so any code that
                    // checks it while the selection-change handler runs sees true. The handler
                    // still records this text in m_strValueSelected.
                    m_PROSet.adapterSettings.m_bNoModify = true;
                    PROSet.ComboboxSelectedIndex(DCBCombobox, cbItemIndex);
                    m_PROSet.adapterSettings.m_bNoModify = false;
                }
            }
        }

        /// <summary>
        /// Updates DCB label
        /// </summary>
        /// <param name="ciDCBStatusSetting">DCB CimInstance</param>
        public void GetDCBStatus(CimInstance ciDCBStatusSetting)
        {
            // A null argument hides both status labels instead of clearing the text, so an adapter
            // with no DCB_Status row shows no status line at all.
            if (ciDCBStatusSetting != null)
            {
                PROSet.SetControlVisible(DCBStatusLabel, true);
                PROSet.SetControlVisible(DCBStatusValueLabel, true);

                m_ciDCBStatusSetting = ciDCBStatusSetting;
                string displayValue = ciDCBStatusSetting.CimInstanceProperties["DisplayValue"].Value.ToString();
                PROSet.SetControlText(DCBStatusValueLabel, displayValue);
            }
            else
            {
                PROSet.SetControlVisible(DCBStatusLabel, false);
                PROSet.SetControlVisible(DCBStatusValueLabel, false);
            }
        }

        /// <summary>
        /// Gathers information for the DCB extended Info text box
        /// </summary>
        public void GetDCBStatusExtendedInfo()
        {
            // Both pieces of state are reset, so a re-query never keeps rows or a status row from
            // an earlier adapter or an earlier call.
            m_ciDCBStatusExtSettings.Clear();
            m_ciDCBStatusSetting = null;

            string deviceID = m_PROSet.m_SelectedMiniport.CimInstanceProperties["DeviceID"].Value.ToString();
            // Builds the filter ParentId = the selected adapter's DeviceID AND GroupId = the DCB
            // group ID, then selects the matching IANet_AdapterSetting rows.
            string wqlWhere = m_PROSet.m_IntelNetQueryObject.WQLWhereFormat(new string[] { "ParentId", "GroupId" }, new string[] { deviceID, Constants.DCB_GROUP_ID }, new string[] { "=", "=" }, new string[] { "AND" });
            IEnumerable<CimInstance> enumerableObject = m_PROSet.m_IntelNetQueryObject.WQLSelectQuery("IANet_AdapterSetting", wqlWhere, -1);

            foreach (CimInstance ciDCBStatusSetting in enumerableObject)
            {
                // Only the keywords listed below are kept; any other row in the group is dropped
                // by the default case.
                switch (ciDCBStatusSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString())
                {
                    case "DCB_Version":
                        {
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_Priority_Group_Status":
                        {
                            // The DisplayName is overwritten on the instance itself, so the
                            // localized label survives later refreshes that reuse this object.
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = OutputMessages.ACUPriorityGroup;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_Priority_Flow_Control_Status":
                        {
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = OutputMessages.ACUPriorityFlowControl;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_ISCSI_App_Status":
                        {
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_ISCSI_User_Priority":
                        {
                            // The two leading spaces indent the iSCSI sub-rows under the iSCSI
                            // application row when printed in the monospace box.
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = "  " + OutputMessages.Priority;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_ISCSI_PFC_Status":
                        {
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = "  " + OutputMessages.PFC;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_ISCSI_PG":
                        {
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = "  " + OutputMessages.PG;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_ISCSI_BW_Percentage":
                        {
                            ciDCBStatusSetting.CimInstanceProperties["DisplayName"].Value = "  " + OutputMessages.BandwidthPercentage;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    case "DCB_Status":
                        {
                            // DCB_Status is both kept as the status row and added to the list, so
                            // timer refreshes can find and update it there.
                            m_ciDCBStatusSetting = ciDCBStatusSetting;
                            m_ciDCBStatusExtSettings.Add(ciDCBStatusSetting);
                        }
                        break;

                    default:
                        break;
                }
            }

            // m_ciDCBStatusSetting stays null if this query returned no DCB_Status row, and
            // GetDCBStatus then hides the status labels.
            GetDCBStatus(m_ciDCBStatusSetting);
            // Reverses the order the query returned, and that reversed order is the order in which
            // rows are printed.
            m_ciDCBStatusExtSettings.Reverse();
            DisplayUpdatedDCBExtInfo(false);
        }

        /// <summary>
        /// With bTimerCall true, each row is re-read before rendering and the status label is
        /// refreshed from the new DCB_Status row. With false, the cached rows are drawn as they
        /// are.
        /// </summary>
        public void DisplayUpdatedDCBExtInfo(bool bTimerCall)
        {
            if (m_bDCBInstalled)
            {
                int iMaxStringLength = 0;
                int iMaxiSCSIStringLength = 0;
                int iFontSize = 10;

                // Iterates over a copy because the timer path removes each entry and appends it
                // again. For rows A, B, C the list passes through B C A, then C A B, then A B C,
                // so the print order is unchanged.
                foreach (CimInstance ciDCBStatusExtSetting in m_ciDCBStatusExtSettings.ToList())
                {
                    if (bTimerCall)
                    {
                        m_ciDCBStatusExtSettings.Remove(ciDCBStatusExtSetting);
                        m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(ciDCBStatusExtSetting);
                        m_ciDCBStatusExtSettings.Add(ciDCBStatusExtSetting);
                    }

                    // The longest DisplayName sets the column width. For example, names of lengths
                    // 11 and 14 give iMaxStringLength 14.
                    int iStringLength = ciDCBStatusExtSetting.CimInstanceProperties["DisplayName"].Value.ToString().Length;

                    if (iMaxStringLength < iStringLength)
                    {
                        iMaxStringLength = iStringLength;
                    }
                }

                if (bTimerCall)
                {
                    // Uses the refreshed DCB_Status row. If it is missing, Find returns null and
                    // the status labels are hidden.
                    CimInstance ciCurrentDCBStatus = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_Status"));
                    GetDCBStatus(ciCurrentDCBStatus);
                }

                // Check for adapter warnings to populate the top of the DCB Extended Info textbox
                string strWarnMsg = GetAdapterDCBWarnings();

                PROSet.ClearTextbox(DCBExtendedInfoTextbox);

                // When a warning applies, the table is replaced by the DCB version line, if that
                // row exists, followed by the warning text, in a proportional font.
                if (!string.IsNullOrEmpty(strWarnMsg))
                {
                    string strVersionValues = "";
                    DCBExtendedInfoTextbox.Font = new Font("Intel Clear", iFontSize, FontStyle.Regular);

                    CimInstance ciDcbVersion = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_Version"));
                    if (ciDcbVersion != null)
                    {
                        strVersionValues =
                            ciDcbVersion.CimInstanceProperties["DisplayName"].Value.ToString() + " " +
                            OutputMessages.Colon + " " +
                            ciDcbVersion.CimInstanceProperties["DisplayValue"].Value.ToString();
                    }

                    PROSet.TextBoxAddText(DCBExtendedInfoTextbox, strVersionValues + Environment.NewLine + Environment.NewLine + strWarnMsg);
                }
                else
                {
                    // A monospace font is needed so that names padded with spaces line up their
                    // colons.
                    DCBExtendedInfoTextbox.Font = new Font(FontFamily.GenericMonospace, iFontSize, FontStyle.Regular);

                    foreach (CimInstance ciDCBStatusExtSetting in m_ciDCBStatusExtSettings.ToList())
                    {
                        string strKey = ciDCBStatusExtSetting.CimInstanceProperties["DisplayName"].Value.ToString();
                        string strValue = ciDCBStatusExtSetting.CimInstanceProperties["DisplayValue"].Value.ToString();
                        string strRegKey = ciDCBStatusExtSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString();

                        // DCB_Status is shown in the status label, and the four indented iSCSI
                        // rows are printed afterwards by GetDCBiSCSIExtInfo, so all five are
                        // skipped here.
                        if (!strRegKey.Equals("DCB_Status") &&
                            !strRegKey.Equals("DCB_ISCSI_User_Priority") && !strRegKey.Equals("DCB_ISCSI_PFC_Status") && !strRegKey.Equals("DCB_ISCSI_PG") && !strRegKey.Equals("DCB_ISCSI_BW_Percentage"))
                        {
                            // The iSCSI application row is padded only to its own length plus one,
                            // giving it a single trailing space, because its sub-rows are aligned
                            // to it rather than to the main column.
                            if (strRegKey.Equals("DCB_ISCSI_App_Status"))
                            {
                                iMaxiSCSIStringLength = strKey.Length;
                                strKey = strKey.PadRight(iMaxiSCSIStringLength + 1, ' ');
                            }
                            else
                            {
                                // With iMaxStringLength 14, an 11-character name gets four
                                // trailing spaces and becomes 15 characters, so every colon falls
                                // in the same column.
                                strKey = strKey.PadRight(iMaxStringLength + 1, ' ');
                            }


                            string info = strKey + OutputMessages.Colon + ' ' + strValue;
                            PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, info + Environment.NewLine);
                        }
                    }

                    // Appends the iSCSI sub-rows after the main table.
                    GetDCBiSCSIExtInfo();
                }
            }
            else
            {
                // Without DCB installed, no rows are printed, even if the query found some; only
                // the message and any warning appear.
                PROSet.ClearTextbox(DCBExtendedInfoTextbox);
                PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, OutputMessages.DCBNotInstalled);
                string strWarnMsg = GetAdapterDCBWarnings();

                if (!string.IsNullOrEmpty(strWarnMsg))
                {
                    PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, Environment.NewLine + Environment.NewLine + strWarnMsg);
                }
            }
        }

        private string GetAdapterDCBWarnings()
        {
            string strWarnMsg = "";
            m_bDCBWarn = false;
            // Reads the adapter's warning bitmask for the DCB setting and tests single warning
            // bits within it.
            ulong iWarningMirror = m_PROSet.m_IntelNetQueryObject.GetAdapterWarnings(m_PROSet.m_SelectedMiniport, (ulong)CommonCode.IntelAdapterSetting.DCB);
            m_PROSet.m_IntelNetQueryObject.CleanUp();

            // LLDP disabled is tested first, so when both bits are set only the LLDP message is
            // returned. With neither bit set, the result is empty and m_bDCBWarn stays false.
            if (PROSet.isInState(iWarningMirror, (ulong)ANAdapterWarnings.DCB_LLDP_Disabled))
            {
                strWarnMsg = OutputMessages.DCBWarnLLDPMsg;
                m_bDCBWarn = true;
            }
            else if (PROSet.isInState(iWarningMirror, (ulong)ANAdapterWarnings.DCB_Link_Speed_Not_Supported))
            {
                strWarnMsg = OutputMessages.DCBWarnLinkSpeedMsg;
                m_bDCBWarn = true;
            }

            return strWarnMsg;
        }

        private void GetDCBiSCSIExtInfo()
        {
            // The sub-rows are padded to the iSCSI application row's DisplayName length plus one,
            // so their colons align with that row's colon. With no application row the width is 0
            // + 1, which adds no padding to non-empty names.
            int iMaxiSCSIStringLength = 0;
            CimInstance ciDCBiSCSIApp = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_ISCSI_App_Status"));
            if (ciDCBiSCSIApp != null)
            {
                iMaxiSCSIStringLength = ciDCBiSCSIApp.CimInstanceProperties["DisplayName"].Value.ToString().Length;
            }

            // Each sub-row is optional and is printed only if present, in the fixed order
            // priority, PFC, PG, bandwidth, whatever order the query returned.
            CimInstance ciDCBiSCSIUserPriority = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_ISCSI_User_Priority"));
            if (ciDCBiSCSIUserPriority != null)
            {
                string strKey = ciDCBiSCSIUserPriority.CimInstanceProperties["DisplayName"].Value.ToString();
                string strValue = ciDCBiSCSIUserPriority.CimInstanceProperties["DisplayValue"].Value.ToString();
                // For example, with an application name of 20 characters, "  Priority" is padded
                // to 21 characters before the colon and value.
                string info = strKey.PadRight(iMaxiSCSIStringLength + 1, ' ') + OutputMessages.Colon + ' ' + strValue;
                PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, info + Environment.NewLine);
            }

            CimInstance ciDCBiSCSIPFC = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_ISCSI_PFC_Status"));
            if (ciDCBiSCSIPFC != null)
            {
                string strKey = ciDCBiSCSIPFC.CimInstanceProperties["DisplayName"].Value.ToString();
                string strValue = ciDCBiSCSIPFC.CimInstanceProperties["DisplayValue"].Value.ToString();
                string info = strKey.PadRight(iMaxiSCSIStringLength + 1, ' ') + OutputMessages.Colon + ' ' + strValue;
                PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, info + Environment.NewLine);
            }

            CimInstance ciDCBiSCSIPG = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_ISCSI_PG"));
            if (ciDCBiSCSIPG != null)
            {
                string strKey = ciDCBiSCSIPG.CimInstanceProperties["DisplayName"].Value.ToString();
                string strValue = ciDCBiSCSIPG.CimInstanceProperties["DisplayValue"].Value.ToString();
                string info = strKey.PadRight(iMaxiSCSIStringLength + 1, ' ') + OutputMessages.Colon + ' ' + strValue;
                PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, info + Environment.NewLine);
            }

            CimInstance ciDCBiSCSIBWPer = m_ciDCBStatusExtSettings.Find(x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("DCB_ISCSI_BW_Percentage"));
            if (ciDCBiSCSIBWPer != null)
            {
                string strKey = ciDCBiSCSIBWPer.CimInstanceProperties["DisplayName"].Value.ToString();
                string strValue = ciDCBiSCSIBWPer.CimInstanceProperties["DisplayValue"].Value.ToString();
                string info = strKey.PadRight(iMaxiSCSIStringLength + 1, ' ') + OutputMessages.Colon + ' ' + strValue;
                PROSet.TextBoxAppendText(DCBExtendedInfoTextbox, info + Environment.NewLine);
            }
        }

        // Event driven methods
        private void DCBCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Returns early when the same item is selected again. The first change always
            // proceeds, because m_strValueSelected starts out null.
            if (m_strValueSelected != null && m_strValueSelected.Equals(DCBCombobox.SelectedItem.ToString()))
            {
                return;
            }

            m_strValueSelected = DCBCombobox.SelectedItem.ToString();

            // Position in DescriptionMap picks the value at the same position in PossibleValues.
            // If the text is not found, nothing is queued.
            int index = Array.FindIndex(m_strDCBDescriptionMapValues, x => x.Equals(DCBCombobox.SelectedItem.ToString()));

            if (index > -1)
            {
                // Ensure we're saved the original!
                CimInstance saveAdapterSetting = m_PROSet.adapterSettings.m_ciAdapterSetting;
                // UpdateModifedSettingList works on adapterSettings.m_ciAdapterSetting, so the DCB
                // instance is swapped in for this one call and the previous instance is put back
                // straight after.
                m_PROSet.adapterSettings.m_ciAdapterSetting = m_ciDCBSetting;
                m_PROSet.adapterSettings.UpdateModifedSettingList("RegistryValue", m_iPossibleValueArray[index]);
                m_PROSet.adapterSettings.m_ciAdapterSetting = saveAdapterSetting;
            }
        }

        // When the user hits 'Cancel' and discards changes, refresh the UI
        public void DiscardDCBChanges()
        {
            // Compares against the instance's DisplayValue, which the queued change in the handler
            // does not touch.
            string CurrentDisplayValue = m_ciDCBSetting.CimInstanceProperties["DisplayValue"].Value.ToString();

            // Repopulating runs only when the selection differs. It reselects the matching item
            // with m_bNoModify raised.
            if (!DCBCombobox.SelectedItem.ToString().Equals(CurrentDisplayValue))
            {
                PopulateDCBCombobox();
            }
        }

        private void DCBArrow_Click(object sender, EventArgs e)
        {
            // The height toggles between the header height (collapsed) and the height the panel had
            // when it was collapsed (expanded), which is the laid-out size, not the designer's.
            if (this.Height == DCBHeader.Height)
            {
                this.Height = m_iFullHeight;
                DCBArrow.Image = Properties.Resources._076_up;
            }
            else
            {
                m_iFullHeight = this.Height;
                this.Height = DCBHeader.Height;
                DCBArrow.Image = Properties.Resources._078_down;
            }
        }

        private void DCBArrow_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void DCBArrow_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void DCBMinihelpHandling()
        {
            // Index of the OnIEEE value in PossibleValues, or -1 when this setting does not offer
            // it. In both non-NPAR branches, having it selects the reduced-options topic.
            int index = Array.FindIndex(m_iPossibleValueArray, x => x.Equals((long)CommonCode.DCB.OnIEEE));

            // The checks run in priority order: NPAR capability, then a DCB warning from the last
            // render, then native-only DCB support, then the default. With NPAR present but no
            // DCB_Status row, no help topic is raised.
            if (CommonCode.IsCapabilityPresent(m_PROSet.m_SelectedMiniport, (ulong)CommonCode.AdvConfigConditionMask.Src_NPAR) == true)
            {
                if (m_ciDCBStatusSetting != null)
                {
                    // A status CurrentValue equal to OldNVM selects the old-NVM topic; any other
                    // value selects the NPAR topic.
                    if ((long)m_ciDCBStatusSetting.CimInstanceProperties["CurrentValue"].Value == (long)CommonCode.DCB.OldNVM)
                    {
                        m_PROSet.HelpPanelUp("DCBDisabledOldNVM");
                    }
                    else
                    {
                        m_PROSet.HelpPanelUp("NPAR_DCBEnabled");
                    }
                }
            }
            else if (m_bDCBWarn)
            {
                m_PROSet.HelpPanelUp("DCB_Warn");
            }
            else if (CommonCode.IsDeviceOnlySupportsNativeDcb(
                m_PROSet.m_SelectedMiniport.CimInstanceProperties["DeviceID"].Value.ToString(), 
                m_PROSet.m_IntelNetQueryObject) == true)
            {
                if (index > -1)
                {
                    m_PROSet.HelpPanelUp("DCB_Reduced_Options");
                }
                else
                {
                    m_PROSet.HelpPanelUp("DCB_Native");
                }
            }
            else
            {
                if (index > -1)
                {
                    m_PROSet.HelpPanelUp("DCB_Reduced_Options");
                }
                else
                {
                    m_PROSet.HelpPanelUp("DCB_No_FCoE");
                }
            }
        }

        private void DCBHelpIcon_Click(object sender, EventArgs e)
        {
            // The help topic is chosen each time the icon is clicked, so it follows the current
            // status row and warning flag.
            DCBMinihelpHandling();
        }

        private void DCBHelpIcon_MouseEnter(object sender, EventArgs e)
        {
            // Sets the cursor on the whole control, not just the icon, which is why MouseLeave
            // sets it back to the default.
            this.Cursor = Cursors.Hand;
        }

        private void DCBHelpIcon_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }
    }
}
