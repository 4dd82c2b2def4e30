/*
 * A WinForms panel that lists an adapter's advanced settings and edits the selected one, holding
 * edits until they are applied. Picking a setting finds its CIM instance in
 * m_PROSet.m_AdapterSettingObjects by display name and shows a combo box, number box or text box,
 * chosen by the instance's class. The editors' change handlers feed UpdateModifedSettingList,
 * which edits the live instance, keeps a copy of the stored one in m_ModifiedSettingList and
 * switches Apply and Discard. ApplyAdapterSettings validates and writes each pending edit, reloads
 * the settings, puts still-pending edits back and refills the editor. SetPROSet must be called
 * before any selection, apply or help click, since these use m_PROSet.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;

namespace Intel.Network
{
    /// <summary>
    /// The adapter's advanced settings panel: the list of settings and the editor of the selected
    /// one. Changes are kept in m_ModifiedSettingList until Apply or Discard.
    /// </summary>
    public class AdapterSettings : UserControl
    {
        /// <summary>
        /// Sorted list of setting display names; a selection looks the setting up by that exact
        /// name, and the first match wins.
        /// </summary>
        public ListBox ASList;

        public ComboBox AScomboBox;

        public List<ModifiedSettingClass> m_ModifiedSettingList = new List<ModifiedSettingClass>();

        /// <summary>
        /// Set while the controls are filled from the stored values, so that filling them is not
        /// taken for a change.
        /// </summary>
        public bool m_bNoModify;

        /// <summary>
        /// Cleared at the start of each apply and ORed with each written setting's reboot flag, so
        /// it is true when any write in the last apply asked for a reboot.
        /// </summary>
        public bool m_bAdapterSettingsRebootRequired;

        private PROSet m_PROSet;
        private string m_SettingClassName;
        /// <summary>
        /// Parallel to m_SelectedSettingPossibleValueArray: description i names possible value i.
        /// Both hold the last enum setting shown.
        /// </summary>
        private string[] m_SelectedSettingDescriptionMap;
        private long[] m_SelectedSettingPossibleValueArray;
        private string m_DefaultValue;
        /// <summary>
        /// Text of the last value an editor handler recorded. All three handlers share it and
        /// return early when their control's value equals it, so a repeated event with the same
        /// value records nothing.
        /// </summary>
        private string m_strValueSelected;
        private string m_strSelectedRegistryKeyword;
        private ePERFORMANCE_PROFILE m_PerformanceProfile;
        /// <summary>
        /// Height captured right after InitializeComponent, restored when the arrow expands the
        /// panel again.
        /// </summary>
        private int fullheight;

        /// <summary>
        /// The settings each performance profile sets carry its bit in their PerfProfileFilter.
        /// </summary>
        private static readonly Dictionary<ePERFORMANCE_PROFILE, perfProfileFilter> ProfileFilters = new Dictionary<ePERFORMANCE_PROFILE, perfProfileFilter>
        {
            { ePERFORMANCE_PROFILE.PROFILE_STD_SERVER, perfProfileFilter.StandardServer },
            { ePERFORMANCE_PROFILE.PROFILE_WEB_SERVER, perfProfileFilter.WebServer },
            { ePERFORMANCE_PROFILE.PROFILE_STORAGE, perfProfileFilter.StorageServer },
            { ePERFORMANCE_PROFILE.PROFILE_HYPERV, perfProfileFilter.VirtualizationServer },
            { ePERFORMANCE_PROFILE.PROFILE_LOWLATENCY, perfProfileFilter.LowLatency },
            { ePERFORMANCE_PROFILE.PROFILE_STORAGE_VIRTUALIZATION, perfProfileFilter.StorageVirtualizationServer }
        };

        public AdapterSettings()
        {
            InitializeComponent();
            fullheight = Height;
            PROSet.ModifyControlLabel(ASLabel, OutputMessages.ACUAdapterSettingsLabel);
            PROSet.ModifyControlLabel(ASCurrentValueLabel, OutputMessages.ACUCurrentValueLabel);
            PROSet.ModifyControlLabel(ASDefaultValueLabel, OutputMessages.ACUDefaultValueLabel);
            PROSet.SetControlText(ASUseDefaultButton, OutputMessages.ACUUseDefaultText);
        }

        /// <summary>
        /// The setting the editor shows; DCB swaps its own in while it records a change.
        /// </summary>
        public CimInstance m_ciAdapterSetting { get; set; }

        public void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Remembers the stored performance profile, whose values "Use Default" offers for the
        /// settings the profile sets.
        /// </summary>
        public void AS_SetPerformanceProfileSettings(string registryValue)
        {
            // The text is parsed as an integer and cast. A number matching no key of
            // ProfileFilters makes Use Default offer only the adapter's own default.
            m_PerformanceProfile = (ePERFORMANCE_PROFILE)Convert.ToInt64(registryValue);
        }

        private void ASList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Filling the controls raises their change events. With the flag set,
            // UpdateModifedSettingList ignores them, so showing a setting never counts as an edit.
            m_bNoModify = true;
            UpdateSettingControlsForSelectedAdapter();
            m_bNoModify = false;
            if (m_ciAdapterSetting != null)
            {
                // Kept for the help icon, which opens help for the last setting selected.
                m_strSelectedRegistryKeyword = m_ciAdapterSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString();
                Help.PrintHelpURLText(m_strSelectedRegistryKeyword);
            }
        }

        /// <summary>
        /// Shows the editor of the selected setting's kind with its value and its default. Runs on
        /// the window thread or a worker thread.
        /// </summary>
        public void UpdateSettingControlsForSelectedAdapter()
        {
            // Returns before touching any control when nothing is selected or the settings are not
            // loaded yet, so the editor keeps showing the previous setting.
            if (ASList.SelectedItem == null || m_PROSet.m_AdapterSettingObjects == null)
            {
                return;
            }
            string strSelectedSetting = ASList.SelectedItem.ToString();
            m_ciAdapterSetting = Array.Find(m_PROSet.m_AdapterSettingObjects, setting => setting.CimInstanceProperties["DisplayName"].Value.ToString().Equals(strSelectedSetting));
            if (m_ciAdapterSetting == null)
            {
                return;
            }
            m_SettingClassName = m_ciAdapterSetting.CimSystemProperties.ClassName;
            bool writable = (bool)m_ciAdapterSetting.CimInstanceProperties["Writable"].Value;

            // All three editors are hidden and only the one matching the class is shown again, so
            // a setting of any other class shows no editor. Enabled states follow the Writable
            // property.
            PROSet.ClearCombobox(AScomboBox);
            PROSet.SetControlVisible(AScomboBox, false);
            PROSet.SetControlVisible(ASNumericUpDown, false);
            PROSet.SetControlVisible(ASTextbox, false);
            PROSet.SetControlEnabled(AScomboBox, writable);
            PROSet.SetControlEnabled(ASTextbox, writable);
            PROSet.SetControlEnabled(ASUseDefaultButton, writable);

            switch (m_SettingClassName)
            {
                case "IANet_AdapterSettingEnum":
                    PROSet.SetControlVisible(AScomboBox, true);
                    m_SelectedSettingDescriptionMap = (string[])m_ciAdapterSetting.CimInstanceProperties["DescriptionMap"].Value;
                    m_SelectedSettingPossibleValueArray = (long[])m_ciAdapterSetting.CimInstanceProperties["PossibleValues"].Value;
                    long RegistryValue = (long)m_ciAdapterSetting.CimInstanceProperties["RegistryValue"].Value;
                    // Each description is added in order and the item whose value equals
                    // RegistryValue is selected. For example, PossibleValues {0, 1},
                    // DescriptionMap {"Off", "On"} and RegistryValue 1 select "On". If no value
                    // matches, nothing is selected.
                    for (int i = 0; i < m_SelectedSettingPossibleValueArray.Length; i++)
                    {
                        int index = PROSet.ComboBoxAddItems(AScomboBox, m_SelectedSettingDescriptionMap[i]);
                        if (m_SelectedSettingPossibleValueArray[i] == RegistryValue)
                        {
                            PROSet.ComboboxSelectedIndex(AScomboBox, index);
                        }
                    }
                    break;
                case "IANet_AdapterSettingInt":
                    PROSet.SetControlVisible(ASNumericUpDown, true);
                    m_PROSet.UpdateForSettingInt(m_ciAdapterSetting, ASNumericUpDown, ASUseDefaultButton);
                    break;
                case "IANet_AdapterSettingString":
                    PROSet.SetControlVisible(ASTextbox, true);
                    PROSet.SetControlText(ASTextbox, (string)m_ciAdapterSetting.CimInstanceProperties["RegistryValue"].Value);
                    break;
            }
            // The label is cleared first, so a setting with no default, or an enum default outside
            // its possible values, shows a blank default.
            PROSet.ClearLabelText(ASDefaultValue);
            m_DefaultValue = StringedValue(m_ciAdapterSetting.CimInstanceProperties["DefaultValue"]?.Value);
            if (m_DefaultValue != null)
            {
                PROSet.ModifyControlLabel(ASDefaultValue, m_DefaultValue);
            }
        }

        /// <summary>
        /// A stored value as the editor shows it: an enum's description, a number's or a string's
        /// text.
        /// </summary>
        private string StringedValue(object value)
        {
            if (value == null)
            {
                return null;
            }
            // An enum value is shown by its description. With PossibleValues {0, 1} and a default
            // of 1, IndexOf gives 1 and the second description is returned. A value not in the
            // array gives null.
            if (m_SettingClassName == "IANet_AdapterSettingEnum")
            {
                int index = Array.IndexOf(m_SelectedSettingPossibleValueArray, Convert.ToInt64(value));
                return index < 0 ? null : m_SelectedSettingDescriptionMap[index];
            }
            return value.ToString();
        }

        private void ASUseDefaultButton_Click(object sender, EventArgs e)
        {
            // Use Default starts from the adapter's default. The profile question is asked only
            // when the stored profile has a filter bit and the setting's PerfProfileFilter has
            // that bit set. A missing PerfProfileFilter counts as 0, so no question is asked.
            string defaultValue = m_DefaultValue;
            object profileValue = m_ciAdapterSetting.CimInstanceProperties["PerfProfileValue"]?.Value;
            if (ProfileFilters.TryGetValue(m_PerformanceProfile, out perfProfileFilter filter)
                && (Convert.ToUInt32(m_ciAdapterSetting.CimInstanceProperties["PerfProfileFilter"]?.Value ?? 0u) & (uint)filter) != 0)
            {
                // Yes takes the profile's value, No keeps the adapter's default, and Cancel or
                // closing the box changes nothing.
                switch (AskDefaultOption(StringedValue(profileValue)))
                {
                    case DEFAULT_OPTION_SELECTION.CANCEL:
                        return;
                    case DEFAULT_OPTION_SELECTION.PERF_PROF_DEFAULT:
                        defaultValue = StringedValue(profileValue);
                        break;
                }
            }
            // With no default to use, or an enum value that has no description, the editor is left
            // as it is.
            if (defaultValue == null)
            {
                return;
            }
            switch (m_SettingClassName)
            {
                // Setting a control raises its change handler, which records the edit. In a
                // drop-down-list combo, setting Text selects the item with that text.
                case "IANet_AdapterSettingEnum":
                    AScomboBox.Text = defaultValue;
                    break;
                case "IANet_AdapterSettingInt":
                    // The text must parse as a number and lie within the control's Minimum and
                    // Maximum, or the assignment throws.
                    ASNumericUpDown.Value = Convert.ToDecimal(defaultValue);
                    break;
                case "IANet_AdapterSettingString":
                    ASTextbox.Text = defaultValue;
                    break;
            }
        }

        /// <summary>
        /// For a setting the performance profile sets, the user picks the profile's value or the
        /// adapter's own default.
        /// </summary>
        private DEFAULT_OPTION_SELECTION AskDefaultOption(string profileValue)
        {
            string name = m_ciAdapterSetting.CimInstanceProperties["DisplayName"].Value.ToString();
            // The message is filled with the setting's name, the profile's value and the adapter's
            // default, and the setting's name is also the title.
            switch (MessageBox.Show(this, string.Format(OutputMessages.ACUPerfProfileDefault, name, profileValue, m_DefaultValue), name, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    return DEFAULT_OPTION_SELECTION.PERF_PROF_DEFAULT;
                case DialogResult.No:
                    return DEFAULT_OPTION_SELECTION.INF_DEVICE_DEFAULT;
                default:
                    return DEFAULT_OPTION_SELECTION.CANCEL;
            }
        }

        private void AScomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A cleared combo, or a selection equal to the last one recorded, records nothing.
            if (AScomboBox.SelectedItem == null || AScomboBox.SelectedItem.ToString().Equals(m_strValueSelected))
            {
                return;
            }
            m_strValueSelected = AScomboBox.SelectedItem.ToString();
            // The description is mapped back to its value by position in the parallel arrays.
            int index = Array.IndexOf(m_SelectedSettingDescriptionMap, m_strValueSelected);
            if (index > -1)
            {
                UpdateModifedSettingList("RegistryValue", m_SelectedSettingPossibleValueArray[index]);
            }
        }

        private void ASNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (ASNumericUpDown.Value.ToString().Equals(m_strValueSelected))
            {
                return;
            }
            m_strValueSelected = ASNumericUpDown.Value.ToString();
            // The decimal value is converted to long, dropping any fraction.
            UpdateModifedSettingList("RegistryValue", (long)ASNumericUpDown.Value);
        }

        private void ASTextbox_TextChanged(object sender, EventArgs e)
        {
            if (ASTextbox.Text.Equals(m_strValueSelected))
            {
                return;
            }
            m_strValueSelected = ASTextbox.Text;
            UpdateModifedSettingList("RegistryValue", m_strValueSelected);
        }

        /// <summary>
        /// Records a change of m_ciAdapterSetting as TeamSettings records a team setting's: the
        /// first change keeps a copy of the stored setting, a change back to it drops the entry.
        /// </summary>
        public void UpdateModifedSettingList(string valueProperty, object value)
        {
            // Ignores events raised while the controls are refilled and any edit made before a
            // setting is shown.
            if (m_bNoModify || m_ciAdapterSetting == null)
            {
                return;
            }
            string keyword = m_ciAdapterSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString();
            // Entries are found by RegistryKeyword, so each setting has at most one entry.
            ModifiedSettingClass SettingClass = m_ModifiedSettingList.Find(x => x.OriginalSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals(keyword));
            if (SettingClass == null)
            {
                // An entry is made only when the new value differs from the stored one.
                if (!m_ciAdapterSetting.CimInstanceProperties[valueProperty].Value.Equals(value))
                {
                    SettingClass = new ModifiedSettingClass();
                    // The copy keeps the stored values. ModifiedSetting is the live instance
                    // itself, which is the array element the list was searched in, so the edit
                    // below also shows in m_AdapterSettingObjects.
                    SettingClass.OriginalSetting = new CimInstance(m_ciAdapterSetting);
                    SettingClass.ModifiedSetting = m_ciAdapterSetting;
                    m_ModifiedSettingList.Add(SettingClass);
                }
            }
            else if (SettingClass.OriginalSetting.CimInstanceProperties[valueProperty].Value.Equals(value))
            {
                // Changing a value back to the stored one drops the entry. For example, 1 to 0
                // adds an entry, and 0 back to 1 removes it. An edit to a third value keeps the
                // entry and only updates the value.
                m_ModifiedSettingList.Remove(SettingClass);
            }
            m_ciAdapterSetting.CimInstanceProperties[valueProperty].Value = value;
            UpdateApplyDiscardState();
        }

        /// <summary>
        /// Apply and Discard are on while a setting or the adapter's teaming has a change.
        /// </summary>
        private void UpdateApplyDiscardState()
        {
            // Teaming and priority changes made elsewhere also keep Apply and Discard on.
            bool changed = m_ModifiedSettingList.Count != 0 || m_PROSet.teaming.m_bTeamChanged || m_PROSet.teaming.m_bPriorityChanged;
            PROSet.SetControlEnabled(m_PROSet.ApplyChanges, changed);
            PROSet.SetControlEnabled(m_PROSet.DiscardChanges, changed);
        }

        /// <summary>
        /// Runs on a worker thread: validates each changed setting, shows the validation's
        /// messages and writes what they let through. A refused change stays pending.
        /// </summary>
        public void ApplyAdapterSettings()
        {
            TraceObj trace = new TraceObj();
            m_bAdapterSettingsRebootRequired = false;
            // The count is read before the loop, so the bar's length is fixed at the edits pending
            // at the start plus one.
            m_PROSet.ProgressBarStart(m_ModifiedSettingList.Count + 1);
            // A snapshot is walked because entries are removed inside the loop, which would break
            // enumeration of the list itself.
            foreach (ModifiedSettingClass SettingClass in m_ModifiedSettingList.ToList())
            {
                string DisplayName = SettingClass.ModifiedSetting.CimInstanceProperties["DisplayName"].Value.ToString();
                try
                {
                    m_PROSet.ProgressUpdate(OutputMessages.ACUApplyingSettings);
                    CimMethodResult result = m_PROSet.m_IntelNetQueryObject.ValidateAdapterSetting(SettingClass.ModifiedSetting, false, true);
                    // When the validation says not to continue, the entry stays pending and
                    // nothing is written.
                    m_PROSet.ProcessErrorMessages(result, DisplayName, out bool bContinue, out bool rebootRequired);
                    if (bContinue)
                    {
                        m_PROSet.m_IntelNetQueryObject.SetObject(SettingClass.ModifiedSetting);
                        // The entry is removed only after SetObject returns. If the write throws,
                        // the catch reports it and the edit stays pending.
                        m_ModifiedSettingList.Remove(SettingClass);
                        // A new performance profile counts from now on, as it does when the adapter is
                        // selected.
                        if (SettingClass.ModifiedSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals("PerformanceProfile"))
                        {
                            AS_SetPerformanceProfileSettings(SettingClass.ModifiedSetting.CimInstanceProperties["RegistryValue"].Value.ToString());
                        }
                        m_bAdapterSettingsRebootRequired |= rebootRequired;
                    }
                }
                catch (Exception e)
                {
                    trace.Error("Error occured applying the adapter setting " + DisplayName + ": " + e.Message);
                    MessageBox.Show(string.Format(OutputMessages.ACUErrorModifyingSetting, DisplayName), OutputMessages.ACUErrorSetting + DisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally { m_PROSet.m_IntelNetQueryObject.CleanUp(); }
                m_PROSet.ProgressBarRunning();
            }

            // The reload replaces the instances with stored values. The loop below puts each
            // pending instance back by RegistryKeyword, so later comparisons still start from the
            // edited value, and a null array finds nothing.
            m_PROSet.GetAdapterSettings();
            // A change still pending keeps showing its edited value in place of the stored one.
            foreach (ModifiedSettingClass SettingClass in m_ModifiedSettingList)
            {
                string keyword = SettingClass.ModifiedSetting.CimInstanceProperties["RegistryKeyword"].Value.ToString();
                int index = Array.FindIndex(m_PROSet.m_AdapterSettingObjects ?? new CimInstance[0], x => x.CimInstanceProperties["RegistryKeyword"].Value.ToString().Equals(keyword));
                if (index > -1)
                {
                    m_PROSet.m_AdapterSettingObjects[index] = SettingClass.ModifiedSetting;
                }
            }
            // The editor is refilled under the guard from the reloaded instances, so the selected
            // setting now shows either its stored value or its pending edit.
            m_bNoModify = true;
            UpdateSettingControlsForSelectedAdapter();
            m_bNoModify = false;
            m_PROSet.ProgressBarFinished();
            UpdateApplyDiscardState();
        }

        private void ASArrow_Click(object sender, EventArgs e)
        {
            // The panel is collapsed exactly when its height equals the header's. A click toggles
            // between that height and fullheight and swaps the arrow image.
            if (Height == ASHeader.Height)
            {
                Height = fullheight;
                ASArrow.Image = Properties.Resources._076_up;
            }
            else
            {
                Height = ASHeader.Height;
                ASArrow.Image = Properties.Resources._078_down;
            }
        }

        private void ASHelpIcon_Click(object sender, EventArgs e)
        {
            // Uses the keyword of the last setting selected; before any selection it is null.
            m_PROSet.HelpPanelUp(m_strSelectedRegistryKeyword);
        }

        private void HandCursor(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void RestoreCursor(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        private void InitializeComponent()
        {
            ASHeader = new Panel();
            ASLabel = new Label();
            ASHelpIcon = new PictureBox();
            ASArrow = new PictureBox();
            ASList = new ListBox();
            ASEditorPanel = new Panel();
            ASCurrentValueLabel = new Label();
            AScomboBox = new ComboBox();
            ASNumericUpDown = new NumericUpDown();
            ASTextbox = new TextBox();
            ASDefaultValueLabel = new Label();
            ASDefaultValue = new Label();
            ASUseDefaultButton = new Button();
            SuspendLayout();
            ASHeader.BackColor = Color.LightGray;
            ASHeader.Controls.Add(ASHelpIcon);
            ASHeader.Controls.Add(ASArrow);
            ASHeader.Controls.Add(ASLabel);
            ASHeader.Dock = DockStyle.Top;
            ASHeader.Name = "ASHeader";
            ASHeader.Size = new Size(412, 34);
            ASLabel.AutoSize = true;
            ASLabel.Font = new Font("Intel Clear", 12F);
            ASLabel.Location = new Point(4, 4);
            ASLabel.Name = "ASLabel";
            ASHelpIcon.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ASHelpIcon.Image = Properties.Resources.help_grey;
            ASHelpIcon.Location = new Point(354, 5);
            ASHelpIcon.Name = "ASHelpIcon";
            ASHelpIcon.Size = new Size(23, 21);
            ASHelpIcon.SizeMode = PictureBoxSizeMode.StretchImage;
            ASHelpIcon.Click += ASHelpIcon_Click;
            ASHelpIcon.MouseEnter += HandCursor;
            ASHelpIcon.MouseLeave += RestoreCursor;
            ASArrow.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ASArrow.Image = Properties.Resources._076_up;
            ASArrow.Location = new Point(383, 9);
            ASArrow.Name = "ASArrow";
            ASArrow.Size = new Size(20, 12);
            ASArrow.SizeMode = PictureBoxSizeMode.StretchImage;
            ASArrow.Click += ASArrow_Click;
            ASArrow.MouseEnter += HandCursor;
            ASArrow.MouseLeave += RestoreCursor;
            ASList.BorderStyle = BorderStyle.FixedSingle;
            ASList.HorizontalScrollbar = true;
            ASList.IntegralHeight = false;
            ASList.ItemHeight = 19;
            ASList.Location = new Point(4, 40);
            ASList.Name = "ASList";
            ASList.ScrollAlwaysVisible = true;
            ASList.Size = new Size(200, 340);
            ASList.Sorted = true;
            ASList.SelectedIndexChanged += ASList_SelectedIndexChanged;
            ASEditorPanel.Controls.Add(ASCurrentValueLabel);
            ASEditorPanel.Controls.Add(AScomboBox);
            ASEditorPanel.Controls.Add(ASNumericUpDown);
            ASEditorPanel.Controls.Add(ASTextbox);
            ASEditorPanel.Controls.Add(ASDefaultValueLabel);
            ASEditorPanel.Controls.Add(ASDefaultValue);
            ASEditorPanel.Controls.Add(ASUseDefaultButton);
            ASEditorPanel.Location = new Point(210, 36);
            ASEditorPanel.Name = "ASEditorPanel";
            ASEditorPanel.Size = new Size(195, 300);
            ASCurrentValueLabel.AutoSize = true;
            ASCurrentValueLabel.Font = new Font("Intel Clear", 9.75F);
            ASCurrentValueLabel.Location = new Point(3, 6);
            ASCurrentValueLabel.Name = "ASCurrentValueLabel";
            AScomboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            AScomboBox.Location = new Point(7, 30);
            AScomboBox.Name = "AScomboBox";
            AScomboBox.Size = new Size(185, 27);
            AScomboBox.SelectedIndexChanged += AScomboBox_SelectedIndexChanged;
            ASNumericUpDown.Location = new Point(7, 31);
            ASNumericUpDown.Name = "ASNumericUpDown";
            ASNumericUpDown.Size = new Size(185, 24);
            ASNumericUpDown.ValueChanged += ASNumericUpDown_ValueChanged;
            ASTextbox.Location = new Point(7, 31);
            ASTextbox.Name = "ASTextbox";
            ASTextbox.Size = new Size(185, 24);
            ASTextbox.TextChanged += ASTextbox_TextChanged;
            ASDefaultValueLabel.AutoSize = true;
            ASDefaultValueLabel.Font = new Font("Intel Clear", 9.75F);
            ASDefaultValueLabel.Location = new Point(3, 70);
            ASDefaultValueLabel.Name = "ASDefaultValueLabel";
            ASDefaultValue.AutoSize = true;
            ASDefaultValue.Location = new Point(13, 90);
            ASDefaultValue.Name = "ASDefaultValue";
            ASUseDefaultButton.Location = new Point(7, 133);
            ASUseDefaultButton.Name = "ASUseDefaultButton";
            ASUseDefaultButton.Size = new Size(185, 31);
            ASUseDefaultButton.UseVisualStyleBackColor = true;
            ASUseDefaultButton.Click += ASUseDefaultButton_Click;
            ASUseDefaultButton.MouseEnter += HandCursor;
            ASUseDefaultButton.MouseLeave += RestoreCursor;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            Controls.Add(ASHeader);
            Controls.Add(ASList);
            Controls.Add(ASEditorPanel);
            Name = "AdapterSettings";
            Size = new Size(414, 389);
            ResumeLayout(false);
        }

        private Panel ASHeader;
        private Label ASLabel;
        private PictureBox ASHelpIcon;
        private PictureBox ASArrow;
        private Panel ASEditorPanel;
        private Label ASCurrentValueLabel;
        private NumericUpDown ASNumericUpDown;
        private TextBox ASTextbox;
        private Label ASDefaultValueLabel;
        private Label ASDefaultValue;
        private Button ASUseDefaultButton;
    }
}
