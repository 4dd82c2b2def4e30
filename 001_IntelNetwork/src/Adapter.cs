/*
 * Builds a collapsible adapter-information panel and fills it from the CIM instance that a PROSet
 * object holds as m_PROSet.m_SelectedMiniport. SetPROSet has to run before
 * InitializeAdapterInformation, ClearAdapterInformation or a help-icon click, because each of them
 * reads m_PROSet. InitializeAdapterInformation collects caption/value pairs in a sorted
 * dictionary, sizes the table to that count and fills one row per pair. It then writes the speed
 * and temperature lines, shrinking their font until they fit. MultiRowLabel is a Label that splits
 * its text into a set number of lines at spaces.
 */
namespace Intel.Network
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Drawing;
    using Intel.Network.Properties;
    using Microsoft.Management.Infrastructure;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds two CimInstance references for one setting, one with its original values and one with
    /// its current values, so a caller can compare them.
    /// </summary>
    public class ModifiedSettingClass
    {
        public CimInstance OriginalSetting;   // metaSetting object of modified setting (stores original values for detecting modifications)
        public CimInstance ModifiedSetting;   // metaSetting object of modified setting (current values after modifications) 

        public ModifiedSettingClass ()
        {
        }
    }

    public class Adapter : UserControl
    {
        #region Private Data Members

        /// <summary>
        /// Expanded height, recorded once in the constructor; AIArrow_Click restores it when the
        /// panel is reopened.
        /// </summary>
        private int fullHeight;
        private PROSet m_PROSet;

        #endregion

        #region Constructor
        public Adapter()
        {
            this.InitializeComponent();

            // Replaces the designer caption with the localized resource text.
            PROSet.ModifyControlLabel(AILabel, OutputMessages.ACUAILabel);

            // Read after InitializeComponent, so it holds the full designer height (389 at design
            // scale) before any collapse.
            this.fullHeight = this.Height;
        }

        #endregion

        /// <summary>
        /// Must be called before any member that reads m_PROSet, or those members get a null
        /// reference.
        /// </summary>
        public void SetPROSet (PROSet proset)
        {
            this.m_PROSet = proset;
        }

        private void AIArrow_Click (object sender, EventArgs e)
        {
            // The panel counts as collapsed exactly when its height equals the header's (34 at
            // design time). Each click switches between header-only and the stored full height,
            // and sets the arrow image to match.
            if(this.Height == AIHeader.Height)
            {
                this.Height = this.fullHeight;
                AIArrow.Image = Resources._076_up;
            }
            else
            {
                this.Height = AIHeader.Height;
                AIArrow.Image = Resources._078_down;
            }
        }

        private void AIArrow_MouseEnter (object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void AIArrow_MouseLeave (object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void AdapterInfoHelpIcon_MouseEnter (object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void AdapterInfoHelpIcon_MouseLeave (object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void AdapterInfoHelpIcon_Click (object sender, EventArgs e)
        {
            // The help text is chosen by this key string, which PROSet receives.
            this.m_PROSet.HelpPanelUp("AdapterInformationPanelHelp");
        }

        #region Driver Page Functions

        public void InitializeAdapterInformation()
        {
            System.Drawing.Font labelFont = new System.Drawing.Font("Intel Clear", 10);
            // A SortedDictionary orders the rows by caption text, not by the order of the Add
            // calls below. Add throws if two captions are the same string.
            SortedDictionary<string, string> AIValues = new SortedDictionary<string, string>();


            // Each cast assumes the named CIM property exists and holds a string.
            AIValues.Add(OutputMessages.ACUAIBusType, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["BusTypeString"].Value);
            AIValues.Add(OutputMessages.ACUAIDriverName, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["MiniportName"].Value);
            AIValues.Add(OutputMessages.ACUAIDriverVersion, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["DriverVersion"].Value);

            string slotID = (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["SlotID"].Value;
            // SlotID needs at least three colon-separated parts. For example, "0:25:0" gives "0",
            // "25" and "0" for the location format; fewer parts make the indexing throw.
            var slotIDSplit = slotID.Split(':');
            AIValues.Add(OutputMessages.ACUAILocation, string.Format(OutputMessages.ACUAISlotID, slotIDSplit[0], slotIDSplit[1], slotIDSplit[2]));

            AIValues.Add(OutputMessages.ACUAIMediaType, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["MediaTypeString"].Value);

            AIValues.Add(OutputMessages.ACUAINegotiatedLS, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["NegotiatedLinkSpeedString"].Value);
            AIValues.Add(OutputMessages.ACUAINegotiatedLW, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["NegotiatedLinkWidthString"].Value);

            AIValues.Add(OutputMessages.ACUAIPartNumber, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["PartNumber"].Value);

            AIValues.Add(OutputMessages.ACUAIPermanentEthernetAddress, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["PermanentAddress"].Value);

            AIValues.Add(OutputMessages.ACUAIPort, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["PortNumberString"].Value);

            string fwVer = (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["FWVersion"].Value;

            // Only one of the two applies: the firmware-version row, or the ETrackID row with a
            // possible NVM row.
            if (fwVer != OutputMessages.ACUNotSupported)
            {
                AIValues.Add(OutputMessages.ACUAIFWVersion, fwVer);
            }
            else
            {
                AIValues.Add(OutputMessages.ACUAIETrackID, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["ETrackID"].Value);

                if (string.Compare((string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["ETrackID"].Value, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["NVMVersion"].Value) != 0) //  Add NVMVersion only if it is diffrent then ETrackID
                {
                    AIValues.Add(OutputMessages.ACUAINVMVersion, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["NVMVersion"].Value);
                }
            }

            // Dynamic Device Personalization (DDP) Package
            if (CommonCode.IsCapabilityPresent(m_PROSet.m_SelectedMiniport, 84))
            {
                AIValues.Add(OutputMessages.ACUAIDDPPackageName, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["DDPPackageName"].Value);
                AIValues.Add(OutputMessages.ACUAIDDPPackageVersion, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["DDPPackageVersion"].Value);
                AIValues.Add(OutputMessages.ACUAINetlistVersion, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["NetlistVersion"].Value);
                AIValues.Add(OutputMessages.ACUAIDDPPackageTrackId, (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["DDPPackageTrackId"].Value);
            }

            // Resizes the table to exactly one row per entry. The loop below reads RowCount, so
            // the two counts must agree.
            PROSet.SetRowCountTableLayoutPanel(AITable, AIValues.Keys.Count);

            int columnNameIndex = 0;
            int columnValueIndex = 1;

            // Row i shows entry i in sorted order, caption in column 0 and value in column 1. The
            // value label's name adds " Value" so that no two controls share a name.
            for (int i = 0; i < AITable.RowCount; i++)
            {
                // Create control name and text
                Label AIControlLabel = new Label()
                {
                    Name = AIValues.ElementAt(i).Key,
                    Text = AIValues.ElementAt(i).Key,

                    Anchor = AnchorStyles.Left,
                    AutoSize = true,
                };
                Label AIControlValue = new Label()
                {
                    Name = AIValues.ElementAt(i).Key + " Value",
                    Text = AIValues.ElementAt(i).Value,

                    Anchor = AnchorStyles.Left,
                    AutoSize = true,
                };

                PROSet.AddControlToTableLayoutPanel(AITable, AIControlLabel, columnNameIndex, i);
                PROSet.AddControlToTableLayoutPanel(AITable, AIControlValue, columnValueIndex, i);
            }

            // The designer gives percent widths of 50.25 and 49.75; switching to AutoSize lets
            // each column fit its longest label or value instead. As the labels are added, this
            // runs on the table's own thread, since a change lays the table out again.
            MethodInvoker autoSizeColumns = delegate
            {
                foreach (ColumnStyle s in AITable.ColumnStyles)
                {
                    s.SizeType = SizeType.AutoSize;
                }
            };
            if (AITable.InvokeRequired)
            {
                AITable.Invoke(autoSizeColumns);
            }
            else
            {
                autoSizeColumns();
            }

            PROSet.ModifyControlLabel(TemperatureValue, OutputMessages.ACUAITemperatureName +
                (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["TemperatureString"].Value);

            PROSet.ModifyControlLabel(SpeedValue, OutputMessages.ACUAISpeedName +
                (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["SpeedString"].Value);

            PROSet.SetControlFont(SpeedValue, labelFont);
            PROSet.SetControlFont(SpeedEEEValue, labelFont);
            PROSet.SetControlFont(TemperatureValue, labelFont);

            // Same offsets as the designer uses for SpeedValue and TemperatureValue, so a second
            // call starts from the same layout.
            int leftValue = 28;
            int topSpeedValue = 2;
            int topTemperatureValue = 1;

            SpeedValue.Location = new Point(leftValue, topSpeedValue);
            TemperatureValue.Location = new Point(leftValue, topTemperatureValue);

            // Each pass lowers all three labels by 0.75 pt (10, 9.25, 8.5, …) so they keep one
            // size. Because the labels auto-size, the temperature label narrows until its right
            // edge lies left of this control's right edge.
            while (TemperatureValue.Right >= this.Right)
            {
                float newFontSize = (TemperatureValue.Font.Size - 0.75f);
                labelFont = new Font("Intel Clear", newFontSize);
                PROSet.SetControlFont(TemperatureValue, labelFont);
                PROSet.SetControlFont(SpeedValue, labelFont);
                PROSet.SetControlFont(SpeedEEEValue, labelFont);
            }

            // These are unboxing casts, so the properties must hold exactly UInt64 and UInt16 or
            // an InvalidCastException is thrown.
            UInt64 Speed = (UInt64)m_PROSet.m_SelectedMiniport.CimInstanceProperties["Speed"].Value;
            UInt16 EEE = (UInt16)m_PROSet.m_SelectedMiniport.CimInstanceProperties["EEE"].Value;

            // The EEE text is shown only when the speed is non-zero and EEE is above 1. It sits on
            // the same line, directly to the right of the speed label.
            if (Speed > 0 && EEE > 1)
            {
                string sEEEString = (string)m_PROSet.m_SelectedMiniport.CimInstanceProperties["EEEString"].Value;
                SpeedEEEValue.Location = new Point(SpeedValue.Right, SpeedValue.Top);
                PROSet.ModifyControlLabel(SpeedEEEValue, "(EEE: " + sEEEString + ")");

                bool reposition = false;
                // Same shrinking as above, now driven by the EEE label's right edge; reposition
                // records that the font changed.
                while (SpeedEEEValue.Right >= this.Right)
                {
                    float newFontSize = (SpeedEEEValue.Font.Size - 0.75f);
                    labelFont = new Font("Intel Clear", newFontSize);
                    PROSet.SetControlFont(SpeedValue, labelFont);
                    PROSet.SetControlFont(SpeedEEEValue, labelFont);
                    PROSet.SetControlFont(TemperatureValue, labelFont);
                    reposition = true;
                }

                // After shrinking, all three labels are re-placed beside their icons, 4 and 2
                // pixels above the icon tops, in place of the fixed offsets.
                if(reposition)
                {
                    SpeedValue.Location = new Point(SpeedPicture.Right, SpeedPicture.Top - 4);
                    SpeedEEEValue.Location = new Point(SpeedValue.Right, SpeedPicture.Top - 4);
                    TemperatureValue.Location = new Point(TempPicture.Right, TempPicture.Top - 2);
                }
            }


            PROSet.SetControlVisible(TempPanel, true);
            m_PROSet.UpdateSpeedTempIcons(m_PROSet.m_SelectedMiniport);

            // Stretches the table from its top down to this control's bottom.
            PROSet.SetControlHeight(AITable, this.Bottom - AITable.Top);
        }

        /// <summary>
        /// Empties the rows, texts and icons that InitializeAdapterInformation fills. The icons are
        /// reset by passing null to PROSet.
        /// </summary>
        public void ClearAdapterInformation()
        {
            PROSet.ClearTableLayoutPanelControls(AITable);
            PROSet.ClearLabelText(TemperatureValue);
            PROSet.ClearLabelText(SpeedValue);
            PROSet.ClearLabelText(SpeedEEEValue);
            m_PROSet.SetSpeedTempIcon(SpeedPicture, null);
            m_PROSet.SetSpeedTempIcon(TempPicture, null);

        }

        #endregion

    #region Windows Form Designer

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, then lets the base class
    /// release the control.
    /// </summary>
    protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);

        }
    #endregion

        #region Private Data Members

        private System.ComponentModel.IContainer components;
        private Panel AIHeader;
        private PictureBox AIArrow;
        private Label AILabel;

        public Label SpeedValue;
        private PictureBox AdapterInfoHelpIcon;
        public PictureBox SpeedPicture;
        public MyTableLayoutPanel AITable;
        public Panel SpeedPanel;
        public Panel TempPanel;
        public PictureBox TempPicture;
        public Label TemperatureValue;
        public Label SpeedEEEValue;

        #endregion

        /// <summary>
        /// The designer locations stack the header at y 0, the speed strip at 34 and the
        /// temperature strip at 54, all docked to the top. The table fills the rest from y 75. Its
        /// 13 designer rows are replaced at runtime by SetRowCountTableLayoutPanel.
        /// </summary>
        private void InitializeComponent()
        {
            AIHeader = new System.Windows.Forms.Panel();
            AdapterInfoHelpIcon = new System.Windows.Forms.PictureBox();
            AIArrow = new System.Windows.Forms.PictureBox();
            AILabel = new System.Windows.Forms.Label();
            SpeedPanel = new System.Windows.Forms.Panel();
            SpeedEEEValue = new System.Windows.Forms.Label();
            SpeedPicture = new System.Windows.Forms.PictureBox();
            SpeedValue = new System.Windows.Forms.Label();
            TempPanel = new System.Windows.Forms.Panel();
            TempPicture = new System.Windows.Forms.PictureBox();
            TemperatureValue = new System.Windows.Forms.Label();
            AITable = new MyTableLayoutPanel();
            AIHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(AdapterInfoHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AIArrow)).BeginInit();
            SpeedPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(SpeedPicture)).BeginInit();
            TempPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TempPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // AIHeader
            // 
            AIHeader.BackColor = System.Drawing.Color.LightGray;
            AIHeader.Controls.Add(AdapterInfoHelpIcon);
            AIHeader.Controls.Add(AIArrow);
            AIHeader.Controls.Add(AILabel);
            AIHeader.Dock = System.Windows.Forms.DockStyle.Top;
            AIHeader.Location = new System.Drawing.Point(0, 0);
            AIHeader.Margin = new System.Windows.Forms.Padding(0);
            AIHeader.Name = "AIHeader";
            AIHeader.Size = new System.Drawing.Size(414, 34);
            AIHeader.TabIndex = 0;
            // 
            // AdapterInfoHelpIcon
            // 
            AdapterInfoHelpIcon.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            AdapterInfoHelpIcon.Image = Intel.Network.Properties.Resources.help_grey;
            AdapterInfoHelpIcon.Location = new System.Drawing.Point(359, 5);
            AdapterInfoHelpIcon.Name = "AdapterInfoHelpIcon";
            AdapterInfoHelpIcon.Size = new System.Drawing.Size(23, 21);
            AdapterInfoHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            AdapterInfoHelpIcon.TabIndex = 2;
            AdapterInfoHelpIcon.TabStop = false;
            AdapterInfoHelpIcon.Click += AdapterInfoHelpIcon_Click;
            AdapterInfoHelpIcon.MouseEnter += AdapterInfoHelpIcon_MouseEnter;
            AdapterInfoHelpIcon.MouseLeave += AdapterInfoHelpIcon_MouseLeave;
            // 
            // AIArrow
            // 
            AIArrow.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            AIArrow.Image = Intel.Network.Properties.Resources._076_up;
            AIArrow.Location = new System.Drawing.Point(388, 9);
            AIArrow.Name = "AIArrow";
            AIArrow.Size = new System.Drawing.Size(20, 12);
            AIArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            AIArrow.TabIndex = 1;
            AIArrow.TabStop = false;
            AIArrow.Click += AIArrow_Click;
            AIArrow.MouseEnter += AIArrow_MouseEnter;
            AIArrow.MouseLeave += AIArrow_MouseLeave;
            // 
            // AILabel
            // 
            AILabel.AutoSize = true;
            AILabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            AILabel.Location = new System.Drawing.Point(4, 4);
            AILabel.Name = "AILabel";
            AILabel.Size = new System.Drawing.Size(156, 23);
            AILabel.TabIndex = 0;
            AILabel.Text = "Adapter Information";
            // 
            // SpeedPanel
            // 
            SpeedPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            SpeedPanel.Controls.Add(SpeedEEEValue);
            SpeedPanel.Controls.Add(SpeedPicture);
            SpeedPanel.Controls.Add(SpeedValue);
            SpeedPanel.Dock = System.Windows.Forms.DockStyle.Top;
            SpeedPanel.Location = new System.Drawing.Point(0, 34);
            SpeedPanel.Name = "SpeedPanel";
            SpeedPanel.Size = new System.Drawing.Size(414, 20);
            SpeedPanel.TabIndex = 16;
            // 
            // SpeedEEEValue
            // 
            SpeedEEEValue.AutoSize = true;
            SpeedEEEValue.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SpeedEEEValue.Name = "SpeedEEEValue";
            SpeedEEEValue.Size = new System.Drawing.Size(100, 21);
            SpeedEEEValue.TabIndex = 6;
            // 
            // SpeedPicture
            // 
            SpeedPicture.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            SpeedPicture.Location = new System.Drawing.Point(11, 6);
            SpeedPicture.Name = "SpeedPicture";
            SpeedPicture.Size = new System.Drawing.Size(18, 18);
            SpeedPicture.TabIndex = 5;
            SpeedPicture.TabStop = false;
            // 
            // SpeedValue
            // 
            SpeedValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            SpeedValue.AutoSize = true;
            SpeedValue.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            SpeedValue.Location = new System.Drawing.Point(28, 2);
            SpeedValue.Name = "SpeedValue";
            SpeedValue.Size = new System.Drawing.Size(139, 21);
            SpeedValue.TabIndex = 0;
            // 
            // TempPanel
            // 
            TempPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            TempPanel.Controls.Add(TempPicture);
            TempPanel.Controls.Add(TemperatureValue);
            TempPanel.Dock = System.Windows.Forms.DockStyle.Top;
            TempPanel.Location = new System.Drawing.Point(0, 54);
            TempPanel.Name = "TempPanel";
            TempPanel.Size = new System.Drawing.Size(414, 21);
            TempPanel.TabIndex = 17;
            // 
            // TempPicture
            // 
            TempPicture.Location = new System.Drawing.Point(11, 5);
            TempPicture.Name = "TempPicture";
            TempPicture.Size = new System.Drawing.Size(18, 18);
            TempPicture.TabIndex = 5;
            TempPicture.TabStop = false;
            // 
            // TemperatureValue
            // 
            TemperatureValue.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            TemperatureValue.AutoSize = true;
            TemperatureValue.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TemperatureValue.Location = new System.Drawing.Point(28, 1);
            TemperatureValue.Name = "TemperatureValue";
            TemperatureValue.Size = new System.Drawing.Size(0, 21);
            TemperatureValue.TabIndex = 0;
            // 
            // AITable
            // 
            AITable.AutoSize = true;
            AITable.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            AITable.ColumnCount = 2;
            AITable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.25F));
            AITable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.75F));
            AITable.Dock = System.Windows.Forms.DockStyle.Fill;
            AITable.Location = new System.Drawing.Point(0, 75);
            AITable.Margin = new System.Windows.Forms.Padding(0);
            AITable.Name = "AITable";
            AITable.RowCount = 13;
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.691656F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.691656F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.682108F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.682108F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.694719F));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20));
            AITable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20));
            AITable.ShowInnerBorder = true;
            AITable.ShowOuterBorder = false;
            AITable.Size = new System.Drawing.Size(414, 314);
            AITable.TabIndex = 15;
            // 
            // Adapter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(AITable);
            this.Controls.Add(TempPanel);
            this.Controls.Add(SpeedPanel);
            this.Controls.Add(AIHeader);
            this.Font = new System.Drawing.Font("Intel Clear", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Adapter";
            this.Size = new System.Drawing.Size(414, 389);
            AIHeader.ResumeLayout(false);
            AIHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(AdapterInfoHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AIArrow)).EndInit();
            SpeedPanel.ResumeLayout(false);
            SpeedPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(SpeedPicture)).EndInit();
            TempPanel.ResumeLayout(false);
            TempPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TempPicture)).EndInit();
            this.ResumeLayout(false);
            PerformLayout();
        }
    }

    /// <summary>
    /// Rebuilds its text whenever Text, RowCount or AutoSize is set, inserting line breaks so the
    /// text spreads over RowCount lines.
    /// </summary>
    internal class MultiRowLabel : Label
    {
        #region Private Members

        /// <summary>
        /// With 1 the text is stored unbroken.
        /// </summary>
        private int iNumOfRows = 1;

        #endregion

        #region Constructor

        public MultiRowLabel()
            : base()
        {
        }

        #endregion
        
        #region Public Methods

        public int RowCount
        {
            get
            {
                return this.iNumOfRows;
            }
            set
            {
                this.iNumOfRows = value;
                // Reapplies the current text so the new row count takes effect at once.
                this.setText(Text);
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                // Every assignment goes through setText, so base.Text may include inserted line
                // breaks.
                this.setText(value);
            }
        }
        #endregion

        #region Private Methods
        private void setText(string strNewText)
        {
            // Removing earlier breaks first means reapplying the getter's text does not stack new
            // breaks on old ones.
            strNewText = strNewText.Replace ("\n", "");
            // With one row, or with AutoSize off, the text is stored unbroken.
            if(this.iNumOfRows > 1 && this.AutoSize == true)
            {
                // Example: "alpha beta gamma delta" has 22 characters; with 2 rows iApproxLen is
                // 11. The next space at or after index 11 is at 16, so "\n" goes in at 17 and
                // gives "alpha beta gamma \ndelta". When the text is shorter than RowCount,
                // iApproxLen is 0 and nothing is broken.
                int iApproxLen     = strNewText.Length / iNumOfRows;
                if(iApproxLen != 0 && strNewText.Length != 0)
                {
                    for(int i = 1; i < this.iNumOfRows; i++)
                    {
                        // Later searches start at i * iApproxLen in the string that earlier
                        // inserts have already lengthened. A result of -1 (no space left) or 0
                        // inserts nothing.
                        int iIndex = strNewText.IndexOf(" ", i * iApproxLen);
                        if(iIndex > 0)
                        {
                            strNewText = strNewText.Insert(iIndex + 1, "\n");
                        }
                    }
                }
            }

            base.Text = strNewText;
        }
        #endregion

        #region Public Properties

        public override bool AutoSize
        {
            get
            {
                return base.AutoSize;
            }
            set
            {
                // Changing AutoSize reflows the text, because breaking depends on it.
                this.UpdateAutoSize(value);
            }
        }

        #endregion

        #region Private Methods

        private void UpdateAutoSize(bool bNewValue)
        {
            base.AutoSize = bNewValue;
            this.setText(Text);
        }

        #endregion
    }
}
