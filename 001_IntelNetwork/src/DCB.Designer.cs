namespace Intel.Network
{
    partial class DCB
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

        private void InitializeComponent()
        {
            this.DCBHeader = new System.Windows.Forms.Panel();
            this.DCBHelpIcon = new System.Windows.Forms.PictureBox();
            this.DCBArrow = new System.Windows.Forms.PictureBox();
            this.DCBLabel = new System.Windows.Forms.Label();
            this.DCBOptionsLabel = new System.Windows.Forms.Label();
            this.DCBCombobox = new System.Windows.Forms.ComboBox();
            this.DCBStatusLabel = new System.Windows.Forms.Label();
            this.DCBStatusValueLabel = new System.Windows.Forms.Label();
            this.DCBExtendedInfoTextbox = new System.Windows.Forms.TextBox();
            this.DCBHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DCBHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DCBArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // DCBHeader
            // 
            this.DCBHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.DCBHeader.BackColor = System.Drawing.Color.LightGray;
            this.DCBHeader.Controls.Add(this.DCBHelpIcon);
            this.DCBHeader.Controls.Add(this.DCBArrow);
            this.DCBHeader.Controls.Add(this.DCBLabel);
            this.DCBHeader.Location = new System.Drawing.Point(0, 0);
            this.DCBHeader.Margin = new System.Windows.Forms.Padding(0);
            this.DCBHeader.Name = "DCBHeader";
            this.DCBHeader.Size = new System.Drawing.Size(414, 34);
            this.DCBHeader.TabIndex = 3;
            // 
            // DCBHelpIcon
            // 
            this.DCBHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCBHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            this.DCBHelpIcon.Location = new System.Drawing.Point(359, 5);
            this.DCBHelpIcon.Name = "DCBHelpIcon";
            this.DCBHelpIcon.Size = new System.Drawing.Size(23, 21);
            this.DCBHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DCBHelpIcon.TabIndex = 3;
            this.DCBHelpIcon.TabStop = false;
            this.DCBHelpIcon.Click += new System.EventHandler(this.DCBHelpIcon_Click);
            this.DCBHelpIcon.MouseEnter += new System.EventHandler(this.DCBHelpIcon_MouseEnter);
            this.DCBHelpIcon.MouseLeave += new System.EventHandler(this.DCBHelpIcon_MouseLeave);
            // 
            // DCBArrow
            // 
            this.DCBArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DCBArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            this.DCBArrow.Location = new System.Drawing.Point(388, 9);
            this.DCBArrow.Name = "DCBArrow";
            this.DCBArrow.Size = new System.Drawing.Size(20, 12);
            this.DCBArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DCBArrow.TabIndex = 1;
            this.DCBArrow.TabStop = false;
            this.DCBArrow.Click += new System.EventHandler(this.DCBArrow_Click);
            this.DCBArrow.MouseEnter += new System.EventHandler(this.DCBArrow_MouseEnter);
            this.DCBArrow.MouseLeave += new System.EventHandler(this.DCBArrow_MouseLeave);
            // 
            // DCBLabel
            // 
            this.DCBLabel.AutoSize = true;
            this.DCBLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DCBLabel.Location = new System.Drawing.Point(4, 4);
            this.DCBLabel.Name = "DCBLabel";
            this.DCBLabel.Size = new System.Drawing.Size(161, 23);
            this.DCBLabel.TabIndex = 0;
            this.DCBLabel.Text = "Data Center Bridging";
            // 
            // DCBOptionsLabel
            // 
            this.DCBOptionsLabel.AutoSize = true;
            this.DCBOptionsLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DCBOptionsLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DCBOptionsLabel.Location = new System.Drawing.Point(4, 44);
            this.DCBOptionsLabel.Name = "DCBOptionsLabel";
            this.DCBOptionsLabel.Size = new System.Drawing.Size(70, 23);
            this.DCBOptionsLabel.TabIndex = 4;
            this.DCBOptionsLabel.Text = "Options:";
            // 
            // DCBCombobox
            // 
            this.DCBCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DCBCombobox.Font = new System.Drawing.Font("Intel Clear", 10F);
            this.DCBCombobox.FormattingEnabled = true;
            this.DCBCombobox.Location = new System.Drawing.Point(81, 41);
            this.DCBCombobox.Name = "DCBCombobox";
            this.DCBCombobox.Size = new System.Drawing.Size(187, 28);
            this.DCBCombobox.TabIndex = 5;
            this.DCBCombobox.SelectedIndexChanged += new System.EventHandler(this.DCBCombobox_SelectedIndexChanged);
            // 
            // DCBStatusLabel
            // 
            this.DCBStatusLabel.AutoSize = true;
            this.DCBStatusLabel.Font = new System.Drawing.Font("Intel Clear", 12F);
            this.DCBStatusLabel.Location = new System.Drawing.Point(4, 74);
            this.DCBStatusLabel.Name = "DCBStatusLabel";
            this.DCBStatusLabel.Size = new System.Drawing.Size(94, 23);
            this.DCBStatusLabel.TabIndex = 6;
            this.DCBStatusLabel.Text = "DCB Status:";
            // 
            // DCBStatusValueLabel
            // 
            this.DCBStatusValueLabel.AutoSize = true;
            this.DCBStatusValueLabel.Font = new System.Drawing.Font("Intel Clear", 12F);
            this.DCBStatusValueLabel.Location = new System.Drawing.Point(102, 74);
            this.DCBStatusValueLabel.MaximumSize = new System.Drawing.Size(312, 0);
            this.DCBStatusValueLabel.Name = "DCBStatusValueLabel";
            this.DCBStatusValueLabel.Size = new System.Drawing.Size(0, 23);
            this.DCBStatusValueLabel.TabIndex = 8;
            // 
            // DCBExtendedInfoTextbox
            // 
            this.DCBExtendedInfoTextbox.BackColor = System.Drawing.SystemColors.Window;
            this.DCBExtendedInfoTextbox.Font = new System.Drawing.Font("Intel Clear", 10F);
            this.DCBExtendedInfoTextbox.Location = new System.Drawing.Point(8, 100);
            this.DCBExtendedInfoTextbox.Multiline = true;
            this.DCBExtendedInfoTextbox.Name = "DCBExtendedInfoTextbox";
            this.DCBExtendedInfoTextbox.ReadOnly = true;
            this.DCBExtendedInfoTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.DCBExtendedInfoTextbox.Size = new System.Drawing.Size(400, 284);
            this.DCBExtendedInfoTextbox.TabIndex = 9;
            // 
            // DCB
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.DCBExtendedInfoTextbox);
            this.Controls.Add(this.DCBStatusValueLabel);
            this.Controls.Add(this.DCBStatusLabel);
            this.Controls.Add(this.DCBCombobox);
            this.Controls.Add(this.DCBOptionsLabel);
            this.Controls.Add(this.DCBHeader);
            this.Name = "DCB";
            this.Size = new System.Drawing.Size(414, 389);
            this.DCBHeader.ResumeLayout(false);
            this.DCBHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DCBHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DCBArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel DCBHeader;
        private System.Windows.Forms.PictureBox DCBHelpIcon;
        private System.Windows.Forms.PictureBox DCBArrow;
        private System.Windows.Forms.Label DCBLabel;
        private System.Windows.Forms.Label DCBOptionsLabel;
        private System.Windows.Forms.Label DCBStatusLabel;
        public System.Windows.Forms.ComboBox DCBCombobox;
        public System.Windows.Forms.Label DCBStatusValueLabel;
        public System.Windows.Forms.TextBox DCBExtendedInfoTextbox;
    }
}
