using System.Drawing;
using Release_Manager;
using Common;

namespace Intel.Network
{
    partial class ModifyTargetIPs
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label DescriptionLabel;
        private System.Windows.Forms.ColumnHeader CheckBoxColumnHear;
        private System.Windows.Forms.ColumnHeader TargetIPAddressColumnHeader;
        /// <summary>
        /// Column 0 holds only the checkbox, and the address text is in sub-item 1.
        /// </summary>
        public CheckListView TargetIPAddressCheckListView;
        private System.Windows.Forms.Label NewTargetLabel;
        private IntelButton CloseButton;
        /// <summary>
        /// Public so the text can be read and reset after each add.
        /// </summary>
        public IPTextBox IPTextbox;
        /// <summary>
        /// Acts as the add button; the mouse handlers give it a hand cursor.
        /// </summary>
        public System.Windows.Forms.PictureBox AddNewTargetIPAddress;
        private System.Windows.Forms.Panel TopPanel;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.WebBrowser MTIPWebBrower;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sorting by column 1 keeps items ordered by address text, so list positions change as
        /// items are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.DescriptionLabel = new System.Windows.Forms.Label();
            this.NewTargetLabel = new System.Windows.Forms.Label();
            this.AddNewTargetIPAddress = new System.Windows.Forms.PictureBox();
            this.IPTextbox = new IPTextBox();
            this.CloseButton = new Release_Manager.IntelButton();
            this.TargetIPAddressCheckListView = new Common.CheckListView();
            this.CheckBoxColumnHear = new System.Windows.Forms.ColumnHeader();
            this.TargetIPAddressColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.TopPanel = new System.Windows.Forms.Panel();
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.MTIPWebBrower = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.AddNewTargetIPAddress)).BeginInit();
            this.TopPanel.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DescriptionLabel
            // 
            this.DescriptionLabel.AutoSize = true;
            this.DescriptionLabel.Font = new System.Drawing.Font("Intel Clear", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DescriptionLabel.Location = new System.Drawing.Point(3, 9);
            this.DescriptionLabel.MaximumSize = new System.Drawing.Size(305, 0);
            this.DescriptionLabel.Name = "DescriptionLabel";
            this.DescriptionLabel.Size = new System.Drawing.Size(294, 42);
            this.DescriptionLabel.TabIndex = 50;
            this.DescriptionLabel.Text = "Use the checkboxes to enable or disable monitoring on the following IP addresses" +
    ":";
            // 
            // NewTargetLabel
            // 
            this.NewTargetLabel.AutoSize = true;
            this.NewTargetLabel.Font = new System.Drawing.Font("Intel Clear", 9.749999F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NewTargetLabel.Location = new System.Drawing.Point(5, 15);
            this.NewTargetLabel.Name = "NewTargetLabel";
            this.NewTargetLabel.Size = new System.Drawing.Size(79, 20);
            this.NewTargetLabel.TabIndex = 52;
            this.NewTargetLabel.Text = "New Target:";
            // 
            // AddNewTargetIPAddress
            // 
            this.AddNewTargetIPAddress.Image = global::Intel.Network.Properties.Resources._008b_plus_outlined;
            this.AddNewTargetIPAddress.InitialImage = global::Intel.Network.Properties.Resources._008b_plus_outlined;
            this.AddNewTargetIPAddress.Location = new System.Drawing.Point(264, 13);
            this.AddNewTargetIPAddress.Name = "AddNewTargetIPAddress";
            this.AddNewTargetIPAddress.Size = new System.Drawing.Size(24, 24);
            this.AddNewTargetIPAddress.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.AddNewTargetIPAddress.TabIndex = 54;
            this.AddNewTargetIPAddress.TabStop = false;
            this.AddNewTargetIPAddress.Click += new System.EventHandler(this.AddNewTargetIPAddress_Click);
            this.AddNewTargetIPAddress.MouseEnter += new System.EventHandler(this.AddNewTargetIPAddress_MouseEnter);
            this.AddNewTargetIPAddress.MouseLeave += new System.EventHandler(this.AddNewTargetIPAddress_MouseLeave);
            // 
            // IPTextbox
            // 
            this.IPTextbox.Font = new System.Drawing.Font("Intel Clear", 9.749999F);
            this.IPTextbox.Location = new System.Drawing.Point(90, 13);
            this.IPTextbox.Name = "IPTextbox";
            this.IPTextbox.Size = new System.Drawing.Size(168, 24);
            this.IPTextbox.TabIndex = 56;
            this.IPTextbox.Text = "1.0.0.0";
            // 
            // CloseButton
            // 
            this.CloseButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CloseButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(113)))), ((int)(((byte)(197)))));
            this.CloseButton.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.CloseButton.FlatAppearance.BorderSize = 0;
            this.CloseButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.CloseButton.Font = new System.Drawing.Font("Intel Clear", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CloseButton.ForeColor = System.Drawing.Color.White;
            this.CloseButton.Location = new System.Drawing.Point(187, 389);
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.Size = new System.Drawing.Size(101, 30);
            this.CloseButton.TabIndex = 55;
            this.CloseButton.Text = "Close";
            this.CloseButton.UseVisualStyleBackColor = false;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // TargetIPAddressCheckListView
            // 
            this.TargetIPAddressCheckListView.AllowManualSorting = true;
            this.TargetIPAddressCheckListView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TargetIPAddressCheckListView.CheckBoxes = true;
            this.TargetIPAddressCheckListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CheckBoxColumnHear,
            this.TargetIPAddressColumnHeader});
            this.TargetIPAddressCheckListView.Font = new System.Drawing.Font("Intel Clear", 9.749999F);
            this.TargetIPAddressCheckListView.FullRowSelect = true;
            this.TargetIPAddressCheckListView.HeaderCheckbox = System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;
            this.TargetIPAddressCheckListView.Location = new System.Drawing.Point(7, 51);
            this.TargetIPAddressCheckListView.Name = "TargetIPAddressCheckListView";
            this.TargetIPAddressCheckListView.OwnerDraw = true;
            this.TargetIPAddressCheckListView.RemoveCaption = "";
            this.TargetIPAddressCheckListView.RemoveMessage = "";
            this.TargetIPAddressCheckListView.Size = new System.Drawing.Size(279, 191);
            this.TargetIPAddressCheckListView.SortColumn = 1;
            this.TargetIPAddressCheckListView.Sorting = System.Windows.Forms.SortOrder.Ascending;
            this.TargetIPAddressCheckListView.TabIndex = 51;
            this.TargetIPAddressCheckListView.UseCompatibleStateImageBehavior = false;
            this.TargetIPAddressCheckListView.UseRemoveColumn = true;
            this.TargetIPAddressCheckListView.View = System.Windows.Forms.View.Details;
            // 
            // CheckBoxColumnHear
            // 
            this.CheckBoxColumnHear.Text = "";
            this.CheckBoxColumnHear.Width = 22;
            // 
            // TargetIPAddressColumnHeader
            // 
            this.TargetIPAddressColumnHeader.Text = "Target IP Address";
            this.TargetIPAddressColumnHeader.Width = 141;
            // 
            // TopPanel
            // 
            this.TopPanel.AutoSize = true;
            this.TopPanel.Controls.Add(this.DescriptionLabel);
            this.TopPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopPanel.Location = new System.Drawing.Point(0, 0);
            this.TopPanel.Name = "TopPanel";
            this.TopPanel.Size = new System.Drawing.Size(297, 51);
            this.TopPanel.TabIndex = 56;
            // 
            // BottomPanel
            // 
            this.BottomPanel.Controls.Add(this.MTIPWebBrower);
            this.BottomPanel.Controls.Add(this.NewTargetLabel);
            this.BottomPanel.Controls.Add(this.CloseButton);
            this.BottomPanel.Controls.Add(this.IPTextbox);
            this.BottomPanel.Controls.Add(this.AddNewTargetIPAddress);
            this.BottomPanel.Controls.Add(this.TargetIPAddressCheckListView);
            this.BottomPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BottomPanel.Location = new System.Drawing.Point(0, 51);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(297, 431);
            this.BottomPanel.TabIndex = 57;
            // 
            // MTIPWebBrower
            // 
            this.MTIPWebBrower.Location = new System.Drawing.Point(7, 250);
            this.MTIPWebBrower.MinimumSize = new System.Drawing.Size(20, 20);
            this.MTIPWebBrower.Name = "MTIPWebBrower";
            this.MTIPWebBrower.Size = new System.Drawing.Size(279, 131);
            this.MTIPWebBrower.TabIndex = 57;
            // 
            // ModifyTargetIPs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(297, 482);
            this.Controls.Add(this.BottomPanel);
            this.Controls.Add(this.TopPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(313, 521);
            this.Name = "ModifyTargetIPs";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Modify Target IP Addresses";
            ((System.ComponentModel.ISupportInitialize)(this.AddNewTargetIPAddress)).EndInit();
            this.TopPanel.ResumeLayout(false);
            this.TopPanel.PerformLayout();
            this.BottomPanel.ResumeLayout(false);
            this.BottomPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
