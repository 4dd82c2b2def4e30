namespace Intel.Network
{
    partial class TWStep2Panel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.Step2Panel = new System.Windows.Forms.Panel();
            this.DescriptionNoteLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.TypeLabel = new System.Windows.Forms.Label();
            this.TeamTypeCombobox = new System.Windows.Forms.ComboBox();
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.TeamNameTextbox = new Intel.Network.WatermarkTextBox();
            this.Step2Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // Step2Panel
            // 
            this.Step2Panel.BackColor = System.Drawing.Color.White;
            this.Step2Panel.Controls.Add(this.TeamNameTextbox);
            this.Step2Panel.Controls.Add(this.DescriptionNoteLabel);
            this.Step2Panel.Controls.Add(this.NameLabel);
            this.Step2Panel.Controls.Add(this.TypeLabel);
            this.Step2Panel.Controls.Add(this.TeamTypeCombobox);
            this.Step2Panel.Controls.Add(this.DescriptionLabel);
            this.Step2Panel.Dock = System.Windows.Forms.DockStyle.Left;
            this.Step2Panel.Font = new System.Drawing.Font("Intel Clear", 8.249999F);
            this.Step2Panel.Location = new System.Drawing.Point(0, 0);
            this.Step2Panel.Name = "Step2Panel";
            this.Step2Panel.Size = new System.Drawing.Size(600, 341);
            this.Step2Panel.TabIndex = 41;
            // 
            // DescriptionNoteLabel
            // 
            this.DescriptionNoteLabel.AutoSize = true;
            this.DescriptionNoteLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionNoteLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DescriptionNoteLabel.Location = new System.Drawing.Point(13, 315);
            this.DescriptionNoteLabel.Name = "DescriptionNoteLabel";
            this.DescriptionNoteLabel.Size = new System.Drawing.Size(220, 23);
            this.DescriptionNoteLabel.TabIndex = 35;
            this.DescriptionNoteLabel.Text = "Note: All fields are required";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NameLabel.Location = new System.Drawing.Point(22, 60);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(53, 21);
            this.NameLabel.TabIndex = 34;
            this.NameLabel.Text = "Name:";
            // 
            // TypeLabel
            // 
            this.TypeLabel.AutoSize = true;
            this.TypeLabel.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeLabel.Location = new System.Drawing.Point(22, 100);
            this.TypeLabel.Name = "TypeLabel";
            this.TypeLabel.Size = new System.Drawing.Size(46, 21);
            this.TypeLabel.TabIndex = 33;
            this.TypeLabel.Text = "Type:";
            // 
            // TeamTypeCombobox
            // 
            this.TeamTypeCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TeamTypeCombobox.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TeamTypeCombobox.FormattingEnabled = true;
            this.TeamTypeCombobox.Location = new System.Drawing.Point(112, 97);
            this.TeamTypeCombobox.Name = "TeamTypeCombobox";
            this.TeamTypeCombobox.Size = new System.Drawing.Size(243, 29);
            this.TeamTypeCombobox.TabIndex = 32;
            this.TeamTypeCombobox.DropDown += new System.EventHandler(this.TeamTypeCombobox_DropDown);
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.DescriptionLabel.Location = new System.Drawing.Point(12, 20);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(314, 23);
            this.DescriptionLabel.TabIndex = 31;
            this.DescriptionLabel.Text = "Please name the team and select a type:";
            // 
            // TeamNameTextbox
            // 
            this.TeamNameTextbox.Font = new System.Drawing.Font("Intel Clear", 11.25F);
            this.TeamNameTextbox.Location = new System.Drawing.Point(112, 59);
            this.TeamNameTextbox.Name = "TeamNameTextbox";
            this.TeamNameTextbox.Size = new System.Drawing.Size(243, 27);
            this.TeamNameTextbox.TabIndex = 36;
            this.TeamNameTextbox.WatermarkText = "Example: Team 1";
            this.TeamNameTextbox.TextChanged += new System.EventHandler(this.TeamNameTextbox_TextChanged);
            // 
            // TWStep2Panel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Step2Panel);
            this.Name = "TWStep2Panel";
            this.Size = new System.Drawing.Size(600, 341);
            this.Step2Panel.ResumeLayout(false);
            this.Step2Panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel Step2Panel;
        private System.Windows.Forms.Label DescriptionNoteLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label TypeLabel;
        private System.Windows.Forms.Label DescriptionLabel;
        public System.Windows.Forms.ComboBox TeamTypeCombobox;
        public WatermarkTextBox TeamNameTextbox;
    }
}
