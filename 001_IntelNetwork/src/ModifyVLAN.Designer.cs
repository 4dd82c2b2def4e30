using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
 namespace Intel . Network { public partial class ModifyVLAN : Form { IContainer components = null ; Label ModifyVLANDescriptionLabel ; Label VLANAdapterName ; Label VLANInformationLabel ; Label VLANIDLabel ; Label VLANNameLabel ; CheckBox VLANModifyUntaggedCheckBox ; TextBox ModifyIDTextbox ; TextBox ModifyNameTextbox ; Button ModifyVLANCancelButton ; Button ApplyChangesButton ;
/// <summary>
/// Clean up any resources being used.
/// </summary>
/// <param name="disposing">
/// true if managed resources should be disposed; otherwise, false.
/// </param>
protected override void Dispose ( bool disposing ) { if ( disposing && ( components != null ) ) { components . Dispose ( ) ; } base . Dispose ( disposing ) ; }
/// <summary>
/// Required method for Designer support - do not modify
/// the contents of this method with the code editor.
/// </summary>
private void InitializeComponent ( ) { this . ModifyVLANDescriptionLabel = new Label ( ) ; this . VLANAdapterName = new Label ( ) ; this . VLANInformationLabel = new Label ( ) ; this . VLANIDLabel = new Label ( ) ; this . VLANNameLabel = new Label ( ) ; this . VLANModifyUntaggedCheckBox = new CheckBox ( ) ; this . ModifyIDTextbox = new TextBox ( ) ; this . ModifyNameTextbox = new TextBox ( ) ; this . ModifyVLANCancelButton = new Button ( ) ; this . ApplyChangesButton = new Button ( ) ; this . SuspendLayout ( ) ; // ModifyVLANDescriptionLabel
this . ModifyVLANDescriptionLabel . AutoSize = true ; this . ModifyVLANDescriptionLabel . Font = new Font ( "Intel Clear" , 10.25F , FontStyle . Bold ) ; this . ModifyVLANDescriptionLabel . ForeColor = System . Drawing . SystemColors . ControlDarkDark ; this . ModifyVLANDescriptionLabel . Location = new Point ( 12 , 9 ) ; this . ModifyVLANDescriptionLabel . Name = "ModifyVLANDescriptionLabel" ; this . ModifyVLANDescriptionLabel . Size = new Size ( 206 , 22 ) ; this . ModifyVLANDescriptionLabel . TabIndex = 1 ; this . ModifyVLANDescriptionLabel . Text = "Modifying the following VLAN:" ; // VLANAdapterName
this . VLANAdapterName . AutoSize = true ; this . VLANAdapterName . Font = new Font ( "Intel Clear" , 9.5F ) ; this . VLANAdapterName . Location = new Point ( 22 , 35 ) ; this . VLANAdapterName . Name = "VLANAdapterName" ; this . VLANAdapterName . Size = new Size ( 0 , 20 ) ; this . VLANAdapterName . TabIndex = 2 ; // VLANInformationLabel
this . VLANInformationLabel . AutoSize = true ; this . VLANInformationLabel . Font = new Font ( "Intel Clear" , 10.25F , FontStyle . Bold ) ; this . VLANInformationLabel . ForeColor = System . Drawing . SystemColors . ControlDarkDark ; this . VLANInformationLabel . Location = new Point ( 12 , 71 ) ; this . VLANInformationLabel . Name = "VLANInformationLabel" ; this . VLANInformationLabel . Size = new Size ( 128 , 22 ) ; this . VLANInformationLabel . TabIndex = 3 ; this . VLANInformationLabel . Text = "VLAN Information:" ; // VLANIDLabel
this . VLANIDLabel . AutoSize = true ; this . VLANIDLabel . Font = new Font ( "Intel Clear" , 9.5F ) ; this . VLANIDLabel . Location = new Point ( 25 , 99 ) ; this . VLANIDLabel . Name = "VLANIDLabel" ; this . VLANIDLabel . Size = new Size ( 25 , 20 ) ; this . VLANIDLabel . TabIndex = 4 ; this . VLANIDLabel . Text = "ID:" ; // VLANNameLabel
this . VLANNameLabel . AutoSize = true ; this . VLANNameLabel . Font = new Font ( "Intel Clear" , 9.5F ) ; this . VLANNameLabel . Location = new Point ( 25 , 132 ) ; this . VLANNameLabel . Name = "VLANNameLabel" ; this . VLANNameLabel . Size = new Size ( 46 , 20 ) ; this . VLANNameLabel . TabIndex = 5 ; this . VLANNameLabel . Text = "Name:" ; // VLANModifyUntaggedCheckBox
this . VLANModifyUntaggedCheckBox . AutoSize = true ; this . VLANModifyUntaggedCheckBox . Font = new Font ( "Intel Clear" , 9F ) ; this . VLANModifyUntaggedCheckBox . Location = new Point ( 252 , 98 ) ; this . VLANModifyUntaggedCheckBox . Name = "VLANModifyUntaggedCheckBox" ; this . VLANModifyUntaggedCheckBox . Size = new Size ( 80 , 23 ) ; this . VLANModifyUntaggedCheckBox . TabIndex = 14 ; this . VLANModifyUntaggedCheckBox . Text = "Untagged" ; this . VLANModifyUntaggedCheckBox . UseVisualStyleBackColor = true ; this . VLANModifyUntaggedCheckBox . CheckedChanged += new EventHandler ( this . VLANModifyUntaggedCheckBox_CheckedChanged ) ; // ModifyIDTextbox
this . ModifyIDTextbox . Anchor = AnchorStyles . Left ; this . ModifyIDTextbox . Font = new Font ( "Intel Clear" , 8.999999F , FontStyle . Regular , GraphicsUnit . Point , ( ( byte ) ( 0 ) ) ) ; this . ModifyIDTextbox . Location = new Point ( 112 , 98 ) ; this . ModifyIDTextbox . MaxLength = 32 ; this . ModifyIDTextbox . Name = "ModifyIDTextbox" ; this . ModifyIDTextbox . Size = new Size ( 131 , 23 ) ; this . ModifyIDTextbox . TabIndex = 12 ; this . ModifyIDTextbox . TextChanged += new EventHandler ( this . ModifyIDTextbox_TextChanged ) ; this . ModifyIDTextbox . KeyPress += new KeyPressEventHandler ( this . ModifyIDTextbox_KeyPress ) ; // ModifyNameTextbox
this . ModifyNameTextbox . Anchor = AnchorStyles . Left ; this . ModifyNameTextbox . Font = new Font ( "Intel Clear" , 8.999999F , FontStyle . Regular , GraphicsUnit . Point , ( ( byte ) ( 0 ) ) ) ; this . ModifyNameTextbox . Location = new Point ( 112 , 131 ) ; this . ModifyNameTextbox . MaxLength = 32 ; this . ModifyNameTextbox . Name = "ModifyNameTextbox" ; this . ModifyNameTextbox . Size = new Size ( 131 , 23 ) ; this . ModifyNameTextbox . TabIndex = 13 ; this . ModifyNameTextbox . TextChanged += new EventHandler ( this . ModifyNameTextbox_TextChanged ) ; // ModifyVLANCancelButton
this . ModifyVLANCancelButton . Anchor = AnchorStyles . Right ; this . ModifyVLANCancelButton . Font = new Font ( "Intel Clear" , 9F ) ; this . ModifyVLANCancelButton . Location = new Point ( 287 , 197 ) ; this . ModifyVLANCancelButton . Name = "ModifyVLANCancelButton" ; this . ModifyVLANCancelButton . Size = new Size ( 104 , 28 ) ; this . ModifyVLANCancelButton . TabIndex = 16 ; this . ModifyVLANCancelButton . Text = "Cancel" ; this . ModifyVLANCancelButton . UseVisualStyleBackColor = true ; this . ModifyVLANCancelButton . Click += new EventHandler ( this . CancelButton_Click ) ; this . ModifyVLANCancelButton . MouseEnter += new EventHandler ( this . CancelButton_MouseEnter ) ; this . ModifyVLANCancelButton . MouseLeave += new EventHandler ( this . CancelButton_MouseLeave ) ; // ApplyChangesButton
this . ApplyChangesButton . Anchor = AnchorStyles . Right ; this . ApplyChangesButton . Font = new Font ( "Intel Clear" , 9F ) ; this . ApplyChangesButton . Location = new Point ( 177 , 197 ) ; this . ApplyChangesButton . Name = "ApplyChangesButton" ; this . ApplyChangesButton . Size = new Size ( 104 , 28 ) ; this . ApplyChangesButton . TabIndex = 15 ; this . ApplyChangesButton . Text = "Apply Changes" ; this . ApplyChangesButton . UseVisualStyleBackColor = true ; this . ApplyChangesButton . Click += new EventHandler ( this . ApplyChangesButton_Click ) ; this . ApplyChangesButton . MouseEnter += new EventHandler ( this . ApplyChangesButton_MouseEnter ) ; this . ApplyChangesButton . MouseLeave += new EventHandler ( this . ApplyChangesButton_MouseLeave ) ; // ModifyVLAN
this . AutoScaleDimensions = new SizeF ( 6F , 13F ) ; this . AutoScaleMode = AutoScaleMode . Font ; this . ClientSize = new Size ( 403 , 237 ) ; this . Controls . Add ( this . ModifyVLANCancelButton ) ; this . Controls . Add ( this . ApplyChangesButton ) ; this . Controls . Add ( this . VLANModifyUntaggedCheckBox ) ; this . Controls . Add ( this . ModifyIDTextbox ) ; this . Controls . Add ( this . ModifyNameTextbox ) ; this . Controls . Add ( this . VLANNameLabel ) ; this . Controls . Add ( this . VLANIDLabel ) ; this . Controls . Add ( this . VLANInformationLabel ) ; this . Controls . Add ( this . VLANAdapterName ) ; this . Controls . Add ( this . ModifyVLANDescriptionLabel ) ; this . MaximizeBox = false ; this . MaximumSize = new Size ( 419 , 276 ) ; this . MinimizeBox = false ; this . Name = "ModifyVLAN" ; this . ShowIcon = false ; this . StartPosition = FormStartPosition . CenterScreen ; this . Text = "Modify an existing VLAN" ; this . Load += new EventHandler ( this . ModifyVLAN_Load ) ; this . ResumeLayout ( false ) ; this . PerformLayout ( ) ; }
}
/// <summary>
/// A table layout panel that can draw one pixel wide inner and outer borders.
/// </summary>
public class MyTableLayoutPanel : TableLayoutPanel {
#region Properties
/// <summary>
/// Controls whether to draw the internal borders of the table.
/// </summary>
public bool ShowInnerBorder { get; set; }
/// <summary>
/// Controls whether to draw a border around the table.
/// </summary>
public bool ShowOuterBorder { get; set; }
#endregion
#region Events
protected override void OnCellPaint ( TableLayoutCellPaintEventArgs e ) { if ( ShowInnerBorder ) { // Draw a single line for interior cell boundary (excluding
                    // last row and last column).
if ( e . Row != this . RowCount - 1 ) { // Draw bottom boundary, last line at bottom of row.
e . Graphics . DrawLine ( Pens . Black , e . CellBounds . Left , e . CellBounds . Bottom - 1 , e . CellBounds . Right , e . CellBounds . Bottom - 1 ) ; }
if ( e . Column != this . ColumnCount - 1 ) { // Draw right boundary, last line at right of column.
e . Graphics . DrawLine ( Pens . Black , e . CellBounds . Right - 1 , e . CellBounds . Top , e . CellBounds . Right - 1 , e . CellBounds . Bottom ) ; }
}
base . OnCellPaint ( e ) ; }
protected override void OnPaint ( PaintEventArgs e ) { base . OnPaint ( e ) ; if ( ShowOuterBorder ) { Rectangle rect = this . ClientRectangle ; rect . Inflate ( -1 , -1 ) ; // Draw one pixel inset from edge.
    e.Graphics.DrawRectangle(Pens.Black, rect ) ; }
}
#endregion
}
}
