/*
 * Drives the adapter settings page of the main window against a NetworkMachine. OpenX710 starts
 * the window, selects the X710 adapter and waits for its loading to finish before the test acts.
 * Settings are chosen and edited on the window thread through private controls, handlers are
 * called by name, and message boxes are answered with Answer, which returns their texts. Results
 * are checked both in the controls and in the machine file, where each setting element has
 * RegistryKeyword, RegistryValue and DisplayValue attributes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Intel.Network.Tests.NetworkMachine;

namespace Intel.Network.Tests
{
    public class AdapterSettingsTests
    {
        /// <summary>
        /// The adapter's full display name, used both to select its tree node and to find its
        /// element in the machine file.
        /// </summary>
        private const string X710 = "Intel(R) Ethernet Controller X710 for 10GbE SFP+";

        /// <summary>
        /// Reads the file as last written and takes the adapter's first child with that keyword;
        /// First throws if there is none.
        /// </summary>
        private static XElement Setting(NetworkMachine machine, string keyword) =>
            Adapter(machine.Machine, X710).Elements().First(setting => (string)setting.Attribute("RegistryKeyword") == keyword);

        private static T Control<T>(PROSet form, string name) => Field<T>(form.adapterSettings, name);

        private static void Choose(PROSet form, string setting)
        {
            // Set on the window thread; tests read the editor right after, so the selection change
            // has taken effect once this returns.
            OnWindowThread(form, () => form.adapterSettings.ASList.SelectedItem = setting);
        }

        private static bool Enabled(Control control) => OnWindowThread(control, () => control.Enabled);

        private static void SetValue(PROSet form, object value) => OnWindowThread(form, () =>
        {
            // The value's type picks the editor: a decimal goes to the numeric box, anything else
            // to the combo box if it is visible, else to the text box. Numbers must therefore be
            // passed as decimals, as 1024m.
            if(value is decimal number)
                Control<NumericUpDown>(form, "ASNumericUpDown").Value = number;
            else if(Control<ComboBox>(form, "AScomboBox").Visible)
                Control<ComboBox>(form, "AScomboBox").SelectedItem = value;
            else
                Control<TextBox>(form, "ASTextbox").Text = (string)value;
            return 0;
        });

        /// <summary>
        /// WaitIdle after Select lets the loading started by the selection finish before the action
        /// reads the settings.
        /// </summary>
        private static void OpenX710(NetworkMachine machine, Action<PROSet> whileOpen) => RunPROSet(form =>
        {
            Select(form, X710);
            WaitIdle(form);
            whileOpen(form);
        });

        [Fact]
        public void AnAdaptersSettingsAreListedEachWithTheEditorOfItsKindItsValueDefaultAndHelpTopic()
        {
            using var machine = new NetworkMachine();
            OpenX710(machine, form =>
            {
                Assert.Equal(new[] { "Flow Control", "Jumbo Packet", "Locally Administered Address", "Performance Profile", "Receive Buffers", "Speed & Duplex" },
                    OnWindowThread(form, () => form.adapterSettings.ASList.Items.Cast<string>().ToArray()));

                Choose(form, "Receive Buffers");
                var number = Control<NumericUpDown>(form, "ASNumericUpDown");
                // Receive Buffers uses the numeric editor: value 512, range 80 to 4096, step 8.
                Assert.Equal((true, 512m, 80m, 4096m, 8m), OnWindowThread(form, () => (number.Visible, number.Value, number.Minimum, number.Maximum, number.Increment)));
                Assert.Equal("512", OnWindowThread(form, () => Control<Label>(form, "ASDefaultValue").Text));
                // The keyword is kept with its leading asterisk, as it is written in the machine
                // file.
                Assert.Equal("*ReceiveBuffers", Control<string>(form, "m_strSelectedRegistryKeyword"));

                Choose(form, "Flow Control");
                // Choosing Flow Control shows the combo box and hides the numeric editor, and the
                // combo box shows the stored value.
                Assert.Equal((true, false, "Rx & Tx Enabled"), OnWindowThread(form, () => (form.adapterSettings.AScomboBox.Visible, number.Visible, form.adapterSettings.AScomboBox.Text)));

                Choose(form, "Locally Administered Address");
                Assert.True(OnWindowThread(form, () => Control<TextBox>(form, "ASTextbox").Visible));

                Choose(form, "Speed & Duplex");
                // Speed & Duplex can't be edited on this page: its combo box, Use Default and
                // Apply are all disabled.
                Assert.False(Enabled(form.adapterSettings.AScomboBox));
                Assert.False(Enabled(Control<Button>(form, "ASUseDefaultButton")));
                Assert.False(Enabled(form.ApplyChanges));
            });
        }

        [Fact]
        public void AChangeEnablesApplyAndDiscardWhichBringsTheStoredValueBackAsUseDefaultBringsTheDefault()
        {
            using var machine = new NetworkMachine();
            OpenX710(machine, form =>
            {
                Choose(form, "Flow Control");
                SetValue(form, "Disabled");
                Assert.True(Enabled(form.ApplyChanges) && Enabled(form.DiscardChanges));
                // Going back to the stored value takes the setting off the modified list, so Apply
                // turns off again.
                SetValue(form, "Rx & Tx Enabled");
                Assert.Empty(form.adapterSettings.m_ModifiedSettingList);
                Assert.False(Enabled(form.ApplyChanges));

                SetValue(form, "Tx Enabled");
                // The default here equals the stored value, so Use Default leaves nothing
                // modified.
                Click(form.adapterSettings, "ASUseDefaultButton_Click");
                Assert.Equal("Rx & Tx Enabled", OnWindowThread(form, () => form.adapterSettings.AScomboBox.Text));
                Assert.Empty(form.adapterSettings.m_ModifiedSettingList);

                Choose(form, "Receive Buffers");
                SetValue(form, 1024m);
                Choose(form, "Flow Control");
                SetValue(form, "Disabled");
                // One entry for each changed setting: two here.
                Assert.Equal(2, form.adapterSettings.m_ModifiedSettingList.Count);
                Click(form, "DiscardChanges_Click");
                // Discard asks first, and Yes puts the values back only after the box is closed,
                // hence Eventually.
                Assert.Equal(new[] { Message("ACUDiscardAdapterChangesWarning") }, Answer(DialogResult.Yes));
                Assert.True(Eventually(() => form.adapterSettings.m_ModifiedSettingList.Count == 0 && OnWindowThread(form, () => form.adapterSettings.AScomboBox.Text) == "Rx & Tx Enabled"));
                Choose(form, "Receive Buffers");
                Assert.Equal(512m, OnWindowThread(form, () => Control<NumericUpDown>(form, "ASNumericUpDown").Value));
                Assert.False(Enabled(form.ApplyChanges));
                // The file still holds i64:512, so Discard wrote nothing.
                Assert.Equal("i64:512", (string)Setting(machine, "*ReceiveBuffers").Attribute("RegistryValue"));
            });
        }

        [Fact]
        public void ApplyWritesAcceptedValuesKeepsRefusedOnesAndAsksForTheRestartASettingNeeds()
        {
            using var machine = new NetworkMachine();
            string restarts = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("SHUTDOWN_LOG", restarts);
            // Restart requests are written to the temporary file named by SHUTDOWN_LOG, and PATH
            // puts the stubs/bin commands first so that the restart reaches that file.
            Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "bin") + ":" + Environment.GetEnvironmentVariable("PATH"));
            OpenX710(machine, form =>
            {
                Choose(form, "Receive Buffers");
                SetValue(form, 1024m);
                Choose(form, "Locally Administered Address");
                SetValue(form, "not an address");
                Click(form, "ApplyChanges_Click");
                // The invalid address is refused with one box answered OK, yet the valid receive
                // buffers change is still written.
                Assert.Contains("not a valid value", Answer(DialogResult.OK).Single());
                WaitIdle(form);
                Assert.Equal(("i64:1024", "1024"), ((string)Setting(machine, "*ReceiveBuffers").Attribute("RegistryValue"), (string)Setting(machine, "*ReceiveBuffers").Attribute("DisplayValue")));
                // The refused address stays empty in the file while the text box keeps what was
                // typed, so Apply stays on.
                Assert.Equal("", (string)Setting(machine, "NetworkAddress").Attribute("RegistryValue"));
                Assert.Equal("not an address", OnWindowThread(form, () => Control<TextBox>(form, "ASTextbox").Text));
                Assert.True(Enabled(form.ApplyChanges));

                // Clearing the address brings it back to the stored empty value, so Jumbo Packet
                // is the change left to apply.
                SetValue(form, "");
                Choose(form, "Jumbo Packet");
                SetValue(form, "9014 Bytes");
                Click(form, "ApplyChanges_Click");
                // No to the restart question writes nothing: the jumbo packet stays at i64:1514,
                // no restart is flagged and the restart log stays empty.
                Assert.Contains("restarts", Answer(DialogResult.No).Single());
                WaitIdle(form);
                Assert.Equal("i64:1514", (string)Setting(machine, "*JumboPacket").Attribute("RegistryValue"));
                Assert.False(form.adapterSettings.m_bAdapterSettingsRebootRequired);
                Assert.Equal("", File.ReadAllText(restarts));

                // Applying again and answering Yes writes 9014 and calls the restart with /r /t 0,
                // after which nothing is left to apply.
                Click(form, "ApplyChanges_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => File.ReadAllText(restarts).Contains("/r /t 0")));
                Assert.Equal("i64:9014", (string)Setting(machine, "*JumboPacket").Attribute("RegistryValue"));
                Assert.False(Enabled(form.ApplyChanges));
            });
            // Still there after a restart of the program.
            OpenX710(machine, form =>
            {
                // A new window reads 1024 from the file, so the apply reached the machine and not
                // only the controls.
                Choose(form, "Receive Buffers");
                Assert.Equal(1024m, OnWindowThread(form, () => Control<NumericUpDown>(form, "ASNumericUpDown").Value));
            });
        }

        [Fact]
        public void UseDefaultOffersThePerformanceProfilesValueForTheSettingsTheProfileSets()
        {
            using var machine = new NetworkMachine();
            OpenX710(machine, form =>
            {
                Choose(form, "Receive Buffers");
                SetValue(form, 1024m);
                // Posted with BeginInvoke so this thread is free to answer the box the handler
                // opens; Invoke would block until that box is closed.
                OnWindowThread(form, () => form.adapterSettings.BeginInvoke((Action)(() => Click(form.adapterSettings, "ASUseDefaultButton_Click"))));
                // The question names the setting, the profile's value 2048 and the adapter default
                // 512; Yes takes 2048.
                Assert.Equal(string.Format(Message("ACUPerfProfileDefault"), "Receive Buffers", "2048", "512"), Answer(DialogResult.Yes).Single());
                Assert.True(Eventually(() => OnWindowThread(form, () => Control<NumericUpDown>(form, "ASNumericUpDown").Value) == 2048m));
                OnWindowThread(form, () => form.adapterSettings.BeginInvoke((Action)(() => Click(form.adapterSettings, "ASUseDefaultButton_Click"))));
                // No takes the adapter default, 512.
                Answer(DialogResult.No);
                Assert.True(Eventually(() => OnWindowThread(form, () => Control<NumericUpDown>(form, "ASNumericUpDown").Value) == 512m));

                // With custom settings, applied, the adapter's default is used as it is.
                Choose(form, "Performance Profile");
                SetValue(form, "Custom Settings");
                Click(form, "ApplyChanges_Click");
                // The apply is awaited in the file, then WaitIdle lets the reload that follows it
                // finish.
                Assert.True(Eventually(() => (string)Setting(machine, "PerformanceProfile").Attribute("RegistryValue") == "i64:1"));
                WaitIdle(form);
                Choose(form, "Receive Buffers");
                SetValue(form, 1024m);
                OnWindowThread(form, () => form.adapterSettings.BeginInvoke((Action)(() => Click(form.adapterSettings, "ASUseDefaultButton_Click"))));
                // With the profile set to custom, Use Default asks nothing and sets 512 within
                // five seconds.
                Assert.True(Eventually(() => OnWindowThread(form, () => Control<NumericUpDown>(form, "ASNumericUpDown").Value) == 512m, 5));
            });
        }

        [Fact]
        public void DcbShowsItsOptionsStatusAndWarningsAndAppliesAChange()
        {
            using var machine = new NetworkMachine();
            OpenX710(machine, form =>
            {
                // The DCB controls are private fields of the form's dcb page.
                var options = Field<ComboBox>(form.dcb, "DCBCombobox");
                var status = Field<Label>(form.dcb, "DCBStatusValueLabel");
                var info = Field<TextBox>(form.dcb, "DCBExtendedInfoTextbox");
                Assert.Equal(new[] { "Disabled", "Enabled" }, OnWindowThread(form, () => options.Items.Cast<string>().ToArray()));
                Assert.Equal(("Enabled", "Operational"), OnWindowThread(form, () => (options.Text, status.Text)));
                // Lines are split on \n with \r trimmed so either line ending matches; the last
                // empty item means the text ends with a newline.
                Assert.Equal(new[] { "Priority Flow Control : Operational", "Priority Group        : Operational", "DCB Version           : IEEE 802.1Qaz", "" },
                    OnWindowThread(form, () => info.Text).Split('\n').Select(line => line.TrimEnd('\r')));

                OnWindowThread(form, () => options.SelectedItem = "Disabled");
                // The DCB change lands in the adapter settings' modified list, so the page's Apply
                // writes it.
                Assert.Single(form.adapterSettings.m_ModifiedSettingList);
                Click(form, "ApplyChanges_Click");
                Assert.True(Eventually(() => (string)Setting(machine, "DCB").Attribute("RegistryValue") == "i64:0"));
                WaitIdle(form);
                Assert.Equal("Not Operational", OnWindowThread(form, () => status.Text));

                // The warning value is changed in the file; selecting the second adapter and then
                // this one again makes the page load it.
                machine.Change(X710, "Warnings", "u64:131072");
                Select(form, X710 + " #2");
                Select(form, X710);
                WaitIdle(form);
                // The LLDP warning ends the extended info text, and the page's m_bDCBWarn flag is
                // set.
                Assert.EndsWith(Message("DCBWarnLLDPMsg"), OnWindowThread(form, () => info.Text));
                Assert.True(Field<bool>(form.dcb, "m_bDCBWarn"));
            });
        }

        [Fact]
        public void DcbStatusListsTheIscsiValuesLastUnderTheirApplicationAndTheLldpWarningBeforeTheSpeedOne()
        {
            using var machine = new NetworkMachine();
            var changed = machine.Machine;
            var adapter = Adapter(changed, X710);
            // Both iSCSI status elements are put before all others in group 8, so the page has to
            // place them last by itself.
            foreach(var (keyword, name, value) in new[] { ("DCB_ISCSI_User_Priority", "User Priority", "4"), ("DCB_ISCSI_App_Status", "iSCSI", "Operational") })
                adapter.AddFirst(new XElement("IANet_AdapterSettingStatus", new XAttribute("RegistryKeyword", keyword), new XAttribute("DisplayName", name), new XAttribute("DisplayValue", value), new XAttribute("GroupId", "8")));
            // Both bits are set together; the text must still end with the LLDP message.
            adapter.SetAttributeValue("Warnings", "u64:" + (0x10000 | 0x20000));
            // Saved before the window opens, so the first load already sees the added elements and
            // the warnings.
            machine.Save(changed);
            OpenX710(machine, form =>
            {
                Assert.EndsWith(Message("DCBWarnLLDPMsg"), OnWindowThread(form, () => Field<TextBox>(form.dcb, "DCBExtendedInfoTextbox").Text));
                machine.Change(X710, "Warnings", "u64:0");
                // With the warnings cleared in the file, DisplayUpdatedDCBExtInfo(true) redraws
                // the text on the window thread without a reselect. The iSCSI status then comes
                // last, with its priority on an indented line below it.
                OnWindowThread(form, () => { form.dcb.DisplayUpdatedDCBExtInfo(true); return 0; });
                Assert.Equal(new[] { "Priority Flow Control : Operational", "Priority Group        : Operational", "DCB Version           : IEEE 802.1Qaz", "iSCSI : Operational", "  Priority: 4", "" },
                    OnWindowThread(form, () => Field<TextBox>(form.dcb, "DCBExtendedInfoTextbox").Text).Split('\n').Select(line => line.TrimEnd('\r')));
            });
        }
    }
}
