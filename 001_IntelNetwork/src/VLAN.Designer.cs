namespace Intel.Network
{
    partial class VLAN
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
            this.VLANHeader = new System.Windows.Forms.Panel();
            this.VLANsHelpIcon = new System.Windows.Forms.PictureBox();
            this.VLANArrow = new System.Windows.Forms.PictureBox();
            this.VLANLabel = new System.Windows.Forms.Label();
            this.VLANDescriptionLabel = new System.Windows.Forms.Label();
            this.VLANNewButton = new System.Windows.Forms.Button();
            this.VLANRemoveButton = new System.Windows.Forms.Button();
            this.VLANModifyButton = new System.Windows.Forms.Button();
            this.VLANListview = new Common.CheckListView();
            this.CheckBoxColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.IDColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.NameColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.StatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.LoadingVLANInfoLabel = new System.Windows.Forms.Label();
            this.VLANBodyPanel = new System.Windows.Forms.Panel();
            this.VLANWarningImage = new System.Windows.Forms.PictureBox();
            this.VLANWarningMessage = new System.Windows.Forms.Label();
            this.VLANHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLANsHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLANArrow)).BeginInit();
            this.VLANBodyPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLANWarningImage)).BeginInit();
            this.SuspendLayout();
            // 
            // VLANHeader
            // 
            this.VLANHeader.BackColor = System.Drawing.Color.LightGray;
            this.VLANHeader.Controls.Add(this.VLANsHelpIcon);
            this.VLANHeader.Controls.Add(this.VLANArrow);
            this.VLANHeader.Controls.Add(this.VLANLabel);
            this.VLANHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.VLANHeader.Location = new System.Drawing.Point(0, 0);
            this.VLANHeader.Name = "VLANHeader";
            this.VLANHeader.Size = new System.Drawing.Size(375, 34);
            this.VLANHeader.TabIndex = 3;
            // 
            // VLANsHelpIcon
            // 
            this.VLANsHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VLANsHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            this.VLANsHelpIcon.Location = new System.Drawing.Point(317, 5);
            this.VLANsHelpIcon.Name = "VLANsHelpIcon";
            this.VLANsHelpIcon.Size = new System.Drawing.Size(23, 21);
            this.VLANsHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.VLANsHelpIcon.TabIndex = 3;
            this.VLANsHelpIcon.TabStop = false;
            this.VLANsHelpIcon.Click += new System.EventHandler(this.VLANsHelpIcon_Click);
            this.VLANsHelpIcon.MouseEnter += new System.EventHandler(this.VLANsHelpIcon_MouseEnter);
            this.VLANsHelpIcon.MouseLeave += new System.EventHandler(this.VLANsHelpIcon_MouseLeave);
            // 
            // VLANArrow
            // 
            this.VLANArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.VLANArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            this.VLANArrow.Location = new System.Drawing.Point(346, 9);
            this.VLANArrow.Name = "VLANArrow";
            this.VLANArrow.Size = new System.Drawing.Size(20, 12);
            this.VLANArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.VLANArrow.TabIndex = 2;
            this.VLANArrow.TabStop = false;
            this.VLANArrow.Click += new System.EventHandler(this.VLANArrow_Click);
            this.VLANArrow.MouseEnter += new System.EventHandler(this.VLANArrow_MouseEnter);
            this.VLANArrow.MouseLeave += new System.EventHandler(this.VLANArrow_MouseLeave);
            // 
            // VLANLabel
            // 
            this.VLANLabel.AutoSize = true;
            this.VLANLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLANLabel.Location = new System.Drawing.Point(4, 4);
            this.VLANLabel.Name = "VLANLabel";
            this.VLANLabel.Size = new System.Drawing.Size(57, 23);
            this.VLANLabel.TabIndex = 0;
            this.VLANLabel.Text = "VLANs";
            // 
            // VLANDescriptionLabel
            // 
            this.VLANDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.VLANDescriptionLabel.AutoSize = true;
            this.VLANDescriptionLabel.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLANDescriptionLabel.Location = new System.Drawing.Point(3, 3);
            this.VLANDescriptionLabel.MaximumSize = new System.Drawing.Size(375, 0);
            this.VLANDescriptionLabel.Name = "VLANDescriptionLabel";
            this.VLANDescriptionLabel.Size = new System.Drawing.Size(271, 20);
            this.VLANDescriptionLabel.TabIndex = 4;
            this.VLANDescriptionLabel.Text = "VLANs associated with the selected adapter:";
            // 
            // VLANNewButton
            // 
            this.VLANNewButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLANNewButton.Location = new System.Drawing.Point(7, 263);
            this.VLANNewButton.Name = "VLANNewButton";
            this.VLANNewButton.Size = new System.Drawing.Size(107, 29);
            this.VLANNewButton.TabIndex = 6;
            this.VLANNewButton.Text = "New";
            this.VLANNewButton.UseVisualStyleBackColor = true;
            this.VLANNewButton.Click += new System.EventHandler(this.VLANNewButton_Click);
            this.VLANNewButton.MouseEnter += new System.EventHandler(this.VLANNewButton_MouseEnter);
            this.VLANNewButton.MouseLeave += new System.EventHandler(this.VLANNewButton_MouseLeave);
            // 
            // VLANRemoveButton
            // 
            this.VLANRemoveButton.Enabled = false;
            this.VLANRemoveButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLANRemoveButton.Location = new System.Drawing.Point(133, 263);
            this.VLANRemoveButton.Name = "VLANRemoveButton";
            this.VLANRemoveButton.Size = new System.Drawing.Size(107, 29);
            this.VLANRemoveButton.TabIndex = 7;
            this.VLANRemoveButton.Text = "Remove";
            this.VLANRemoveButton.UseVisualStyleBackColor = true;
            this.VLANRemoveButton.Click += new System.EventHandler(this.VLANRemoveButton_Click);
            this.VLANRemoveButton.MouseEnter += new System.EventHandler(this.VLANRemoveButton_MouseEnter);
            this.VLANRemoveButton.MouseLeave += new System.EventHandler(this.VLANRemoveButton_MouseLeave);
            // 
            // VLANModifyButton
            // 
            this.VLANModifyButton.Enabled = false;
            this.VLANModifyButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VLANModifyButton.Location = new System.Drawing.Point(259, 263);
            this.VLANModifyButton.Name = "VLANModifyButton";
            this.VLANModifyButton.Size = new System.Drawing.Size(107, 29);
            this.VLANModifyButton.TabIndex = 8;
            this.VLANModifyButton.Text = "Modify";
            this.VLANModifyButton.UseVisualStyleBackColor = true;
            this.VLANModifyButton.Click += new System.EventHandler(this.VLANModifyButton_Click);
            this.VLANModifyButton.MouseEnter += new System.EventHandler(this.VLANModifyButton_MouseEnter);
            this.VLANModifyButton.MouseLeave += new System.EventHandler(this.VLANModifyButton_MouseLeave);
            // 
            // VLANListview
            // 
            this.VLANListview.AllowManualSorting = true;
            this.VLANListview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.VLANListview.CheckBoxes = true;
            this.VLANListview.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CheckBoxColumnHeader,
            this.IDColumnHeader,
            this.NameColumnHeader,
            this.StatusColumnHeader});
            this.VLANListview.Font = new System.Drawing.Font("Intel Clear", 8.25F);
            this.VLANListview.FullRowSelect = true;
            this.VLANListview.HeaderCheckbox = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            this.VLANListview.HideSelection = false;
            this.VLANListview.Location = new System.Drawing.Point(7, 26);
            this.VLANListview.Name = "VLANListview";
            this.VLANListview.OwnerDraw = true;
            this.VLANListview.RemoveCaption = "";
            this.VLANListview.RemoveMessage = "";
            this.VLANListview.Size = new System.Drawing.Size(359, 231);
            this.VLANListview.SortColumn = 1;
            this.VLANListview.TabIndex = 9;
            this.VLANListview.UseCompatibleStateImageBehavior = false;
            this.VLANListview.UseRemoveColumn = false;
            this.VLANListview.View = System.Windows.Forms.View.Details;
            this.VLANListview.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.VLANListview_ColumnClick);
            this.VLANListview.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.VLANListview_ItemCheck);
            // 
            // CheckBoxColumnHeader
            // 
            this.CheckBoxColumnHeader.Text = "";
            this.CheckBoxColumnHeader.Width = 25;
            // 
            // IDColumnHeader
            // 
            this.IDColumnHeader.Text = " ID";
            this.IDColumnHeader.Width = 75;
            // 
            // NameColumnHeader
            // 
            this.NameColumnHeader.Text = " Name";
            this.NameColumnHeader.Width = 125;
            // 
            // StatusColumnHeader
            // 
            this.StatusColumnHeader.Text = " Status";
            this.StatusColumnHeader.Width = 100;
            // 
            // LoadingVLANInfoLabel
            // 
            this.LoadingVLANInfoLabel.AutoSize = true;
            this.LoadingVLANInfoLabel.BackColor = System.Drawing.SystemColors.Menu;
            this.LoadingVLANInfoLabel.Enabled = false;
            this.LoadingVLANInfoLabel.Font = new System.Drawing.Font("Intel Clear", 8.999999F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LoadingVLANInfoLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.LoadingVLANInfoLabel.Location = new System.Drawing.Point(17, 61);
            this.LoadingVLANInfoLabel.Name = "LoadingVLANInfoLabel";
            this.LoadingVLANInfoLabel.Size = new System.Drawing.Size(232, 19);
            this.LoadingVLANInfoLabel.TabIndex = 10;
            this.LoadingVLANInfoLabel.Text = "Loading VLAN information, please wait...";
            // 
            // VLANBodyPanel
            // 
            this.VLANBodyPanel.Controls.Add(this.VLANModifyButton);
            this.VLANBodyPanel.Controls.Add(this.LoadingVLANInfoLabel);
            this.VLANBodyPanel.Controls.Add(this.VLANRemoveButton);
            this.VLANBodyPanel.Controls.Add(this.VLANDescriptionLabel);
            this.VLANBodyPanel.Controls.Add(this.VLANNewButton);
            this.VLANBodyPanel.Controls.Add(this.VLANListview);
            this.VLANBodyPanel.Location = new System.Drawing.Point(0, 34);
            this.VLANBodyPanel.Name = "VLANBodyPanel";
            this.VLANBodyPanel.Size = new System.Drawing.Size(375, 306);
            this.VLANBodyPanel.TabIndex = 11;
            // 
            // VLANWarningImage
            // 
            this.VLANWarningImage.Location = new System.Drawing.Point(16, 40);
            this.VLANWarningImage.Name = "VLANWarningImage";
            this.VLANWarningImage.Size = new System.Drawing.Size(44, 46);
            this.VLANWarningImage.TabIndex = 12;
            this.VLANWarningImage.TabStop = false;
            this.VLANWarningImage.Visible = false;
            // 
            // VLANWarningMessage
            // 
            this.VLANWarningMessage.AutoSize = true;
            this.VLANWarningMessage.Font = new System.Drawing.Font("Intel Clear", 9F);
            this.VLANWarningMessage.Location = new System.Drawing.Point(61, 43);
            this.VLANWarningMessage.MaximumSize = new System.Drawing.Size(305, 0);
            this.VLANWarningMessage.Name = "VLANWarningMessage";
            this.VLANWarningMessage.Size = new System.Drawing.Size(289, 40);
            this.VLANWarningMessage.TabIndex = 13;
            this.VLANWarningMessage.Text = "This adapter is a member of a team. To add VLANs, use the team\'s VLAN panel.";
            this.VLANWarningMessage.Visible = false;
            // 
            // VLAN
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.VLANWarningMessage);
            this.Controls.Add(this.VLANWarningImage);
            this.Controls.Add(this.VLANHeader);
            this.Controls.Add(this.VLANBodyPanel);
            this.Name = "VLAN";
            this.Size = new System.Drawing.Size(375, 336);
            this.VLANHeader.ResumeLayout(false);
            this.VLANHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLANsHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.VLANArrow)).EndInit();
            this.VLANBodyPanel.ResumeLayout(false);
            this.VLANBodyPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.VLANWarningImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel VLANHeader;
        private System.Windows.Forms.Label VLANLabel;
        private System.Windows.Forms.Label VLANDescriptionLabel;
        private System.Windows.Forms.PictureBox VLANArrow;
        private System.Windows.Forms.ColumnHeader CheckBoxColumnHeader;
        private System.Windows.Forms.ColumnHeader IDColumnHeader;
        private System.Windows.Forms.ColumnHeader NameColumnHeader;
        private System.Windows.Forms.ColumnHeader StatusColumnHeader;
        public Common.CheckListView VLANListview;
        public System.Windows.Forms.Button VLANNewButton;
        public System.Windows.Forms.Button VLANRemoveButton;
        public System.Windows.Forms.Button VLANModifyButton;
        private System.Windows.Forms.Label LoadingVLANInfoLabel;
        public System.Windows.Forms.Panel VLANBodyPanel;
        public System.Windows.Forms.PictureBox VLANWarningImage;
        public System.Windows.Forms.Label VLANWarningMessage;
        private System.Windows.Forms.PictureBox VLANsHelpIcon;
    }
}
