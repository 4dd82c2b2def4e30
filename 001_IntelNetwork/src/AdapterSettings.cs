using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Management.Infrastructure;

namespace Intel.Network
{
    /// <summary>
    /// The adapter's advanced settings panel: the list of settings and the editor of the selected
    /// one.
    /// </summary>
    public class AdapterSettings : UserControl
    {
        public ListBox ASList;

        public ComboBox AScomboBox;

        public List<ModifiedSettingClass> m_ModifiedSettingList = new List<ModifiedSettingClass>();

        /// <summary>
        /// Set while the controls are filled from the stored values, so that filling them is not
        /// taken for a change.
        /// </summary>
        public bool m_bNoModify;

        public bool m_bAdapterSettingsRebootRequired;

        private PROSet m_PROSet;

        public AdapterSettings()
        {
            InitializeComponent();
        }

        public CimInstance m_ciAdapterSetting { get; set; }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        public void UpdateModifedSettingList(string valueProperty, object value) => throw new NotImplementedException();

        public void AS_SetPerformanceProfileSettings(string registryValue) => throw new NotImplementedException();

        public void ApplyAdapterSettings() => throw new NotImplementedException();

        public void UpdateSettingControlsForSelectedAdapter() => throw new NotImplementedException();

        private void InitializeComponent()
        {
            ASList = new ListBox();
            AScomboBox = new ComboBox();
            SuspendLayout();
            ASList.Location = new Point(8, 40);
            ASList.Name = "ASList";
            ASList.Size = new Size(190, 330);
            AScomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AScomboBox.Location = new Point(210, 60);
            AScomboBox.Name = "AScomboBox";
            AScomboBox.Size = new Size(190, 24);
            BackColor = Color.WhiteSmoke;
            Controls.Add(ASList);
            Controls.Add(AScomboBox);
            Name = "AdapterSettings";
            Size = new Size(414, 389);
            ResumeLayout(false);
        }
    }
}
