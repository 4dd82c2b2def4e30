namespace Intel.Network
{
    partial class Diags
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
            this.DiagHeader = new System.Windows.Forms.Panel();
            this.DiagHelpIcon = new System.Windows.Forms.PictureBox();
            this.DiagArrow = new System.Windows.Forms.PictureBox();
            this.DiagLabel = new System.Windows.Forms.Label();
            this.DiagBody = new System.Windows.Forms.Panel();
            this.DescriptionsPanel = new System.Windows.Forms.Panel();
            this.CableDesc = new System.Windows.Forms.Label();
            this.ConnectionDesc = new System.Windows.Forms.Label();
            this.HardwareDesc = new System.Windows.Forms.Label();
            this.ButtonsPanel = new System.Windows.Forms.Panel();
            this.CableTestsButton = new System.Windows.Forms.Button();
            this.ConnectionTestsButton = new System.Windows.Forms.Button();
            this.AvailableTestsLabel = new System.Windows.Forms.Label();
            this.HWTestButton = new System.Windows.Forms.Button();
            this.TestResultsPanel = new System.Windows.Forms.Panel();
            this.TestResultsLabel = new System.Windows.Forms.Label();
            this.DiagResultTextBox = new System.Windows.Forms.RichTextBox();
            this.DiagHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagHelpIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiagArrow)).BeginInit();
            this.DiagBody.SuspendLayout();
            this.DescriptionsPanel.SuspendLayout();
            this.ButtonsPanel.SuspendLayout();
            this.TestResultsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DiagHeader
            // 
            this.DiagHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagHeader.BackColor = System.Drawing.Color.LightGray;
            this.DiagHeader.Controls.Add(this.DiagHelpIcon);
            this.DiagHeader.Controls.Add(this.DiagArrow);
            this.DiagHeader.Controls.Add(this.DiagLabel);
            this.DiagHeader.Location = new System.Drawing.Point(0, 0);
            this.DiagHeader.Margin = new System.Windows.Forms.Padding(0);
            this.DiagHeader.Name = "DiagHeader";
            this.DiagHeader.Size = new System.Drawing.Size(375, 34);
            this.DiagHeader.TabIndex = 2;
            // 
            // DiagHelpIcon
            // 
            this.DiagHelpIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagHelpIcon.Image = global::Intel.Network.Properties.Resources.help_grey;
            this.DiagHelpIcon.Location = new System.Drawing.Point(320, 5);
            this.DiagHelpIcon.Name = "DiagHelpIcon";
            this.DiagHelpIcon.Size = new System.Drawing.Size(23, 21);
            this.DiagHelpIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DiagHelpIcon.TabIndex = 3;
            this.DiagHelpIcon.TabStop = false;
            this.DiagHelpIcon.Click += new System.EventHandler(this.DiagHelpIcon_Click);
            this.DiagHelpIcon.MouseEnter += new System.EventHandler(this.DiagHelpIcon_MouseEnter);
            this.DiagHelpIcon.MouseLeave += new System.EventHandler(this.DiagHelpIcon_MouseLeave);
            // 
            // DiagArrow
            // 
            this.DiagArrow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagArrow.Image = global::Intel.Network.Properties.Resources._076_up;
            this.DiagArrow.Location = new System.Drawing.Point(349, 9);
            this.DiagArrow.Name = "DiagArrow";
            this.DiagArrow.Size = new System.Drawing.Size(20, 12);
            this.DiagArrow.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DiagArrow.TabIndex = 1;
            this.DiagArrow.TabStop = false;
            this.DiagArrow.Click += new System.EventHandler(this.DiagArrow_Click);
            this.DiagArrow.MouseEnter += new System.EventHandler(this.DiagArrow_MouseEnter);
            this.DiagArrow.MouseLeave += new System.EventHandler(this.DiagArrow_MouseLeave);
            // 
            // DiagLabel
            // 
            this.DiagLabel.AutoSize = true;
            this.DiagLabel.Font = new System.Drawing.Font("Intel Clear", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DiagLabel.Location = new System.Drawing.Point(4, 4);
            this.DiagLabel.Name = "DiagLabel";
            this.DiagLabel.Size = new System.Drawing.Size(92, 23);
            this.DiagLabel.TabIndex = 0;
            this.DiagLabel.Text = "Diagnostics";
            // 
            // DiagBody
            // 
            this.DiagBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DiagBody.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DiagBody.Controls.Add(this.DescriptionsPanel);
            this.DiagBody.Controls.Add(this.ButtonsPanel);
            this.DiagBody.Controls.Add(this.TestResultsPanel);
            this.DiagBody.Location = new System.Drawing.Point(0, 34);
            this.DiagBody.Margin = new System.Windows.Forms.Padding(0);
            this.DiagBody.Name = "DiagBody";
            this.DiagBody.Size = new System.Drawing.Size(375, 355);
            this.DiagBody.TabIndex = 3;
            // 
            // DescriptionsPanel
            // 
            this.DescriptionsPanel.AutoSize = true;
            this.DescriptionsPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DescriptionsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DescriptionsPanel.Controls.Add(this.CableDesc);
            this.DescriptionsPanel.Controls.Add(this.ConnectionDesc);
            this.DescriptionsPanel.Controls.Add(this.HardwareDesc);
            this.DescriptionsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DescriptionsPanel.Location = new System.Drawing.Point(136, 0);
            this.DescriptionsPanel.Name = "DescriptionsPanel";
            this.DescriptionsPanel.Size = new System.Drawing.Size(239, 172);
            this.DescriptionsPanel.TabIndex = 10;
            // 
            // CableDesc
            // 
            this.CableDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.CableDesc.AutoSize = true;
            this.CableDesc.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CableDesc.Location = new System.Drawing.Point(6, 37);
            this.CableDesc.MaximumSize = new System.Drawing.Size(225, 0);
            this.CableDesc.Name = "CableDesc";
            this.CableDesc.Size = new System.Drawing.Size(205, 20);
            this.CableDesc.TabIndex = 6;
            this.CableDesc.Text = "Detects network cable problems.";
            // 
            // ConnectionDesc
            // 
            this.ConnectionDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ConnectionDesc.AutoSize = true;
            this.ConnectionDesc.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectionDesc.Location = new System.Drawing.Point(6, 76);
            this.ConnectionDesc.MaximumSize = new System.Drawing.Size(225, 0);
            this.ConnectionDesc.Name = "ConnectionDesc";
            this.ConnectionDesc.Size = new System.Drawing.Size(188, 20);
            this.ConnectionDesc.TabIndex = 5;
            this.ConnectionDesc.Text = "Determines basic connectivity.";
            // 
            // HardwareDesc
            // 
            this.HardwareDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.HardwareDesc.AutoSize = true;
            this.HardwareDesc.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HardwareDesc.Location = new System.Drawing.Point(6, 114);
            this.HardwareDesc.MaximumSize = new System.Drawing.Size(225, 0);
            this.HardwareDesc.Name = "HardwareDesc";
            this.HardwareDesc.Size = new System.Drawing.Size(167, 20);
            this.HardwareDesc.TabIndex = 4;
            this.HardwareDesc.Text = "Retrieves hardware status.";
            // 
            // ButtonsPanel
            // 
            this.ButtonsPanel.AutoSize = true;
            this.ButtonsPanel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ButtonsPanel.Controls.Add(this.CableTestsButton);
            this.ButtonsPanel.Controls.Add(this.ConnectionTestsButton);
            this.ButtonsPanel.Controls.Add(this.AvailableTestsLabel);
            this.ButtonsPanel.Controls.Add(this.HWTestButton);
            this.ButtonsPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.ButtonsPanel.Location = new System.Drawing.Point(0, 0);
            this.ButtonsPanel.Name = "ButtonsPanel";
            this.ButtonsPanel.Size = new System.Drawing.Size(136, 172);
            this.ButtonsPanel.TabIndex = 12;
            // 
            // CableTestsButton
            // 
            this.CableTestsButton.AutoSize = true;
            this.CableTestsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.CableTestsButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CableTestsButton.Location = new System.Drawing.Point(7, 31);
            this.CableTestsButton.Name = "CableTestsButton";
            this.CableTestsButton.Size = new System.Drawing.Size(126, 32);
            this.CableTestsButton.TabIndex = 0;
            this.CableTestsButton.Text = "Cable Tests";
            this.CableTestsButton.UseVisualStyleBackColor = true;
            this.CableTestsButton.Click += new System.EventHandler(this.CableTestsButton_Click);
            // 
            // ConnectionTestsButton
            // 
            this.ConnectionTestsButton.AutoSize = true;
            this.ConnectionTestsButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ConnectionTestsButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ConnectionTestsButton.Location = new System.Drawing.Point(7, 70);
            this.ConnectionTestsButton.Name = "ConnectionTestsButton";
            this.ConnectionTestsButton.Size = new System.Drawing.Size(126, 32);
            this.ConnectionTestsButton.TabIndex = 2;
            this.ConnectionTestsButton.Text = "Connection Tests";
            this.ConnectionTestsButton.UseVisualStyleBackColor = true;
            this.ConnectionTestsButton.Click += new System.EventHandler(this.ConnectionTestsButton_Click);
            // 
            // AvailableTestsLabel
            // 
            this.AvailableTestsLabel.AutoSize = true;
            this.AvailableTestsLabel.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AvailableTestsLabel.Location = new System.Drawing.Point(4, 6);
            this.AvailableTestsLabel.Name = "AvailableTestsLabel";
            this.AvailableTestsLabel.Size = new System.Drawing.Size(114, 21);
            this.AvailableTestsLabel.TabIndex = 1;
            this.AvailableTestsLabel.Text = "Available Tests:";
            // 
            // HWTestButton
            // 
            this.HWTestButton.AutoSize = true;
            this.HWTestButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.HWTestButton.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HWTestButton.Location = new System.Drawing.Point(7, 108);
            this.HWTestButton.Name = "HWTestButton";
            this.HWTestButton.Size = new System.Drawing.Size(126, 32);
            this.HWTestButton.TabIndex = 3;
            this.HWTestButton.Text = "Hardware Tests";
            this.HWTestButton.UseVisualStyleBackColor = true;
            this.HWTestButton.Click += new System.EventHandler(this.HWTestButton_Click);
            // 
            // TestResultsPanel
            // 
            this.TestResultsPanel.Controls.Add(this.TestResultsLabel);
            this.TestResultsPanel.Controls.Add(this.DiagResultTextBox);
            this.TestResultsPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.TestResultsPanel.Location = new System.Drawing.Point(0, 172);
            this.TestResultsPanel.Name = "TestResultsPanel";
            this.TestResultsPanel.Size = new System.Drawing.Size(375, 183);
            this.TestResultsPanel.TabIndex = 11;
            // 
            // TestResultsLabel
            // 
            this.TestResultsLabel.AutoSize = true;
            this.TestResultsLabel.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TestResultsLabel.Location = new System.Drawing.Point(4, 0);
            this.TestResultsLabel.Name = "TestResultsLabel";
            this.TestResultsLabel.Size = new System.Drawing.Size(94, 21);
            this.TestResultsLabel.TabIndex = 8;
            this.TestResultsLabel.Text = "Test Results:";
            // 
            // DiagResultTextBox
            // 
            this.DiagResultTextBox.Font = new System.Drawing.Font("Intel Clear", 12F);
            this.DiagResultTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DiagResultTextBox.Location = new System.Drawing.Point(8, 22);
            this.DiagResultTextBox.Name = "DiagResultTextBox";
            this.DiagResultTextBox.ReadOnly = true;
            this.DiagResultTextBox.Size = new System.Drawing.Size(359, 145);
            this.DiagResultTextBox.TabIndex = 9;
            this.DiagResultTextBox.Text = "";
            // 
            // Diags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.DiagBody);
            this.Controls.Add(this.DiagHeader);
            this.Font = new System.Drawing.Font("Intel Clear", 8.249999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "Diags";
            this.Size = new System.Drawing.Size(375, 389);
            this.DiagHeader.ResumeLayout(false);
            this.DiagHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DiagHelpIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DiagArrow)).EndInit();
            this.DiagBody.ResumeLayout(false);
            this.DiagBody.PerformLayout();
            this.DescriptionsPanel.ResumeLayout(false);
            this.DescriptionsPanel.PerformLayout();
            this.ButtonsPanel.ResumeLayout(false);
            this.ButtonsPanel.PerformLayout();
            this.TestResultsPanel.ResumeLayout(false);
            this.TestResultsPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel DiagHeader;
        private System.Windows.Forms.PictureBox DiagArrow;
        private System.Windows.Forms.Label DiagLabel;
        private System.Windows.Forms.Label CableDesc;
        private System.Windows.Forms.Label ConnectionDesc;
        private System.Windows.Forms.Label HardwareDesc;
        private System.Windows.Forms.Label AvailableTestsLabel;
        private System.Windows.Forms.Label TestResultsLabel;
        public System.Windows.Forms.Button CableTestsButton;
        public System.Windows.Forms.Panel DiagBody;
        public System.Windows.Forms.Button HWTestButton;
        public System.Windows.Forms.Button ConnectionTestsButton;
        public System.Windows.Forms.RichTextBox DiagResultTextBox;
        private System.Windows.Forms.PictureBox DiagHelpIcon;
        private System.Windows.Forms.Panel DescriptionsPanel;
        private System.Windows.Forms.Panel ButtonsPanel;
        private System.Windows.Forms.Panel TestResultsPanel;
    }
}
