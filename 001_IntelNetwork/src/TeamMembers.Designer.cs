namespace Intel.Network {
    partial class TeamMembers {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            TeamMembersListView = new System.Windows.Forms.ListView();
            AdapterNameColumnHeader = new System.Windows.Forms.ColumnHeader();
            AdapterStatusColumnHeader = new System.Windows.Forms.ColumnHeader();
            TeamMembersHeader = new System.Windows.Forms.Panel();
            TeamMembersHelpIcon = new System.Windows.Forms.PictureBox();
            TeamMembersArrow = new System.Windows.Forms.PictureBox();
            TeamMembersLabel = new System.Windows.Forms.Label();
            TeamMemDescriptionLabel = new System.Windows.Forms.Label();
            ModifyMembersButton = new System.Windows.Forms.Button();
            TeamMembersHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TeamMembersHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(TeamMembersArrow)).BeginInit();
            this.SuspendLayout();
            // 
            // TeamMembersListView
            // 
            TeamMembersListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            TeamMembersListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            AdapterNameColumnHeader,
            AdapterStatusColumnHeader});
            TeamMembersListView.Font = new System.Drawing.Font("Intel Clear", 8.25F);
            TeamMembersListView.Location = new System.Drawing.Point(7, 60);
            TeamMembersListView.Name = "TeamMembersListView";
            TeamMembersListView.Size = new System.Drawing.Size(359, 231);
            TeamMembersListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            TeamMembersListView.TabIndex = 0;
            TeamMembersListView.UseCompatibleStateImageBehavior = false;
            TeamMembersListView.View = System.Windows.Forms.View.Details;
            //
            // AdapterNameColumnHeader
            //
            AdapterNameColumnHeader.Text = "Adapter Name";
            AdapterNameColumnHeader.Width = 278;
            //
            // AdapterStatusColumnHeader
            //
            AdapterStatusColumnHeader.Text = "Status";
            // 
            // TeamMembersHeader
            // 
            TeamMembersHeader.BackColor = System.Drawing.Color.LightGray;
            TeamMembersHeader.Controls.Add(this.TeamMembersHelpIcon);
            TeamMembersHeader.Controls.Add(this.TeamMembersArrow);
            TeamMembersHeader.Controls.Add(this.TeamMembersLabel);
            TeamMembersHeader.Dock = System.Windows.Forms.DockStyle.Top;
            TeamMembersHeader.Location = new System.Drawing.Point(0, 0);
            TeamMembersHeader.Name = "TeamMembersHeader";
            TeamMembersHeader.Size = new System.Drawing.Size(375, 34);
            TeamMembersHeader.TabIndex = 5;
            // 
            // TeamMembersHelpIcon
            // 
            TeamMembersHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            TeamMembersHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            TeamMembersHelpIcon.Location = new System.Drawing.Point(317, 5);
            TeamMembersHelpIcon.Name = "TeamMembersHelpIcon";
            TeamMembersHelpIcon.Size = new System.Drawing.Size(23, 21);
            TeamMembersHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            TeamMembersHelpIcon.TabIndex = 3;
            TeamMembersHelpIcon.TabStop = false;
            TeamMembersHelpIcon.Click += new System.EventHandler(this.TeamMembersHelpIcon_Click);
            TeamMembersHelpIcon.MouseEnter += new System.EventHandler(this.TeamMembersHelpIcon_MouseEnter);
            TeamMembersHelpIcon.MouseLeave += new System.EventHandler(this.TeamMembersHelpIcon_MouseLeave);
            // 
            // TeamMembersArrow
            // 
            TeamMembersArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            TeamMembersArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            TeamMembersArrow.Location = new System.Drawing.Point(346, 9);
            TeamMembersArrow.Name = "TeamMembersArrow";
            TeamMembersArrow.Size = new System.Drawing.Size(20, 12);
            TeamMembersArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            TeamMembersArrow.TabIndex = 2;
            TeamMembersArrow.TabStop = false;
            TeamMembersArrow.Click += new System.EventHandler(this.TeamMembersArrow_Click);
            TeamMembersArrow.MouseEnter += new System.EventHandler(this.TeamMembersArrow_MouseEnter);
            TeamMembersArrow.MouseLeave += new System.EventHandler(this.TeamMembersArrow_MouseLeave);
            // 
            // TeamMembersLabel
            // 
            TeamMembersLabel.AutoSize = true;
            TeamMembersLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TeamMembersLabel.Location = new System.Drawing.Point(4, 4);
            TeamMembersLabel.Name = "TeamMembersLabel";
            TeamMembersLabel.Size = new System.Drawing.Size(121, 23);
            TeamMembersLabel.TabIndex = 0;
            TeamMembersLabel.Text = "Team Members";
            // 
            // TeamMemDescriptionLabel
            // 
            TeamMemDescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            TeamMemDescriptionLabel.AutoSize = true;
            TeamMemDescriptionLabel.Font = new System.Drawing.Font("Intel Clear", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            TeamMemDescriptionLabel.Location = new System.Drawing.Point(3, 37);
            TeamMemDescriptionLabel.Name = "TeamMemDescriptionLabel";
            TeamMemDescriptionLabel.Size = new System.Drawing.Size(138, 20);
            TeamMemDescriptionLabel.TabIndex = 14;
            TeamMemDescriptionLabel.Text = "Adapters in this team:";
            // 
            // ModifyMembersButton
            // 
            ModifyMembersButton.Font = new System.Drawing.Font("Intel Clear", 9.75F);
            ModifyMembersButton.Location = new System.Drawing.Point(7, 296);
            ModifyMembersButton.Name = "ModifyMembersButton";
            ModifyMembersButton.Size = new System.Drawing.Size(126, 32);
            ModifyMembersButton.TabIndex = 15;
            ModifyMembersButton.Text = "Modify Members";
            ModifyMembersButton.UseVisualStyleBackColor = true;
            ModifyMembersButton.Click += new System.EventHandler(this.ModifyMembersButton_Click);
            ModifyMembersButton.MouseEnter += new System.EventHandler(this.ModifyMembersButton_MouseEnter);
            ModifyMembersButton.MouseLeave += new System.EventHandler(this.ModifyMembersButton_MouseLeave);
            // 
            // TeamMembers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ModifyMembersButton);
            this.Controls.Add(this.TeamMemDescriptionLabel);
            this.Controls.Add(this.TeamMembersHeader);
            this.Controls.Add(this.TeamMembersListView);
            this.Name = "TeamMembers";
            this.Size = new System.Drawing.Size(375, 336);
            TeamMembersHeader.ResumeLayout(false);
            TeamMembersHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TeamMembersHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(TeamMembersArrow)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel TeamMembersHeader;
        private System.Windows.Forms.PictureBox TeamMembersArrow;
        private System.Windows.Forms.Label TeamMembersLabel;
        private System.Windows.Forms.Label TeamMemDescriptionLabel;
        private System.Windows.Forms.Button ModifyMembersButton;
        public System.Windows.Forms.ColumnHeader AdapterNameColumnHeader;
        public System.Windows.Forms.ColumnHeader AdapterStatusColumnHeader;
        public System.Windows.Forms.ListView TeamMembersListView;
        private System.Windows.Forms.PictureBox TeamMembersHelpIcon;
    }
}
