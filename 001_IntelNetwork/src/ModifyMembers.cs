/*
 * Shows a dialog listing adapters with check boxes so the user can change which ones belong to the
 * selected team. Apply runs ApplyChanges on a worker thread: it builds a list of original members
 * that were unchecked and a list of every checked adapter, insists that at least one original
 * member stays checked, and has the query object validate the new set. It then removes VLANs,
 * removes and adds members, swaps each touched adapter's cached instance for a refreshed one and
 * moves its tree node. The dialog closes on success and the machine restarts if validation asked
 * for it. SetPROSet must be called before Apply is clicked.
 */
namespace Intel.Network
{
    using Intel.PROSet.CommonInterface;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;

    public class ModifyMembers : Form
    {
        /// <summary>
        /// Its m_strChildNodesList holds the display names of the team's current members, which
        /// double as item keys in the check list.
        /// </summary>
        private TeamMembers m_TeamMembersPanel;
        /// <summary>
        /// Null until SetPROSet; ApplyChanges dereferences it from its first lines.
        /// </summary>
        private PROSet m_PROSet;
        private Thread m_ApplyThread;
        private IContainer components;
        private Label ModifyMembersDescriptionLabel;
        private Button ModifyMembersCancelButton;
        private Button ApplyChangesButton;
        private ColumnHeader CheckBoxColumn;
        private ColumnHeader AdapterNamesColumn;
        public Common.CheckListView ModifyMembersCheckListView;
        private WebBrowser ModifyMembersWebBrowser;
        public ModifyMembers(TeamMembers teamMembers)
        {
            InitializeComponent();
            PROSet.ModifyControlLabel(ModifyMembersDescriptionLabel, OutputMessages.ACUModifyMembersDesc);
            AdapterNamesColumn.Text = OutputMessages.ACUNameText;
            PROSet.SetControlText(ApplyChangesButton, OutputMessages.ACUApplyChanges);
            PROSet.SetControlText(ModifyMembersCancelButton, OutputMessages.ACUCancel);
            // 23 is the designer's one-row label height. Example: a label 46 high gives the list
            // Top = 9 + 46 + 5 = 60 and Height = 299 - 60 - 5 = 234, keeping a 5 px gap above the
            // help browser.
            if (ModifyMembersDescriptionLabel.Height > 23)
            {
                ModifyMembersCheckListView.Top = ModifyMembersDescriptionLabel.Bottom + 5;
                ModifyMembersCheckListView.Height = ModifyMembersWebBrowser.Top - ModifyMembersCheckListView.Top - 5;
            }
            Font buttonFont = new Font("Intel Clear", 9.749999f);
            Size measureCancel = TextRenderer.MeasureText(ApplyChangesButton.Text, buttonFont);
            buttonFont.Dispose();
            // The Apply caption is widened to its measured width plus 10 and moved so it still
            // sits 5 px left of Cancel.
            if (measureCancel.Width >= ApplyChangesButton.Width)
            {
                PROSet.SetControlWidth(ApplyChangesButton, measureCancel.Width+10);
                ApplyChangesButton.Location = new Point(ModifyMembersCancelButton.Left - ApplyChangesButton.Width - 5, ModifyMembersCancelButton.Top);
            }
            // The help page address comes from the Help table under this key.
            ModifyMembersWebBrowser.Url = new Uri(Help.m_Help["ModifyMembersMinihelp"]);
            m_TeamMembersPanel = teamMembers;
        }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Hand cursor over a button, default cursor when the pointer leaves; Cancel uses the same
        /// pair below.
        /// </summary>
        private void ApplyChangesButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void ApplyChangesButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void CancelButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void CancelButton_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs on the worker thread. Example: team {A, B}, user checks A and C: tmToRemove = {B},
        /// tmToInclude = {A, C}, A overlaps so the check passes, B is removed, and only C is
        /// created because A is already in oldTM.
        /// </summary>
        public void ApplyChanges()
        {
            TraceObj trace = new TraceObj();
            bool validateChange = false;
            bool formFinished = false;
            List<Microsoft.Management.Infrastructure.CimInstance> tmToRemove = new List<Microsoft.Management.Infrastructure.CimInstance>();
            List<Microsoft.Management.Infrastructure.CimInstance> tmToInclude = new List<Microsoft.Management.Infrastructure.CimInstance>();
            List<string> oldTM = new List<string>();
            bool validateEmpty = false;
            bool teamVLANMove = false;
            // The whole dialog is disabled while the change runs so no selection can shift under
            // the lists.
            PROSet.SetControlEnabled(this, false);
            this.UseWaitCursor = true;
            this.Cursor = Cursors.WaitCursor;
            m_PROSet.ProgressBarStart(2);
            m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingTC);

            #region TM
            // Old TM = objects to remove from the team
            for (int i = 0; i < m_TeamMembersPanel.m_strChildNodesList.Count; i++)
            {
                // The item is looked up by the member's name as key; unchecked members go to the
                // removal list, and every original name goes into oldTM whatever its check state.
                if (!ModifyMembersCheckListView.Items[m_TeamMembersPanel.m_strChildNodesList[i]].Checked)
                {
                    Microsoft.Management.Infrastructure.CimInstance adapter = m_PROSet.m_AdapterObjects.Find(
                                x => ((string)x.CimInstanceProperties["OriginalDisplayName"].Value).Equals(m_TeamMembersPanel.m_strChildNodesList[i]));
                    tmToRemove.Add(adapter);
                }
                oldTM.Add(m_TeamMembersPanel.m_strChildNodesList[i]);
            }

            
            // Checked items = objects to add to the team
            for (int i = 0; i < ModifyMembersCheckListView.CheckedItems.Count; i++)
            {
                // Every checked item, original or new, is matched through its name sub-item to an
                // adapter's OriginalDisplayName.
                Microsoft.Management.Infrastructure.CimInstance adapter = m_PROSet.m_AdapterObjects.Find(
                            x => ((string)x.CimInstanceProperties["OriginalDisplayName"].Value).Equals(ModifyMembersCheckListView.CheckedItems[i].SubItems[Constants.ADAPTER_NAME_SUB_ITEM].Text));
                tmToInclude.Add(adapter);
            }
            #endregion
            #region Inform User If They Have Not Changed Team Members List
            
            // Check to see if any of the selected adapters are part of the original team
            foreach (Microsoft.Management.Infrastructure.CimInstance cim_obj in tmToInclude)
            {
                string originalDisplayName = (string)cim_obj.CimInstanceProperties["OriginalDisplayName"].Value;
                if (oldTM.Contains(originalDisplayName))
                {
                    validateEmpty = true;
                    break;
                }
            }

            // Example: team {A, B} with only C checked has no overlap and stops here. The UI is
            // restored by hand because the try/finally below is not yet entered.
            if (!validateEmpty)
            {
                MessageBox.Show(this, OutputMessages.ACUTMNoModify, string.Format(OutputMessages.ACUModifyMemberTitle, m_PROSet.m_strSelectedMiniport), MessageBoxButtons.OK, MessageBoxIcon.Error);
                m_PROSet.ProgressBarFinished();
                PROSet.SetControlEnabled(this, true);
                UseWaitCursor = false;
                Cursor = Cursors.Default;
                return;
            }
            #endregion

            #region Apply Team Member Changes
            try
            {
                // Validation sees the complete new member set before anything is changed.
                Microsoft.Management.Infrastructure.CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateModifyTeamMembers(m_PROSet.m_SelectedMiniport, tmToInclude.ToArray());
                
                // Check to see if the vlans are being moved to the team
                teamVLANMove = m_PROSet.CheckIfVLANsMoveToTeam(result);

                bool bContinue;
                // The out value bContinue must be true to continue. When it is false, the
                // early return still runs the finally cleanup. validateChange decides the restart
                // below.
                m_PROSet.ProcessErrorMessages(result, OutputMessages.ACUTMTitle, out bContinue, out validateChange);
                if (!bContinue)
                {
                    return;
                }

                //remove vlans before adding adapter objects to team
                m_PROSet.RemoveVLANsOnPort(tmToInclude, teamVLANMove);
                #region remove old team members
                // Removals run before additions; each removed adapter's cached instance is
                // replaced by a refreshed one and its tree node moves from under the team back
                // through TreeViewAddNodes.
                for (int i = 0; i < tmToRemove.Count; i++)
                {
                    string adapterUsedName = (string)tmToRemove[i].CimInstanceProperties["OriginalDisplayName"].Value;
                    m_PROSet.m_IntelNetQueryObject.RemoveTeamMember(tmToRemove[i]);
                    m_PROSet.m_AdapterObjects.Remove(tmToRemove[i]);
                    Microsoft.Management.Infrastructure.CimInstance updatedAdapterObjRef = this.m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(tmToRemove[i]);
                    this.m_PROSet.m_AdapterObjects.Add(updatedAdapterObjRef);
                    this.m_PROSet.TreeViewRemoveChildNode(this.m_PROSet.MiniportTreeView, adapterUsedName);
                    this.m_PROSet.TreeViewAddNodes(this.m_PROSet.MiniportTreeView, adapterUsedName, false);
                }
                #endregion

                m_PROSet.ProgressBarRunning();

                #region add new team members
                // Adapters already in oldTM are skipped, so only newly checked ones are created;
                // each top-level node is removed and re-added as a child of the team's node.
                for (int i = 0; i < tmToInclude.Count; i++)
                {
                    string adapterObjName = (string)tmToInclude[i].CimInstanceProperties["OriginalDisplayName"].Value;
                    if (!oldTM.Contains(adapterObjName))
                    {
                        this.m_PROSet.m_IntelNetQueryObject.CreateTeamMember(this.m_PROSet.m_SelectedMiniport, tmToInclude[i]);
                        this.m_PROSet.m_AdapterObjects.Remove(tmToInclude[i]);
                        Microsoft.Management.Infrastructure.CimInstance updatedAdapterObjRef = this.m_PROSet.m_IntelNetQueryObject.GetUpdatedObject(tmToInclude[i]);
                        this.m_PROSet.m_AdapterObjects.Add(updatedAdapterObjRef);
                        this.m_PROSet.TreeViewRemoveNodeByKey(this.m_PROSet.MiniportTreeView, adapterObjName);
                        this.m_PROSet.TreeViewAddChildNodes(this.m_PROSet.MiniportTreeView, adapterObjName, this.m_PROSet.m_strSelectedMiniport);
                    }
                }
                #endregion
                m_PROSet.ProgressBarRunning();
                // Mono closes no disabled dialog.
                PROSet.SetControlEnabled(this, true);
                Close();
                // Set after Close so the finally block does not re-enable a closed dialog.
                formFinished = true;
                //restart the machine if the change requires it
                if (validateChange)
                {
                    // Runs only after the dialog has closed.
                    CommonCode.RestartMachine();
                }
            }
            catch
            {
                // formFinished stays false here, so the finally block re-enables the dialog.
                MessageBox.Show(this, OutputMessages.ACUMMError, string.Format(OutputMessages.ACUModifyMemberTitle, m_PROSet.m_strSelectedMiniport), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close the connection
                this.m_PROSet.m_IntelNetQueryObject.CleanUp();
                // CleanUp and the UI reset run on every exit from the try, including the bContinue
                // return.
                this.m_PROSet.ProgressBarFinished();
                UseWaitCursor = false;
                Cursor = Cursors.Default;
                if (!formFinished)
                {
                    PROSet.SetControlEnabled(this, true);
                }
                // Selection is cleared first, then the team's node is selected again by its key.
                PROSet.TreeviewSelectedNodeToNull(this.m_PROSet.MiniportTreeView);
                this.m_PROSet.TreeViewSelectedNodeKey(this.m_PROSet.MiniportTreeView, this.m_PROSet.m_strSelectedMiniport);
            }
            #endregion
        }

        private void ApplyChangesButton_Click(object sender, EventArgs e)
        {
            // The worker thread keeps the dialog painting while ApplyChanges drives the progress
            // bar. A click while it still runs does nothing.
            m_ApplyThread = PROSet.StartUnlessRunning(m_ApplyThread, ApplyChanges);
        }


        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: Apply at (190, 460) and Cancel at (304, 460), list Top 35 and browser
        /// Top 299 are the positions the constructor's resizing works from.
        /// </summary>
        private void InitializeComponent()
        {
            this.ModifyMembersDescriptionLabel = new Label();
            this.ModifyMembersCancelButton = new Button();
            this.ApplyChangesButton = new Button();
            this.ModifyMembersCheckListView = new Common.CheckListView();
            this.CheckBoxColumn = new ColumnHeader();
            this.AdapterNamesColumn = new ColumnHeader();
            this.ModifyMembersWebBrowser = new WebBrowser();
            this.SuspendLayout();
            // 
            // ModifyMembersDescriptionLabel
            // 
            this.ModifyMembersDescriptionLabel.AutoSize = true;
            this.ModifyMembersDescriptionLabel.Font = new Font("Intel Clear", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.ModifyMembersDescriptionLabel.ForeColor = SystemColors.ControlDarkDark;
            this.ModifyMembersDescriptionLabel.Location = new Point(12, 9);
            this.ModifyMembersDescriptionLabel.MaximumSize = new Size(430, 0);
            this.ModifyMembersDescriptionLabel.Name = "ModifyMembersDescriptionLabel";
            this.ModifyMembersDescriptionLabel.Size = new Size(336, 23);
            this.ModifyMembersDescriptionLabel.TabIndex = 47;
            this.ModifyMembersDescriptionLabel.Text = "Select the adapters to include in this team:";
            // 
            // ModifyMembersCancelButton
            // 
            this.ModifyMembersCancelButton.Font = new Font("Intel Clear", 9.749999F);
            this.ModifyMembersCancelButton.Location = new Point(304, 460);
            this.ModifyMembersCancelButton.Name = "ModifyMembersCancelButton";
            this.ModifyMembersCancelButton.Size = new Size(109, 29);
            this.ModifyMembersCancelButton.TabIndex = 49;
            this.ModifyMembersCancelButton.Text = "Cancel";
            this.ModifyMembersCancelButton.UseVisualStyleBackColor = true;
            this.ModifyMembersCancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.ModifyMembersCancelButton.MouseEnter += new EventHandler(this.CancelButton_MouseEnter);
            this.ModifyMembersCancelButton.MouseLeave += new EventHandler(this.CancelButton_MouseLeave);
            // 
            // ApplyChangesButton
            // 
            this.ApplyChangesButton.Font = new Font("Intel Clear", 9.749999F);
            this.ApplyChangesButton.Location = new Point(190, 460);
            this.ApplyChangesButton.Name = "ApplyChangesButton";
            this.ApplyChangesButton.Size = new Size(109, 29);
            this.ApplyChangesButton.TabIndex = 50;
            this.ApplyChangesButton.Text = "Apply Changes";
            this.ApplyChangesButton.UseVisualStyleBackColor = true;
            this.ApplyChangesButton.Click += new EventHandler(this.ApplyChangesButton_Click);
            this.ApplyChangesButton.MouseEnter += new EventHandler(this.ApplyChangesButton_MouseEnter);
            this.ApplyChangesButton.MouseLeave += new EventHandler(this.ApplyChangesButton_MouseLeave);
            // 
            // ModifyMembersCheckListView
            // 
            this.ModifyMembersCheckListView.AllowManualSorting = true;
            this.ModifyMembersCheckListView.CheckBoxes = true;
            this.ModifyMembersCheckListView.Columns.AddRange(new ColumnHeader[] {
            this.CheckBoxColumn,
            this.AdapterNamesColumn});
            this.ModifyMembersCheckListView.Font = new Font("Intel Clear", 8.999999F);
            this.ModifyMembersCheckListView.HeaderCheckbox = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            this.ModifyMembersCheckListView.Location = new Point(16, 35);
            this.ModifyMembersCheckListView.Name = "ModifyMembersCheckListView";
            this.ModifyMembersCheckListView.OwnerDraw = true;
            this.ModifyMembersCheckListView.RemoveCaption = "";
            this.ModifyMembersCheckListView.RemoveMessage = "";
            this.ModifyMembersCheckListView.Size = new Size(397, 258);
            this.ModifyMembersCheckListView.SortColumn = 1;
            this.ModifyMembersCheckListView.Sorting = SortOrder.Ascending;
            this.ModifyMembersCheckListView.TabIndex = 48;
            this.ModifyMembersCheckListView.UseCompatibleStateImageBehavior = false;
            this.ModifyMembersCheckListView.UseRemoveColumn = false;
            this.ModifyMembersCheckListView.View = View.Details;
            // 
            // CheckBoxColumn
            // 
            this.CheckBoxColumn.Text = "";
            this.CheckBoxColumn.Width = 23;
            // 
            // AdapterNamesColumn
            // 
            this.AdapterNamesColumn.Text = "Name";
            this.AdapterNamesColumn.Width = 319;
            // 
            // ModifyMembersWebBrowser
            // 
            this.ModifyMembersWebBrowser.Location = new Point(16, 299);
            this.ModifyMembersWebBrowser.MinimumSize = new Size(20, 20);
            this.ModifyMembersWebBrowser.Name = "MMWebBrowser";
            this.ModifyMembersWebBrowser.Size = new Size(397, 155);
            this.ModifyMembersWebBrowser.TabIndex = 51;
            // 
            // ModifyMembers
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(424, 501);
            this.Controls.Add(this.ModifyMembersWebBrowser);
            this.Controls.Add(this.ApplyChangesButton);
            this.Controls.Add(this.ModifyMembersCancelButton);
            this.Controls.Add(this.ModifyMembersCheckListView);
            this.Controls.Add(this.ModifyMembersDescriptionLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(440, 540);
            this.Name = "ModifyMembers";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
