namespace Intel.Network
{
    partial class TeamSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.TeamSettingsListbox = new System.Windows.Forms.ListBox();
            this.TeamSettingsHeader = new System.Windows.Forms.Panel();
            this.TeamSettingsHelpIcon = new System.Windows.Forms.PictureBox();
            this.TeamSettingsArrow = new System.Windows.Forms.PictureBox();
            this.TeamSettingsLabel = new System.Windows.Forms.Label();
            this.NormalSettingsPanel = new System.Windows.Forms.Panel();
            this.NormalSettingsTextbox = new System.Windows.Forms.TextBox();
            this.NormalSettingsNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.NormalSettingsUseDefaultButton = new System.Windows.Forms.Button();
            this.NormalSettingsDefaultValue = new System.Windows.Forms.Label();
            this.NormalSettingsDefaultValueLabel = new System.Windows.Forms.Label();
            this.NormalSettingsCombobox = new System.Windows.Forms.ComboBox();
            this.SettingsCurrentValueLabel = new System.Windows.Forms.Label();
            this.teamSettingProbe = new Intel.Network.TeamSettingProbe();
            this.teamSettingConnectionMonitoring = new Intel.Network.TeamSettingConnectionMonitoring();
            this.TeamSettingsHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamSettingsHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TeamSettingsArrow)).BeginInit();
            this.NormalSettingsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NormalSettingsNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // TeamSettingsListbox
            // 
            this.TeamSettingsListbox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TeamSettingsListbox.Font = new System.Drawing.Font("Intel Clear", 8.25F);
            this.TeamSettingsListbox.FormattingEnabled = true;
            this.TeamSettingsListbox.HorizontalScrollbar = true;
            this.TeamSettingsListbox.IntegralHeight = false;
            this.TeamSettingsListbox.ItemHeight = 19;
            this.TeamSettingsListbox.Location = new System.Drawing.Point(4, 40);
            this.TeamSettingsListbox.Name = "TeamSettingsListbox";
            this.TeamSettingsListbox.ScrollAlwaysVisible = true;
            this.TeamSettingsListbox.Size = new System.Drawing.Size(210, 290);
            this.TeamSettingsListbox.Sorted = true;
            this.TeamSettingsListbox.TabIndex = 0;
            this.TeamSettingsListbox.SelectedIndexChanged += new System.EventHandler(this.TeamSettingsListbox_SelectedIndexChanged);
            // 
            // TeamSettingsHeader
            // 
            this.TeamSettingsHeader.BackColor = System.Drawing.Color.LightGray;
            this.TeamSettingsHeader.Controls.Add(this.TeamSettingsHelpIcon);
            this.TeamSettingsHeader.Controls.Add(this.TeamSettingsArrow);
            this.TeamSettingsHeader.Controls.Add(this.TeamSettingsLabel);
            this.TeamSettingsHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.TeamSettingsHeader.Location = new System.Drawing.Point(0, 0);
            this.TeamSettingsHeader.Name = "TeamSettingsHeader";
            this.TeamSettingsHeader.Size = new System.Drawing.Size(375, 34);
            this.TeamSettingsHeader.TabIndex = 5;
            // 
            // TeamSettingsHelpIcon
            // 
            this.TeamSettingsHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamSettingsHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            this.TeamSettingsHelpIcon.Location = new System.Drawing.Point(317, 5);
            this.TeamSettingsHelpIcon.Name = "TeamSettingsHelpIcon";
            this.TeamSettingsHelpIcon.Size = new System.Drawing.Size(23, 21);
            this.TeamSettingsHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamSettingsHelpIcon.TabIndex = 4;
            this.TeamSettingsHelpIcon.TabStop = false;
            this.TeamSettingsHelpIcon.Click += new System.EventHandler(this.TeamSettingsHelpIcon_Click);
            this.TeamSettingsHelpIcon.MouseEnter += new System.EventHandler(this.TeamSettingsHelpIcon_MouseEnter);
            this.TeamSettingsHelpIcon.MouseLeave += new System.EventHandler(this.TeamSettingsHelpIcon_MouseLeave);
            // 
            // TeamSettingsArrow
            // 
            this.TeamSettingsArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TeamSettingsArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            this.TeamSettingsArrow.Location = new System.Drawing.Point(346, 9);
            this.TeamSettingsArrow.Name = "TeamSettingsArrow";
            this.TeamSettingsArrow.Size = new System.Drawing.Size(20, 12);
            this.TeamSettingsArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.TeamSettingsArrow.TabIndex = 2;
            this.TeamSettingsArrow.TabStop = false;
            this.TeamSettingsArrow.Click += new System.EventHandler(this.TeamSettingsArrow_Click);
            this.TeamSettingsArrow.MouseEnter += new System.EventHandler(this.TeamSettingsArrow_MouseEnter);
            this.TeamSettingsArrow.MouseLeave += new System.EventHandler(this.TeamSettingsArrow_MouseLeave);
            // 
            // TeamSettingsLabel
            // 
            this.TeamSettingsLabel.AutoSize = true;
            this.TeamSettingsLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TeamSettingsLabel.Location = new System.Drawing.Point(4, 4);
            this.TeamSettingsLabel.Name = "TeamSettingsLabel";
            this.TeamSettingsLabel.Size = new System.Drawing.Size(113, 23);
            this.TeamSettingsLabel.TabIndex = 0;
            this.TeamSettingsLabel.Text = "Team Settings";
            // 
            // NormalSettingsPanel
            // 
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsTextbox);
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsNumericUpDown);
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsUseDefaultButton);
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsDefaultValue);
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsDefaultValueLabel);
            this.NormalSettingsPanel.Controls.Add(this.NormalSettingsCombobox);
            this.NormalSettingsPanel.Controls.Add(this.SettingsCurrentValueLabel);
            this.NormalSettingsPanel.Font = new System.Drawing.Font("Intel Clear", 8.25F);
            this.NormalSettingsPanel.Location = new System.Drawing.Point(214, 36);
            this.NormalSettingsPanel.Name = "NormalSettingsPanel";
            this.NormalSettingsPanel.Size = new System.Drawing.Size(152, 297);
            this.NormalSettingsPanel.TabIndex = 6;
            // 
            // NormalSettingsTextbox
            // 
            this.NormalSettingsTextbox.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            this.NormalSettingsTextbox.Location = new System.Drawing.Point(7, 31);
            this.NormalSettingsTextbox.Name = "NormalSettingsTextbox";
            this.NormalSettingsTextbox.Size = new System.Drawing.Size(145, 24);
            this.NormalSettingsTextbox.TabIndex = 52;
            this.NormalSettingsTextbox.TextChanged += new System.EventHandler(this.NormalSettingsTextbox_TextChanged);
            // 
            // NormalSettingsNumericUpDown
            // 
            this.NormalSettingsNumericUpDown.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            this.NormalSettingsNumericUpDown.Location = new System.Drawing.Point(7, 31);
            this.NormalSettingsNumericUpDown.Name = "NormalSettingsNumericUpDown";
            this.NormalSettingsNumericUpDown.Size = new System.Drawing.Size(145, 24);
            this.NormalSettingsNumericUpDown.TabIndex = 51;
            this.NormalSettingsNumericUpDown.ValueChanged += new System.EventHandler(this.NormalSettingsNumericUpDown_ValueChanged);
            this.NormalSettingsNumericUpDown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.NormalSettingsNumericUpDown_KeyUp);
            // 
            // NormalSettingsUseDefaultButton
            // 
            this.NormalSettingsUseDefaultButton.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            this.NormalSettingsUseDefaultButton.Location = new System.Drawing.Point(7, 133);
            this.NormalSettingsUseDefaultButton.Name = "NormalSettingsUseDefaultButton";
            this.NormalSettingsUseDefaultButton.Size = new System.Drawing.Size(145, 31);
            this.NormalSettingsUseDefaultButton.TabIndex = 4;
            this.NormalSettingsUseDefaultButton.Text = "Use Default";
            this.NormalSettingsUseDefaultButton.UseVisualStyleBackColor = true;
            this.NormalSettingsUseDefaultButton.Click += new System.EventHandler(this.NormalSettingsUseDefaultButton_Click);
            this.NormalSettingsUseDefaultButton.MouseEnter += new System.EventHandler(this.NormalSettingsUseDefaultButton_MouseEnter);
            this.NormalSettingsUseDefaultButton.MouseLeave += new System.EventHandler(this.NormalSettingsUseDefaultButton_MouseLeave);
            // 
            // NormalSettingsDefaultValue
            // 
            this.NormalSettingsDefaultValue.AutoSize = true;
            this.NormalSettingsDefaultValue.Font = new System.Drawing.Font("Intel Clear", 8.25F);
            this.NormalSettingsDefaultValue.Location = new System.Drawing.Point(13, 90);
            this.NormalSettingsDefaultValue.Name = "NormalSettingsDefaultValue";
            this.NormalSettingsDefaultValue.Size = new System.Drawing.Size(0, 19);
            this.NormalSettingsDefaultValue.TabIndex = 3;
            // 
            // NormalSettingsDefaultValueLabel
            // 
            this.NormalSettingsDefaultValueLabel.AutoSize = true;
            this.NormalSettingsDefaultValueLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.NormalSettingsDefaultValueLabel.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            this.NormalSettingsDefaultValueLabel.Location = new System.Drawing.Point(3, 70);
            this.NormalSettingsDefaultValueLabel.Name = "NormalSettingsDefaultValueLabel";
            this.NormalSettingsDefaultValueLabel.Size = new System.Drawing.Size(92, 20);
            this.NormalSettingsDefaultValueLabel.TabIndex = 2;
            this.NormalSettingsDefaultValueLabel.Text = "Default Value:";
            // 
            // NormalSettingsCombobox
            // 
            this.NormalSettingsCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.NormalSettingsCombobox.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.NormalSettingsCombobox.FormattingEnabled = true;
            this.NormalSettingsCombobox.Location = new System.Drawing.Point(7, 30);
            this.NormalSettingsCombobox.Name = "NormalSettingsCombobox";
            this.NormalSettingsCombobox.Size = new System.Drawing.Size(145, 27);
            this.NormalSettingsCombobox.Sorted = true;
            this.NormalSettingsCombobox.TabIndex = 1;
            this.NormalSettingsCombobox.SelectedIndexChanged += new System.EventHandler(this.NormalSettingsCombobox_SelectedIndexChanged);
            // 
            // SettingsCurrentValueLabel
            // 
            this.SettingsCurrentValueLabel.AutoSize = true;
            this.SettingsCurrentValueLabel.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            this.SettingsCurrentValueLabel.Location = new System.Drawing.Point(3, 6);
            this.SettingsCurrentValueLabel.Name = "SettingsCurrentValueLabel";
            this.SettingsCurrentValueLabel.Size = new System.Drawing.Size(94, 20);
            this.SettingsCurrentValueLabel.TabIndex = 0;
            this.SettingsCurrentValueLabel.Text = "Current Value:";
            // 
            // teamSettingProbe
            // 
            this.teamSettingProbe.Location = new System.Drawing.Point(214, 36);
            this.teamSettingProbe.Name = "teamSettingProbe";
            this.teamSettingProbe.Size = new System.Drawing.Size(152, 301);
            this.teamSettingProbe.TabIndex = 53;
            // 
            // teamSettingConnectionMonitoring
            // 
            this.teamSettingConnectionMonitoring.Location = new System.Drawing.Point(214, 36);
            this.teamSettingConnectionMonitoring.Name = "teamSettingConnectionMonitoring";
            this.teamSettingConnectionMonitoring.Size = new System.Drawing.Size(152, 301);
            this.teamSettingConnectionMonitoring.TabIndex = 53;
            // 
            // TeamSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.TeamSettingsHeader);
            this.Controls.Add(this.TeamSettingsListbox);
            this.Controls.Add(this.NormalSettingsPanel);
            this.Controls.Add(this.teamSettingConnectionMonitoring);
            this.Controls.Add(this.teamSettingProbe);
            this.Name = "TeamSettings";
            this.Size = new System.Drawing.Size(375, 336);
            this.TeamSettingsHeader.ResumeLayout(false);
            this.TeamSettingsHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TeamSettingsHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TeamSettingsArrow)).EndInit();
            this.NormalSettingsPanel.ResumeLayout(false);
            this.NormalSettingsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.NormalSettingsNumericUpDown)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel TeamSettingsHeader;
        private System.Windows.Forms.PictureBox TeamSettingsArrow;
        private System.Windows.Forms.Label TeamSettingsLabel;
        public System.Windows.Forms.ListBox TeamSettingsListbox;
        public System.Windows.Forms.Panel NormalSettingsPanel;
        private System.Windows.Forms.Label NormalSettingsDefaultValueLabel;
        private System.Windows.Forms.Label SettingsCurrentValueLabel;
        public System.Windows.Forms.Label NormalSettingsDefaultValue;
        public System.Windows.Forms.Button NormalSettingsUseDefaultButton;
        public System.Windows.Forms.ComboBox NormalSettingsCombobox;
        private System.Windows.Forms.NumericUpDown NormalSettingsNumericUpDown;
        private System.Windows.Forms.TextBox NormalSettingsTextbox;
        private TeamSettingProbe teamSettingProbe;
        private TeamSettingConnectionMonitoring teamSettingConnectionMonitoring;
        private System.Windows.Forms.PictureBox TeamSettingsHelpIcon;
    }
}
