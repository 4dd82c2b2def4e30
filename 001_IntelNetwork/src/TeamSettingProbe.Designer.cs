namespace Intel.Network
{
    partial class TeamSettingProbe
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.ProbesPanel = new System.Windows.Forms.Panel();
            this.ProbesOptionsGroupBox = new System.Windows.Forms.GroupBox();
            this.ProbesNumberToSendLabel = new System.Windows.Forms.Label();
            this.ProbesNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.ProbesDefaultValue2 = new System.Windows.Forms.Label();
            this.ProbesUseDefaultButton = new System.Windows.Forms.Button();
            this.ProbesDefaultValue1 = new System.Windows.Forms.Label();
            this.ProbesDefaultValueLabel = new System.Windows.Forms.Label();
            this.ProbesCombobox = new System.Windows.Forms.ComboBox();
            this.ProbesSettingsCurrentValueLabel = new System.Windows.Forms.Label();
            this.ProbesPanel.SuspendLayout();
            this.ProbesOptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProbesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // ProbesPanel
            // 
            this.ProbesPanel.Controls.Add(this.ProbesOptionsGroupBox);
            this.ProbesPanel.Controls.Add(this.ProbesDefaultValue2);
            this.ProbesPanel.Controls.Add(this.ProbesUseDefaultButton);
            this.ProbesPanel.Controls.Add(this.ProbesDefaultValue1);
            this.ProbesPanel.Controls.Add(this.ProbesDefaultValueLabel);
            this.ProbesPanel.Controls.Add(this.ProbesCombobox);
            this.ProbesPanel.Controls.Add(this.ProbesSettingsCurrentValueLabel);
            this.ProbesPanel.Font = new System.Drawing.Font("Intel Clear", 8.25f);
            this.ProbesPanel.Location = new System.Drawing.Point(0, 0);
            this.ProbesPanel.Name = "ProbesPanel";
            this.ProbesPanel.Size = new System.Drawing.Size(155, 297);
            this.ProbesPanel.TabIndex = 8;
            // 
            // ProbesOptionsGroupBox
            // 
            this.ProbesOptionsGroupBox.Controls.Add(this.ProbesNumberToSendLabel);
            this.ProbesOptionsGroupBox.Controls.Add(this.ProbesNumericUpDown);
            this.ProbesOptionsGroupBox.Font = new System.Drawing.Font("Intel Clear", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProbesOptionsGroupBox.Location = new System.Drawing.Point(7, 70);
            this.ProbesOptionsGroupBox.Name = "ProbesOptionsGroupBox";
            this.ProbesOptionsGroupBox.Size = new System.Drawing.Size(145, 102);
            this.ProbesOptionsGroupBox.TabIndex = 35;
            this.ProbesOptionsGroupBox.TabStop = false;
            this.ProbesOptionsGroupBox.Text = "Probe Options";
            // 
            // ProbesNumberToSendLabel
            // 
            this.ProbesNumberToSendLabel.AutoSize = true;
            this.ProbesNumberToSendLabel.Font = new System.Drawing.Font("Intel Clear", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ProbesNumberToSendLabel.Location = new System.Drawing.Point(6, 20);
            this.ProbesNumberToSendLabel.Name = "ProbesNumberToSendLabel";
            this.ProbesNumberToSendLabel.Size = new System.Drawing.Size(98, 19);
            this.ProbesNumberToSendLabel.TabIndex = 35;
            this.ProbesNumberToSendLabel.Text = "Number to send:";
            // 
            // ProbesNumericUpDown
            // 
            this.ProbesNumericUpDown.Location = new System.Drawing.Point(10, 43);
            this.ProbesNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ProbesNumericUpDown.Name = "ProbesNumericUpDown";
            this.ProbesNumericUpDown.Size = new System.Drawing.Size(130, 24);
            this.ProbesNumericUpDown.TabIndex = 1;
            this.ProbesNumericUpDown.ValueChanged += new System.EventHandler(this.ProbesNumericUpDown_ValueChanged);
            this.ProbesNumericUpDown.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ProbesNumericUpDown_KeyUp);
            // 
            // ProbesDefaultValue2
            // 
            this.ProbesDefaultValue2.AutoSize = true;
            this.ProbesDefaultValue2.Font = new System.Drawing.Font("Intel Clear", 8.25f);
            this.ProbesDefaultValue2.Location = new System.Drawing.Point(13, 228);
            this.ProbesDefaultValue2.Name = "ProbesDefaultValue2";
            this.ProbesDefaultValue2.Size = new System.Drawing.Size(0, 19);
            this.ProbesDefaultValue2.TabIndex = 5;
            // 
            // ProbesUseDefaultButton
            // 
            this.ProbesUseDefaultButton.Font = new System.Drawing.Font("Intel Clear", 9.75f);
            this.ProbesUseDefaultButton.Location = new System.Drawing.Point(7, 263);
            this.ProbesUseDefaultButton.Name = "ProbesUseDefaultButton";
            this.ProbesUseDefaultButton.Size = new System.Drawing.Size(145, 31);
            this.ProbesUseDefaultButton.TabIndex = 4;
            this.ProbesUseDefaultButton.Text = "Use Default";
            this.ProbesUseDefaultButton.UseVisualStyleBackColor = true;
            this.ProbesUseDefaultButton.Click += new System.EventHandler(this.ProbesUseDefaultButton_Click);
            this.ProbesUseDefaultButton.MouseEnter += new System.EventHandler(this.ProbesUseDefaultButton_MouseEnter);
            this.ProbesUseDefaultButton.MouseLeave += new System.EventHandler(this.ProbesUseDefaultButton_MouseLeave);
            // 
            // ProbesDefaultValue1
            // 
            this.ProbesDefaultValue1.AutoSize = true;
            this.ProbesDefaultValue1.Font = new System.Drawing.Font("Intel Clear", 8.25f);
            this.ProbesDefaultValue1.Location = new System.Drawing.Point(13, 209);
            this.ProbesDefaultValue1.Name = "ProbesDefaultValue1";
            this.ProbesDefaultValue1.Size = new System.Drawing.Size(0, 19);
            this.ProbesDefaultValue1.TabIndex = 3;
            // 
            // ProbesDefaultValueLabel
            // 
            this.ProbesDefaultValueLabel.AutoSize = true;
            this.ProbesDefaultValueLabel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ProbesDefaultValueLabel.Font = new System.Drawing.Font("Intel Clear", 9.75f);
            this.ProbesDefaultValueLabel.Location = new System.Drawing.Point(3, 189);
            this.ProbesDefaultValueLabel.Name = "ProbesDefaultValueLabel";
            this.ProbesDefaultValueLabel.Size = new System.Drawing.Size(92, 20);
            this.ProbesDefaultValueLabel.TabIndex = 2;
            this.ProbesDefaultValueLabel.Text = "Default Value:";
            // 
            // ProbesCombobox
            // 
            this.ProbesCombobox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ProbesCombobox.Font = new System.Drawing.Font("Intel Clear", 9f);
            this.ProbesCombobox.FormattingEnabled = true;
            this.ProbesCombobox.Location = new System.Drawing.Point(7, 30);
            this.ProbesCombobox.Name = "ProbesCombobox";
            this.ProbesCombobox.Size = new System.Drawing.Size(145, 27);
            this.ProbesCombobox.Sorted = true;
            this.ProbesCombobox.TabIndex = 1;
            this.ProbesCombobox.SelectedIndexChanged += new System.EventHandler(this.ProbesCombobox_SelectedIndexChanged);
            // 
            // ProbesSettingsCurrentValueLabel
            // 
            this.ProbesSettingsCurrentValueLabel.AutoSize = true;
            this.ProbesSettingsCurrentValueLabel.Font = new System.Drawing.Font("Intel Clear", 9.75f);
            this.ProbesSettingsCurrentValueLabel.Location = new System.Drawing.Point(3, 6);
            this.ProbesSettingsCurrentValueLabel.Name = "ProbesSettingsCurrentValueLabel";
            this.ProbesSettingsCurrentValueLabel.Size = new System.Drawing.Size(94, 20);
            this.ProbesSettingsCurrentValueLabel.TabIndex = 0;
            this.ProbesSettingsCurrentValueLabel.Text = "Current Value:";
            // 
            // TeamSettingProbe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ProbesPanel);
            this.Name = "TeamSettingProbe";
            this.Size = new System.Drawing.Size(155, 297);
            this.ProbesPanel.ResumeLayout(false);
            this.ProbesPanel.PerformLayout();
            this.ProbesOptionsGroupBox.ResumeLayout(false);
            this.ProbesOptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ProbesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel ProbesPanel;
        private System.Windows.Forms.Label ProbesNumberToSendLabel;
        private System.Windows.Forms.Label ProbesDefaultValueLabel;
        private System.Windows.Forms.Label ProbesSettingsCurrentValueLabel;
        public System.Windows.Forms.NumericUpDown ProbesNumericUpDown;
        public System.Windows.Forms.Button ProbesUseDefaultButton;
        public System.Windows.Forms.Label ProbesDefaultValue1;
        public System.Windows.Forms.ComboBox ProbesCombobox;
        public System.Windows.Forms.Label ProbesDefaultValue2;
        public System.Windows.Forms.GroupBox ProbesOptionsGroupBox;
    }
}
