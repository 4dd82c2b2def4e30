/*
 * A dialog that edits the VLAN checked in a parent VLAN panel's list view. The constructor
 * localizes the labels and may widen the apply button. SetPROSet must be called before the form
 * loads, because the Load handler calls VLANInfo, which reads the adapter name from the PROSet
 * object and the ID (sub-item 1) and name (sub-item 2) of the first checked item. The text and
 * checkbox handlers keep the apply button enabled only while the boxes differ from the loaded
 * values. Apply runs ModifyingVLAN on a worker thread, which validates the values, writes them to
 * the cached CIM instance, swaps in the refreshed instance, rebuilds its list-view row and closes
 * the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;
using System.Threading;
using Intel.PROSet.CommonInterface;
 namespace Intel.Network { public partial class ModifyVLAN : Form { private PROSet m_PROSet = null ; private VLAN m_vlanPanel ; private string m_VLANName ; private string m_VLANID ;
/// <summary>
/// The parent panel is kept so VLANInfo can read its checked row and ModifyingVLAN can update its
/// cached list and list view.
/// </summary>
public ModifyVLAN ( VLAN VlanPanel ) { InitializeComponent ( ) ; PROSet . SetControlText ( this , OutputMessages . ACUModifyVlanFormTitle ) ; PROSet . ModifyControlLabel ( ModifyVLANDescriptionLabel , OutputMessages . ACUModifyVlanFormDesc ) ; PROSet . ModifyControlLabel ( VLANInformationLabel , OutputMessages . ACUVlanFormVlanInfoLabel ) ; PROSet . ModifyControlLabel ( VLANIDLabel , OutputMessages . ACUVlanFormID ) ; PROSet . ModifyControlLabel ( VLANNameLabel , OutputMessages . ACUVlanFormName ) ; PROSet . SetControlText ( VLANModifyUntaggedCheckBox , OutputMessages . ACUVlanFormUntagged ) ; PROSet . SetControlText ( ApplyChangesButton , OutputMessages . ACUApplyChanges ) ; PROSet . SetControlText ( ModifyVLANCancelButton , OutputMessages . ACUCancel ) ; //Button Resizing
// Localized text can be wider than the designed button. When the measured width reaches the button
// width, the button gets the text width plus 10 and moves left so it ends 5 pixels before the
// cancel button, on the same top. For example, text 120 wide gives a width of 130 and a left edge
// 135 pixels left of the cancel button.
Font buttonFont = new Font ( "Intel Clear" , 9 ) ; Size textSize = TextRenderer . MeasureText ( ApplyChangesButton . Text , buttonFont ) ; buttonFont . Dispose ( ) ; if ( textSize . Width >= ApplyChangesButton . Width ) { PROSet . SetControlWidth ( ApplyChangesButton , textSize . Width + 10 ) ; ApplyChangesButton . Location = new Point ( ModifyVLANCancelButton . Left - ApplyChangesButton . Width - 5 , ModifyVLANCancelButton . Top ) ; }
m_vlanPanel = VlanPanel ; }
/// <summary>
/// VLANInfo uses m_PROSet, so this has to run before the form is shown.
/// </summary>
public void SetPROSet ( PROSet proset ) { m_PROSet = proset ; }
///<summary>
/// Get the general information from the PROSet Object including name, id, and if untagged
///</summary>
public void VLANInfo ( ) { VLANAdapterName . Text = m_PROSet . m_strSelectedMiniport ; if ( this . Width < ( VLANAdapterName . DisplayRectangle . Right + 45 ) ) { this . Width = VLANAdapterName . DisplayRectangle . Right + 45 ; }
//grab the info from the selected adapter
m_VLANName = m_vlanPanel . VLANListview . CheckedItems [ 0 ] . SubItems [ 2 ] . Text ; m_VLANID = m_vlanPanel . VLANListview . CheckedItems [ 0 ] . SubItems [ 1 ] . Text ; PROSet . TextBoxAddText ( ModifyIDTextbox , m_VLANID ) ; if ( m_VLANID == "0" ) { VLANModifyUntaggedCheckBox . CheckState = CheckState . Checked ; }
// By this point, an ID of "0" has already checked the untagged box, and its handler has already
// written both text boxes.
PROSet . TextBoxAddText ( ModifyNameTextbox , m_VLANName ) ; }
/// <summary>
/// The selection is read when the form loads, not when it is constructed.
/// </summary>
private void ModifyVLAN_Load ( object sender , EventArgs e ) { VLANInfo ( ) ; }
/// <summary>
/// Kept between clicks so StartUnlessRunning can see whether the previous worker is still running.
/// </summary>
private Thread m_ModifyThread ;
/// <summary>
/// ModifyingVLAN runs on a separate thread, so the click handler returns at once. Controls are
/// disabled inside ModifyingVLAN, not here; a click while that thread still runs does nothing.
/// </summary>
private void ApplyChangesButton_Click ( object sender , EventArgs e ) { m_ModifyThread = PROSet . StartUnlessRunning ( m_ModifyThread , ModifyingVLAN ) ; }
///<summary>
/// Apply the changes in the form on the current VLAN
///</summary>
public void ModifyingVLAN ( ) { TraceObj dbg = new TraceObj ( ) ; bool prevRestartRequired = false ; bool vlanApplied = false ; if ( false == PROSet . GetNode_bTeam ( m_PROSet . MiniportTreeView . SelectedNode ) && m_PROSet . RecoveryModeCheck ( m_PROSet . m_SelectedMiniport ) ) { return ; }
// The form is disabled for the whole operation. Every early return below still passes through
// finally, which re-enables it unless the change was applied.
PROSet . SetControlEnabled ( this , false ) ; this . Cursor = Cursors . WaitCursor ; try { if ( m_PROSet . CheckIfIndividualVLANDisabled ( m_VLANID ) ) { MessageBox . Show ( this , OutputMessages . ACUVLANDisabled , OutputMessages . ACUModifyExistingVLAN , MessageBoxButtons . OK , MessageBoxIcon . Error ) ; return ; }
// The change is refused if all team members or all team VLANs are disabled.
if ( m_PROSet . CheckIfAllTeamMembersDisabled ( ) || m_PROSet . CheckIfAllTeamVLANsDisabled ( ) ) { MessageBox . Show ( this , OutputMessages . ACUVLANsTeamMembersDisabled , OutputMessages . ACUModifyExistingVLAN , MessageBoxButtons . OK , MessageBoxIcon . Error ) ; return ; }
// The cached instance is matched on its VLANID property, converted to a string, against the loaded
// ID. List.Find returns null when nothing matches.
CimInstance oObject = m_vlanPanel . m_VlanList . Find ( delegate ( CimInstance x ) { return x . CimInstanceProperties [ "VLANID" ] . Value . ToString ( ) . Equals ( m_VLANID ) ; } ) ; CimMethodResult MethodResult = null ; //get the new names/ids for validation
// When untagged, the ID 0 is validated and the ID box, which holds the bracketed placeholder, is
// ignored. Otherwise the box is parsed with Convert.ToInt64, and an empty box throws, landing in
// the catch block's error message.
string strNewVLANName = ModifyNameTextbox . Text ; string strNewVLANID = ModifyIDTextbox . Text ; m_PROSet . ProgressUpdate ( OutputMessages . ACUModifyingVLAN ) ; m_PROSet . ProgressBarStart ( 1 ) ; if ( VLANModifyUntaggedCheckBox . Checked ) { MethodResult = m_PROSet . m_IntelNetQueryObject . ValidateModifyVLAN ( oObject , 0L , strNewVLANName ) ; } else { MethodResult = m_PROSet . m_IntelNetQueryObject . ValidateModifyVLAN ( oObject , Convert . ToInt64 ( strNewVLANID ) , strNewVLANName ) ; }
// ProcessErrorMessages reports through its out parameters whether validation passed and whether a
// restart is needed afterwards.
bool ValidateResult = false ; m_PROSet . ProcessErrorMessages ( MethodResult , OutputMessages . ACUVLAN , out ValidateResult , out prevRestartRequired ) ; if ( false == ValidateResult ) { return ; }
// The name is written only when it differs from the loaded name.
if ( strNewVLANName != null && strNewVLANName != m_VLANName ) { oObject . CimInstanceProperties [ "VLANName" ] . Value = strNewVLANName ; }
// The properties are edited only when the text differs from the loaded values, and only once
// validation has accepted them, so a refused change leaves the cached VLAN as it was.
if ( strNewVLANID != null && strNewVLANID != m_VLANID ) { if ( VLANModifyUntaggedCheckBox . Checked ) { oObject . CimInstanceProperties [ "VLANNumber" ] . Value = 0L ; } else { oObject . CimInstanceProperties [ "VLANNumber" ] . Value = Convert . ToInt64 ( strNewVLANID ) ; } }
// Apply the settings
m_PROSet . m_IntelNetQueryObject . SetObject ( oObject ) ; CimInstance updatedObject = m_PROSet . m_IntelNetQueryObject . GetUpdatedObject ( oObject ) ; m_vlanPanel . m_VlanList . Remove ( oObject ) ; m_vlanPanel . m_VlanList . Add ( updatedObject ) ; m_PROSet . ProgressBarRunning ( ) ; //This deletes the old entry and only adds it back if it was successful
// Rows are keyed by VLAN ID, so the old row is removed by the loaded ID and the new row takes the
// updated ID. Its columns (blank, ID, name, status) match the sub-items VLANInfo reads. The
// restart, when validation asked for one, comes only after the form has closed.
m_vlanPanel . CheckListViewRemoveItemByKey ( m_vlanPanel . VLANListview , m_VLANID ) ; ListViewItem item = new ListViewItem ( new string [ ] { "" , updatedObject . CimInstanceProperties [ "VLANID" ] . Value . ToString ( ) , updatedObject . CimInstanceProperties [ "VLANName" ] . Value . ToString ( ) , updatedObject . CimInstanceProperties [ "StatusInfoString" ] . Value . ToString ( ) } ) ; item . Name = updatedObject . CimInstanceProperties [ "VLANID" ] . Value . ToString ( ) ; PROSet . CheckListViewAddItems ( m_vlanPanel . VLANListview , item ) ; PROSet . SetControlEnabled ( m_vlanPanel . VLANModifyButton , false ) ; PROSet . SetControlEnabled ( m_vlanPanel . VLANRemoveButton , false ) ; vlanApplied = true ; PROSet . SetControlEnabled ( this , true ) ; /* Mono closes no disabled dialog. */ Close ( ) ; if ( prevRestartRequired ) { CommonCode . RestartMachine ( ) ; } }
catch { MessageBox . Show ( this , OutputMessages . ACUModifyVLANError , OutputMessages . ACUModifyExistingVLAN , MessageBoxButtons . OK , MessageBoxIcon . Error ) ; dbg . Error ( "Error occured trying to modify a VLAN" ) ; }
finally { m_PROSet . m_IntelNetQueryObject . CleanUp ( ) ; m_PROSet . ProgressBarFinished ( ) ; if ( false == vlanApplied ) { PROSet . SetControlEnabled ( this , true ) ; this . Cursor = Cursors . Default ; } }
}
/// <summary>
/// Closes without touching the cached instance or the list view.
/// </summary>
private void CancelButton_Click ( object sender , EventArgs e ) { Close ( ) ; }
/// <summary>
/// Any key that is neither a digit nor a control character such as backspace is swallowed, so typed
/// IDs stay numeric.
/// </summary>
private void ModifyIDTextbox_KeyPress ( object sender , KeyPressEventArgs e ) { if ( ! Char . IsControl ( e . KeyChar ) && ! Char . IsDigit ( e . KeyChar ) ) { e . Handled = true ; return ; } }
/// <summary>
/// An emptied ID resets a name containing "VLAN". Otherwise a name that contains "VLAN" or is empty
/// is rebuilt from the parsed ID, so "007" gives "VLAN7". A parse failure, such as on the untagged
/// placeholder, is ignored and the name is kept.
/// </summary>
private void ModifyIDTextbox_TextChanged ( object sender , EventArgs e ) { String vlanIDText = ModifyIDTextbox . Text ; if ( String . IsNullOrEmpty ( vlanIDText ) && ModifyNameTextbox . Text . Contains ( "VLAN" ) ) { ModifyNameTextbox . ResetText ( ) ; } else if ( ModifyNameTextbox . Text . Contains ( "VLAN" ) || ModifyNameTextbox . Text == "" ) { try { ModifyNameTextbox . Text = "VLAN" + Convert . ToInt32 ( vlanIDText ) . ToString ( ) ;
ModifyNameTextbox . Enabled = true ; } catch { } }
// Apply is disabled only when both boxes equal the loaded ID and name.
if ( ModifyIDTextbox . Text == m_VLANID && ModifyNameTextbox . Text == m_VLANName ) { PROSet . SetControlEnabled ( ApplyChangesButton , false ) ; } else { PROSet . SetControlEnabled ( ApplyChangesButton , true ) ; } }
/// <summary>
/// Checking replaces the ID box with the bracketed placeholder and the name with the localized
/// untagged name. Unchecking restores the loaded values, or clears both boxes when the loaded VLAN
/// was untagged, because "0" has no ID to put back.
/// </summary>
private void VLANModifyUntaggedCheckBox_CheckedChanged ( object sender , EventArgs e ) { if ( VLANModifyUntaggedCheckBox . Checked ) { PROSet . SetControlEnabled ( ModifyIDTextbox , false ) ; ModifyIDTextbox . Text = "[" + OutputMessages . ACUVlanFormUntagged + "]" ; ModifyNameTextbox . Text = OutputMessages . ACUUntaggedVLAN ; } else { PROSet . SetControlEnabled ( ModifyIDTextbox , true ) ; if ( m_VLANID == "0" ) { ModifyIDTextbox . Clear ( ) ; ModifyNameTextbox . Clear ( ) ; } else { ModifyIDTextbox . Text = m_VLANID ; ModifyNameTextbox . Text = m_VLANName ; } } }
/// <summary>
/// For an untagged VLAN the ID box shows the placeholder, so the comparison uses that instead of
/// "0".
/// </summary>
private void ModifyNameTextbox_TextChanged ( object sender , EventArgs e ) { string vlan_id_to_compare = "" ; if ( m_VLANID == "0" ) { vlan_id_to_compare = "[" + OutputMessages . ACUVlanFormUntagged + "]" ; } else { vlan_id_to_compare = m_VLANID ; } if ( ModifyIDTextbox . Text == vlan_id_to_compare && ModifyNameTextbox . Text == m_VLANName ) { PROSet . SetControlEnabled ( ApplyChangesButton , false ) ; } else { PROSet . SetControlEnabled ( ApplyChangesButton , true ) ; } }
///<summary>
/// Any changes that occur to the GUI:Improved Mouse Behavior
///</summary>
private void ApplyChangesButton_MouseEnter ( object sender , EventArgs e ) { this . Cursor = Cursors . Hand ; }
private void ApplyChangesButton_MouseLeave ( object sender , EventArgs e ) { this . Cursor = Cursors . Default ; }
/// <summary>
/// The cancel button gets the same hand cursor on hover.
/// </summary>
private void CancelButton_MouseEnter ( object sender , EventArgs e ) { this . Cursor = Cursors . Hand ; }
private void CancelButton_MouseLeave ( object sender , EventArgs e ) { this . Cursor = Cursors . Default ; } } }
