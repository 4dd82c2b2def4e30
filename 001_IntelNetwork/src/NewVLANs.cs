/*
 * Collects a VLAN ID and name for the adapter selected in the PROSet form. It creates through
 * m_IntelNetQueryObject one tagged VLAN, one untagged VLAN, or a list or range of VLANs, and adds
 * each result to the owning VLAN panel's list and list view. The constructor localizes text and
 * adjusts the layout. SetPROSet must be called before the form loads, because the Load handler
 * reads m_PROSet. The Create button runs CreateVLANs on a worker thread, while the ID box and
 * Untagged box handlers keep the ID text and the suggested name in step.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Security.Principal;
using Microsoft.Management.Infrastructure;
using Intel.PROSet.CommonInterface;

namespace Intel.Network
{
    public class NewVLANs : Form
    {
        /// <summary>
        /// Stays null until SetPROSet is called; VLANInfo and CreateVLANs dereference it.
        /// </summary>
        private PROSet m_PROSet = null;
        /// <summary>
        /// Holds the thread last returned by StartUnlessRunning, so a later click can see whether
        /// creation is still running.
        /// </summary>
        private Thread m_CreateThread;
		/// <summary>
		/// Owning panel: its list view row count enforces the VLAN limit, and both its m_VlanList
		/// and its list view receive the new VLANs.
		/// </summary>
		private VLAN vlanPanel = null;

        private IContainer components = null;
        private Label CreateVLANDescriptionLabel;
        private Label VLANAdapterName;
        private Label VLANInformationLabel;
        private Label VLANIDLabel;
        private Label VLANNameLabel;
        private TextBox NameTextbox;
        private TextBox IDTextbox;
        private Button CreateVLANsButton;
        private Button NewVLANsCancelButton;
        private CheckBox VLANUntaggedCheckBox;

        public NewVLANs(VLAN Vlan)
        {
            InitializeComponent();

            //Makes components translatable
            PROSet.SetControlText(this, OutputMessages.ACUNewVlanFormTitle);
            PROSet.ModifyControlLabel(CreateVLANDescriptionLabel, OutputMessages.ACUNewVlanFormDesc);
            PROSet.ModifyControlLabel(VLANInformationLabel, OutputMessages.ACUVlanFormVlanInfoLabel);
            PROSet.ModifyControlLabel(VLANIDLabel, OutputMessages.ACUVlanFormID);
            PROSet.ModifyControlLabel(VLANNameLabel, OutputMessages.ACUVlanFormName);
            PROSet.SetControlText(VLANUntaggedCheckBox, OutputMessages.ACUVlanFormUntagged); 
            PROSet.SetControlText(CreateVLANsButton, OutputMessages.ACUNewVlanFormCreateVlans);
            PROSet.SetControlText(NewVLANsCancelButton, OutputMessages.ACUCancel);

            // The description label auto-sizes with a maximum width of 410, so long translated
            // text wraps past its one-line designer height of 22. The adapter name then moves 5 px
            // below it and fills the gap to the information label. For example, a bottom of 53 and
            // a top of 70 give top 58 and height 7.
            if (CreateVLANDescriptionLabel.Height > 22)
            {
                VLANAdapterName.Top = CreateVLANDescriptionLabel.Bottom + 5;
                VLANAdapterName.Height = VLANInformationLabel.Top - VLANAdapterName.Top - 5;
            }

            //Resize Create VLANs Button
            Font f = new Font("Intel Clear", 9);
            // The button is 104 wide by design. If the translated text measures 120, the button
            // becomes 130 wide and moves so its right edge sits 5 px left of the Cancel button:
            // 287 - 130 - 5 = 152.
            Size sizef = TextRenderer.MeasureText(CreateVLANsButton.Text, f); //needed size
            if (sizef.Width >= CreateVLANsButton.Width)
            {
                PROSet.SetControlWidth(CreateVLANsButton, sizef.Width + 10);
                CreateVLANsButton.Location = new Point(NewVLANsCancelButton.Left - CreateVLANsButton.Width - 5, NewVLANsCancelButton.Top);
            }

			this.vlanPanel = Vlan;
        }

        public void SetPROSet(PROSet proset)
        {
            this.m_PROSet = proset;
        }

        public void VLANInfo()
        {
            // Widens the form so the adapter name's right edge plus a 45 px margin fits, although
            // the form's MaximumSize width of 419 still caps it.
            VLANAdapterName.Text = m_PROSet.m_strSelectedMiniport;
            
            if(this.Width < VLANAdapterName.DisplayRectangle.Right + 45)
            {
                this.Width = VLANAdapterName.DisplayRectangle.Right + 45;
            }
        }

        private void NewVLANs_Load(object sender, EventArgs e)
        {
            VLANInfo();
        }
        /// <summary>
        /// Creation runs on a separate thread, and nothing waits for it to finish. A click while it
        /// still runs does nothing.
        /// </summary>
        private void CreateVLANsButton_Click(object sender, EventArgs e)
        {
            m_CreateThread = PROSet.StartUnlessRunning(m_CreateThread, CreateVLANs);
        }
        
        // Autogenerate VLANs with unique VLAN names based on an ID/IDS range and VLAN name assigned to Name Text box
        // Also autogenerate a new VLAN with a unique VLAN name based on an ID and VLAN name assigned to Name Text box
        public void CreateVLANs()
        {
            TraceObj Trace = new TraceObj();
            Boolean bReboot = false;
            bool boolSuccessful = false;

            // Check if its a create VLAN on team or settings persistence is enabled on adapter
            if (!PROSet.GetNode_bTeam(m_PROSet.MiniportTreeView.SelectedNode) && m_PROSet.RecoveryModeCheck(m_PROSet.m_SelectedMiniport))
                return;

            // More than 63 rows means 64 or more already exist. Only existing list view rows are
            // counted, and the check runs before the form is disabled, so nothing needs restoring.
            if (vlanPanel.VLANListview.Items.Count > 63) // Adapter has reached 64 VLANs
            {
                MessageBox.Show(this, OutputMessages.ACUVLANMax, OutputMessages.ACUNewVLANTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Blocks further input during creation; the finally block undoes this on every path
            // except success.
            PROSet.SetControlEnabled(this, false);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // Returns inside try still run the finally block, which cleans up and re-enables
                // the form because boolSuccessful is still false.
                if (m_PROSet.CheckIfAllTeamMembersDisabled() || m_PROSet.CheckIfAllTeamVLANsDisabled())
                {
                    MessageBox.Show(this, OutputMessages.ACUVLANsTeamMembersDisabled, OutputMessages.ACUNewVLANTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                List<CimInstance> vlanInstanceList = new List<CimInstance>();
                CimInstance vlanInstance = null;
                CimMethodResult outInst = null;

                string vlanName = NameTextbox.Text;
                string vlanID = IDTextbox.Text;

                //Initiate a progress bar
                m_PROSet.ProgressUpdate(OutputMessages.ACUCreatingVLANs);
                // The bar is started with 1, and ProgressBarRunning advances it once per VLAN
                // added below.
                m_PROSet.ProgressBarStart(1);

                //Get NDI object to make validation calls
                CimInstance intelMyNdisObj = m_PROSet.m_IntelNetQueryObject.GetCreateVLANObject(m_PROSet.m_SelectedMiniport);
                // Without this object neither validation nor creation can run. The finally block
                // still calls CleanUp.
                if (intelMyNdisObj == null)
                {
                    MessageBox.Show(this, OutputMessages.ACUVLANError, OutputMessages.ACUNewVLANTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // Check the validity of entered parameters
                if (IDTextbox.Text.Contains(",") || IDTextbox.Text.Contains("-"))
                {
                    // A comma or hyphen marks a list or range such as "10-12,20". The literal
                    // "AutoGenerateVlanNames" replaces the name because the name box is disabled
                    // and names are generated for each ID.
                    outInst = m_PROSet.m_IntelNetQueryObject.ValidateCreateVLAN(intelMyNdisObj, m_PROSet.m_SelectedMiniport, vlanID, "AutoGenerateVlanNames");
                }
                else if (VLANUntaggedCheckBox.Checked)      // Untagged VLAN
                {
                    // Untagged VLANs are validated with ID "0", since the ID box then holds a
                    // bracketed label, not digits.
                    outInst = m_PROSet.m_IntelNetQueryObject.ValidateCreateVLAN(intelMyNdisObj, m_PROSet.m_SelectedMiniport, "0", vlanName);
                }
                else   // One tagged VLAN
                {
                    outInst = m_PROSet.m_IntelNetQueryObject.ValidateCreateVLAN(intelMyNdisObj, m_PROSet.m_SelectedMiniport, vlanID, vlanName);
                }

                bool bContinue = false;
                // Sets bContinue and bReboot from the validation result. bReboot is used only
                // after the dialog has closed.
                m_PROSet.ProcessErrorMessages(outInst, OutputMessages.ACUVLAN, out bContinue, out bReboot);
                if (bContinue == false)
                    return;

                // Create the VLAN(s) and add to the Checklist
                if (IDTextbox.Text.Contains(",") || IDTextbox.Text.Contains("-"))    // Multiple VLANs
                {
                    // Uses the same test as validation, so creation follows the validated branch.
                    // The returned instances go both to the local list, which feeds the list view,
                    // and to the panel's m_VlanList.
                    vlanInstanceList.AddRange(m_PROSet.m_IntelNetQueryObject.CreateVLANs(intelMyNdisObj, vlanID, null));
                    vlanPanel.m_VlanList.AddRange(vlanInstanceList);
                }
                else  // One VLAN
                {
                    if (VLANUntaggedCheckBox.Checked) // Untagged VLAN
                    {
                        vlanInstance = m_PROSet.m_IntelNetQueryObject.CreateSingleVLAN(intelMyNdisObj, "0", vlanName);
                    }
                    else     // One tagged VLAN
                    {
                        vlanInstance = m_PROSet.m_IntelNetQueryObject.CreateSingleVLAN(intelMyNdisObj, vlanID, vlanName);
                    }

                    // The single instance is added to the panel's list and also to the local list,
                    // so the loop below handles both branches the same way.
                    vlanPanel.m_VlanList.Add(vlanInstance);
                    vlanInstanceList.Add(vlanInstance);
                }

                foreach (CimInstance cInst in vlanInstanceList)
                {
                    m_PROSet.ProgressBarRunning();
                    // Columns are a blank first cell, then VLANID, VLANName and StatusInfoString.
                    // The item's Name is the VLAN ID, which serves as its key.
                    ListViewItem listItem = new ListViewItem(new [] { "", cInst.CimInstanceProperties["VLANID"].Value.ToString(), cInst.CimInstanceProperties["VLANName"].Value.ToString(), cInst.CimInstanceProperties["StatusInfoString"].Value.ToString() });
                    listItem.Name = cInst.CimInstanceProperties["VLANID"].Value.ToString();
                    PROSet.CheckListViewAddItems(vlanPanel.VLANListview, listItem);
                }

                // Set before Close so that finally leaves the closing form alone.
                boolSuccessful = true;
                // Mono closes no disabled dialog.
                PROSet.SetControlEnabled(this, true);
                Close();
                
                // Runs only after the dialog has closed, and only when ProcessErrorMessages
                // reported that a restart is needed.
                if (bReboot)
                    CommonCode.RestartMachine();
            }
            catch
            {
                // Any exception from validation, creation or reading instance properties ends here
                // and is not rethrown. Instances already added to the panel's m_VlanList stay
                // there.
                MessageBox.Show(this, OutputMessages.ACUVLANErrorTryAgain, OutputMessages.ACUNewVLANTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                Trace.Error("Error occured trying to create a new VLAN");
            }
            finally
            {
                // Runs after every path that entered try, including early returns and a successful
                // Close. The returns before try skip it.
                m_PROSet.m_IntelNetQueryObject.CleanUp();
                if (!boolSuccessful)
                {
                    PROSet.SetControlEnabled(this, true);
                    this.Cursor = Cursors.Default;
                }
                m_PROSet.ProgressBarFinished();
            }
        }

        private void IDTextbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, '-', ',' and control keys such as Backspace. Ctrl+V produces a
            // control character, so pasted text passes this filter unchecked.
            if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && (e.KeyChar != '-') && (e.KeyChar != ','))
            {
                e.Handled = true;
            }
        }

        private void IDTextbox_TextChanged(object sender, EventArgs e)
        {
            string Id = IDTextbox.Text;
            // Clearing the ID clears the suggested name. The name box's enabled state is left
            // unchanged.
            if (String.IsNullOrEmpty(Id))
            {
                NameTextbox.ResetText();
                return;
            }
            else if (Id.Contains(",") || Id.Contains("-"))
            {
                // Names for a list or range are generated during creation, so the box shows a
                // placeholder and is locked.
                NameTextbox.Text = OutputMessages.ACUUnavailable;
                NameTextbox.Enabled = false;
                return;
            }

            try
            {
                // Suggests a name from the parsed number, for example "007" gives "VLAN7". Text
                // that Convert.ToInt32 rejects, such as "99999999999" or the bracketed Untagged
                // label, throws and leaves the name box as it was.
                NameTextbox.Text = "VLAN" + Convert.ToInt32(Id).ToString();
                NameTextbox.Enabled = true;
            }
            catch { }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {            
            Close();
        }

        private void VLANUntaggedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (VLANUntaggedCheckBox.Checked)
            {
                PROSet.SetControlEnabled(IDTextbox, false);
                PROSet.SetControlEnabled(NameTextbox, true);
                // Setting the ID text first raises TextChanged, which fails to parse the label and
                // changes nothing. The next line then sets the default untagged name.
                IDTextbox.Text = "[" + OutputMessages.ACUVlanFormUntagged + "]";
                NameTextbox.Text = OutputMessages.ACUUntaggedVLAN;
            }
            else
            {
                PROSet.SetControlEnabled(IDTextbox, true);
                // Resetting the ID raises TextChanged with empty text, which also clears the name
                // box.
                IDTextbox.ResetText();
                NameTextbox.ResetText();
            }
        }

        private void CreateVLANsButton_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void CreateVLANsButton_MouseLeave(object sender, EventArgs e)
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The description label's MaximumSize lets it wrap, which the constructor
        /// checks, and both text boxes accept at most 32 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.CreateVLANDescriptionLabel = new Label();
            this.VLANAdapterName = new Label();
            this.VLANInformationLabel = new Label();
            this.VLANIDLabel = new Label();
            this.VLANNameLabel = new Label();
            this.NameTextbox = new TextBox();
            this.IDTextbox = new TextBox();
            this.CreateVLANsButton = new Button();
            this.NewVLANsCancelButton = new Button();
            this.VLANUntaggedCheckBox = new CheckBox();
            this.SuspendLayout();
            // 
            // CreateVLANDescriptionLabel
            // 
            this.CreateVLANDescriptionLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.CreateVLANDescriptionLabel.AutoSize = true;
            this.CreateVLANDescriptionLabel.Font = new Font("Intel Clear", 10.25F, FontStyle.Bold);
            this.CreateVLANDescriptionLabel.ForeColor = SystemColors.ControlDarkDark;
            this.CreateVLANDescriptionLabel.Location = new Point(12, 9);
            this.CreateVLANDescriptionLabel.MaximumSize = new Size(410, 0);
            this.CreateVLANDescriptionLabel.Name = "CreateVLANDescriptionLabel";
            this.CreateVLANDescriptionLabel.Size = new Size(287, 22);
            this.CreateVLANDescriptionLabel.TabIndex = 0;
            this.CreateVLANDescriptionLabel.Text = "Create a new VLAN on the following device:";
            // 
            // VLANAdapterName
            // 
            this.VLANAdapterName.AutoSize = true;
            this.VLANAdapterName.Font = new Font("Intel Clear", 9.5F);
            this.VLANAdapterName.Location = new Point(24, 34);
            this.VLANAdapterName.Name = "VLANAdapterName";
            this.VLANAdapterName.Size = new Size(0, 20);
            this.VLANAdapterName.TabIndex = 1;
            // 
            // VLANInformationLabel
            // 
            this.VLANInformationLabel.AutoSize = true;
            this.VLANInformationLabel.Font = new Font("Intel Clear", 10.25F, FontStyle.Bold);
            this.VLANInformationLabel.ForeColor = SystemColors.ControlDarkDark;
            this.VLANInformationLabel.Location = new Point(12, 70);
            this.VLANInformationLabel.Name = "VLANInformationLabel";
            this.VLANInformationLabel.Size = new Size(128, 22);
            this.VLANInformationLabel.TabIndex = 2;
            this.VLANInformationLabel.Text = "VLAN Information:";
            // 
            // VLANIDLabel
            // 
            this.VLANIDLabel.AutoSize = true;
            this.VLANIDLabel.Font = new Font("Intel Clear", 9.5F);
            this.VLANIDLabel.Location = new Point(24, 100);
            this.VLANIDLabel.Name = "VLANIDLabel";
            this.VLANIDLabel.Size = new Size(25, 20);
            this.VLANIDLabel.TabIndex = 3;
            this.VLANIDLabel.Text = "ID:";
            // 
            // VLANNameLabel
            // 
            this.VLANNameLabel.AutoSize = true;
            this.VLANNameLabel.Font = new Font("Intel Clear", 9.5F);
            this.VLANNameLabel.Location = new Point(24, 134);
            this.VLANNameLabel.Name = "VLANNameLabel";
            this.VLANNameLabel.Size = new Size(46, 20);
            this.VLANNameLabel.TabIndex = 4;
            this.VLANNameLabel.Text = "Name:";
            // 
            // NameTextbox
            // 
            this.NameTextbox.Anchor = AnchorStyles.Left;
            this.NameTextbox.Font = new Font("Intel Clear", 8.999999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.NameTextbox.Location = new Point(131, 132);
            this.NameTextbox.MaxLength = 32;
            this.NameTextbox.Name = "NameTextbox";
            this.NameTextbox.Size = new Size(131, 23);
            this.NameTextbox.TabIndex = 7;
            // 
            // IDTextbox
            // 
            this.IDTextbox.Anchor = AnchorStyles.Left;
            this.IDTextbox.Font = new Font("Intel Clear", 8.999999F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.IDTextbox.Location = new Point(131, 98);
            this.IDTextbox.MaxLength = 32;
            this.IDTextbox.Name = "IDTextbox";
            this.IDTextbox.Size = new Size(131, 23);
            this.IDTextbox.TabIndex = 6;
            this.IDTextbox.TextChanged += new EventHandler(this.IDTextbox_TextChanged);
            this.IDTextbox.KeyPress += new KeyPressEventHandler(this.IDTextbox_KeyPress);
            // 
            // CreateVLANsButton
            // 
            this.CreateVLANsButton.Anchor = AnchorStyles.Right;
            this.CreateVLANsButton.Font = new Font("Intel Clear", 9F);
            this.CreateVLANsButton.Location = new Point(177, 197);
            this.CreateVLANsButton.Name = "CreateVLANsButton";
            this.CreateVLANsButton.Size = new Size(104, 28);
            this.CreateVLANsButton.TabIndex = 9;
            this.CreateVLANsButton.Text = "Create VLAN(s)";
            this.CreateVLANsButton.UseVisualStyleBackColor = true;
            this.CreateVLANsButton.Click += new EventHandler(this.CreateVLANsButton_Click);
            this.CreateVLANsButton.MouseEnter += new EventHandler(this.CreateVLANsButton_MouseEnter);
            this.CreateVLANsButton.MouseLeave += new EventHandler(this.CreateVLANsButton_MouseLeave);
            // 
            // NewVLANsCancelButton
            // 
            this.NewVLANsCancelButton.Anchor = AnchorStyles.Right;
            this.NewVLANsCancelButton.Font = new Font("Intel Clear", 9F);
            this.NewVLANsCancelButton.Location = new Point(287, 197);
            this.NewVLANsCancelButton.Name = "NewVLANsCancelButton";
            this.NewVLANsCancelButton.Size = new Size(104, 28);
            this.NewVLANsCancelButton.TabIndex = 10;
            this.NewVLANsCancelButton.Text = "Cancel";
            this.NewVLANsCancelButton.UseVisualStyleBackColor = true;
            this.NewVLANsCancelButton.Click += new EventHandler(this.CancelButton_Click);
            this.NewVLANsCancelButton.MouseEnter += new EventHandler(this.CancelButton_MouseEnter);
            this.NewVLANsCancelButton.MouseLeave += new EventHandler(this.CancelButton_MouseLeave);
            // 
            // VLANUntaggedCheckBox
            // 
            this.VLANUntaggedCheckBox.AutoSize = true;
            this.VLANUntaggedCheckBox.Font = new Font("Intel Clear", 9F);
            this.VLANUntaggedCheckBox.Location = new Point(269, 99);
            this.VLANUntaggedCheckBox.Name = "VLANUntaggedCheckBox";
            this.VLANUntaggedCheckBox.Size = new Size(80, 23);
            this.VLANUntaggedCheckBox.TabIndex = 11;
            this.VLANUntaggedCheckBox.Text = "Untagged";
            this.VLANUntaggedCheckBox.UseVisualStyleBackColor = true;
            this.VLANUntaggedCheckBox.CheckedChanged += new EventHandler(this.VLANUntaggedCheckBox_CheckedChanged);
            // 
            // NewVLANs
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(403, 237);
            this.Controls.Add(this.VLANUntaggedCheckBox);
            this.Controls.Add(this.NewVLANsCancelButton);
            this.Controls.Add(this.CreateVLANsButton);
            this.Controls.Add(this.IDTextbox);
            this.Controls.Add(this.NameTextbox);
            this.Controls.Add(this.VLANNameLabel);
            this.Controls.Add(this.VLANIDLabel);
            this.Controls.Add(this.VLANInformationLabel);
            this.Controls.Add(this.VLANAdapterName);
            this.Controls.Add(this.CreateVLANDescriptionLabel);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(419, 276);
            this.MinimizeBox = false;
            this.Name = "NewVLANs";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Create a new VLAN";
            this.Load += new EventHandler(this.NewVLANs_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
