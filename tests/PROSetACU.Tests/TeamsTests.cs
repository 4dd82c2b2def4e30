/*
 * Exercises teams end to end: the team wizard, the team panels, an adapter's teaming tab and the
 * target IP dialog, each against a NetworkMachine whose document holds IANet_TeamOfAdapters
 * elements with their members, VLANs and settings. Tests change the window with Set, Post and
 * Click and answer message boxes with Answer. They then wait with Eventually and compare both the
 * tree and the saved document. Dialogs are opened by posting their button handler and then found
 * among the open forms through OpenForm. TwoTeams builds a second layout for the tests that move
 * an adapter between teams.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Intel.Network.Tests.NetworkMachine;

namespace Intel.Network.Tests
{
    public class TeamsTests
    {
        private const string I350 = "Intel(R) Ethernet Server Adapter I350-T2";

        private const string X710 = "Intel(R) Ethernet Controller X710 for 10GbE SFP+";

        /// <summary>
        /// Finds a team by its Caption in the current document, or null when none has that name,
        /// which tests use to show a team is gone.
        /// </summary>
        private static XElement Team(NetworkMachine machine, string name) =>
            machine.Machine.Root.Elements("IANet_TeamOfAdapters").FirstOrDefault(team => (string)team.Attribute("Caption") == name);

        /// <summary>
        /// Texts of the node's children, or null when the node is absent, so waits can test the
        /// result with ?. before a team appears.
        /// </summary>
        private static string[] Children(PROSet form, string node) =>
            OnWindowThread(form, () => Node(form, node)?.Nodes.Cast<TreeNode>().Select(child => child.Text).ToArray());

        /// <summary>
        /// Hands Wait the first open form of type T, or null while none is open.
        /// </summary>
        private static T OpenForm<T>() where T : Form => Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault());

        /// <summary>
        /// The create button's handler is posted, not clicked, so the test thread is free to look
        /// for the wizard while it opens.
        /// </summary>
        private static TeamWizard OpenWizard(PROSet form, string adapter)
        {
            OpenTeamingTab(form, adapter);
            Post(form.teaming, "CreateTeamButton_Click");
            return OpenForm<TeamWizard>();
        }

        /// <summary>
        /// Team1 without its missing member, with its primary as given, and Team2 with the second
        /// I350.
        /// </summary>
        private static NetworkMachine TwoTeams(string primary = "NotSet")
        {
            var machine = new NetworkMachine();
            machine.RemoveMissingMember();
            var changed = machine.Machine;
            // The first team element is copied whole with new XElement, so Team2 starts with
            // Team1's members and settings before its id, caption and primary are changed.
            var first = changed.Root.Element("IANet_TeamOfAdapters");
            first.SetAttributeValue("PrimaryAdapter", primary);
            changed.Root.Add(new XElement(first));
            // Last() is the copy just added at the end of the root.
            var second = changed.Root.Elements("IANet_TeamOfAdapters").Last();
            second.SetAttributeValue("DeviceID", "{7D0C1F2E-0002-4B5A-8C9D-0E1F2A3B4C5D}");
            second.SetAttributeValue("Caption", "Team2");
            second.SetAttributeValue("PrimaryAdapter", "NotSet");
            // Dropping every member after the first leaves Team2 with one, whose DeviceID is then
            // changed.
            second.Elements("IANet_TeamMember").Skip(1).Remove();
            second.Element("IANet_TeamMember").SetAttributeValue("DeviceID", "{1C6A4E8B-0004-4C3A-9D2E-5F1A2B3C4D04}");
            machine.Save(changed);
            return machine;
        }

        [Fact]
        public void TheWizardCreatesATeamWithItsMembersNameModeAndPrimary()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                var wizard = OpenWizard(form, I350);
                // Step 1 rows carry the adapter name in their second column; the wizard was opened
                // from I350's tab, and checking its second port gives the two members checked at
                // the end.
                Set(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == I350 + " #2").Checked = true);
                Post(wizard, "NextButton_Click");
                // I350's VLAN moves to the team.
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible)));
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "Team2");
                Set(wizard, () => wizard.WizardStep2Panel.TeamTypeCombobox.SelectedItem = "Adaptive Load Balancing");
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep3Panel.Visible)));
                // Only the primary is chosen, so the secondary must be stored as NotSet.
                Set(wizard, () => wizard.WizardStep3Panel.PrimaryAdapterCombobox.SelectedItem = I350);
                Post(wizard, "NextButton_Click");

                Assert.True(Eventually(() => Children(form, "Team2")?.Length == 2));
                Assert.Equal(new[] { I350, I350 + " #2" }, Children(form, "Team2"));
                var team = Team(machine, "Team2");
                Assert.Equal(("AdaptiveLoadBalancing", I350, "NotSet"), ((string)team.Attribute("TeamMode"), (string)team.Attribute("PrimaryAdapter"), (string)team.Attribute("SecondaryAdapter")));
                // The VLAN with ID 10 is expected under the new team, where the answered question
                // moved it.
                Assert.Equal("10", (string)team.Element("IANet_Vlan").Attribute("VLANID"));
                WaitIdle(form);
            });
        }

        [Fact]
        public void TheWizardRefusesANinthMemberATakenNameAndASecondaryWithoutPrimary()
        {
            using var machine = new NetworkMachine();
            var changed = machine.Machine;
            // Eight copies, numbered #3 to #10, join the two existing I350 ports, giving ten I350
            // rows so the wizard can be offered more than eight.
            for(int i = 3; i <= 10; i++)
            {
                var copy = new XElement(Adapter(changed, I350));
                // Removing the copy's child elements leaves each copy a bare adapter element.
                copy.Elements().Remove();
                // The loop index, formatted as two digits, gives each copy its own DeviceID;
                // doubled braces put literal braces around it.
                copy.SetAttributeValue("DeviceID", $"{{1C6A4E8B-00{i:D2}-4C3A-9D2E-5F1A2B3C4DFF}}");
                copy.SetAttributeValue("Name", $"{I350} #{i}");
                copy.SetAttributeValue("OriginalDisplayName", $"{I350} #{i}");
                changed.Root.AddFirst(copy);
            }
            // No adapter can split its port.
            foreach(var adapter in changed.Root.Elements("IANet_PhysicalEthernetAdapter"))
                adapter.SetAttributeValue("Capabilities", ((string)adapter.Attribute("Capabilities")).Replace("|88", ""));
            machine.Save(changed);
            RunPROSet(form =>
            {
                var wizard = OpenWizard(form, I350);
                var items = OnWindowThread(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.Items.Cast<ListViewItem>().Where(item => item.SubItems[1].Text.StartsWith(I350)).ToArray());
                // Eight items are checked through Set; the ninth is checked by BeginInvoke, so the
                // refusal box it raises does not block the test thread, which answers it with OK.
                foreach(var item in items.Take(8))
                    Set(wizard, () => item.Checked = true);
                OnWindowThread(wizard, () => wizard.BeginInvoke((Action)(() => items[8].Checked = true)));
                Assert.Equal(new[] { Message("ACUTWStep1Max") }, Answer(DialogResult.OK));
                // After the refusal exactly eight stay checked, so the ninth check was undone.
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.CheckedItems.Count) == 8));

                // Unchecking the first row leaves seven members for the rest of the test.
                Set(wizard, () => items[0].Checked = false);
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible)));
                // "team1" differs from the existing Team1 only in case, yet it is refused as
                // already existing and the wizard stays on step 2.
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "team1");
                Post(wizard, "NextButton_Click");
                Assert.Contains("already exists", Answer(DialogResult.OK).Single());
                Assert.True(OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible));

                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "Big");
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep3Panel.Visible)));
                // Index 1 of the secondary list picks an adapter while no primary is chosen, which
                // the next Next must refuse.
                Set(wizard, () => wizard.WizardStep3Panel.SecondaryAdapterCombobox.SelectedIndex = 1);
                Post(wizard, "NextButton_Click");
                Assert.Equal(new[] { Message("ACUTeamPrimarySetError") }, Answer(DialogResult.OK));
                // After the error the wizard must be enabled again and still on step 3.
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.Enabled && wizard.WizardStep3Panel.Visible)));

                // A name edited after step 3 was opened is checked again, also by way of step 1.
                Click(wizard, "BackButton_Click");
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "team1");
                Click(wizard, "BackButton_Click");
                // Back twice reaches step 1; the two Next posts then pass step 1 and reach step
                // 2's name check, which must refuse the taken name again.
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.Enabled && wizard.WizardStep2Panel.Visible)));
                Post(wizard, "NextButton_Click");
                Assert.Contains("already exists", Answer(DialogResult.OK).Single());

                // A member unplugged before Finish: no team is made, and the wizard says so.
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "Big");
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.Enabled && wizard.WizardStep3Panel.Visible)));
                // The secondary is reset to the none entry, so the unplugged member is the only
                // fault left.
                Set(wizard, () => wizard.WizardStep3Panel.SecondaryAdapterCombobox.SelectedItem = Message("ACUNoneSelectedText"));
                var unplugged = machine.Machine;
                // The name of items[1] is read on the wizard's thread and that adapter is removed
                // from the document; items[0] was unchecked earlier, so items[1] is a chosen
                // member.
                Adapter(unplugged, OnWindowThread(wizard, () => items[1].SubItems[1].Text)).Remove();
                machine.Save(unplugged);
                Post(wizard, "NextButton_Click");
                Assert.Equal(new[] { Message("ACUTWCreateError") }, Answer(DialogResult.OK));
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.Enabled)));
                // The document must hold no team named Big after the failed Finish.
                Assert.Null(Team(machine, "Big"));
            });
        }

        /// <summary>
        /// Reads a field of the team information panel by its name.
        /// </summary>
        private static T Info<T>(PROSet form, string name) => Field<T>(form.TeamInfo, name);

        /// <summary>
        /// Clicks Apply and takes the change as done once the Apply button is disabled again; tests
        /// that expect a message box click ApplyChanges_Click themselves instead.
        /// </summary>
        private static void Apply(PROSet form)
        {
            Click(form, "ApplyChanges_Click");
            Assert.True(Eventually(() => !OnWindowThread(form, () => form.ApplyChanges.Enabled)));
            WaitIdle(form);
        }

        [Fact]
        public void ATeamsNameModePrimaryAndSecondaryAreAppliedOrDiscarded()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, "Team1");
                WaitIdle(form);
                Assert.Equal(("Team1", "Adapter Fault Tolerance"), OnWindowThread(form, () => (Info<TextBox>(form, "TeamNameTextbox").Text, Info<ComboBox>(form, "TeamTypeCombobox").Text)));
                // Changing the mode alone enables both Apply and Discard.
                Set(form, () => Info<ComboBox>(form, "TeamTypeCombobox").SelectedItem = "Static Link Aggregation");
                Assert.True(OnWindowThread(form, () => form.ApplyChanges.Enabled && form.DiscardChanges.Enabled));
                // Discard asks for confirmation; the Yes answer then brings back the stored mode.
                Click(form, "DiscardChanges_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => OnWindowThread(form, () => Info<ComboBox>(form, "TeamTypeCombobox").Text) == "Adapter Fault Tolerance"));
                WaitIdle(form);

                Set(form, () => Info<TextBox>(form, "TeamNameTextbox").Text = "Servers");
                Set(form, () => Info<ComboBox>(form, "TeamTypeCombobox").SelectedItem = "Adaptive Load Balancing");
                // X710 #2 as primary and X710 as secondary must be written to the document exactly
                // as chosen.
                Set(form, () => Info<ComboBox>(form, "PrimaryAdapterCombobox").SelectedItem = X710 + " #2");
                Set(form, () => Info<ComboBox>(form, "SecondaryAdapterCombobox").SelectedItem = X710);
                Apply(form);
                var team = Team(machine, "Servers");
                Assert.Equal(("AdaptiveLoadBalancing", X710 + " #2", X710), ((string)team.Attribute("TeamMode"), (string)team.Attribute("PrimaryAdapter"), (string)team.Attribute("SecondaryAdapter")));
                // The tree must hold a node under the new name once the rename is applied.
                Assert.NotNull(Node(form, "Servers"));
                // The selection after a rename is not lost.
                Select(form, X710);
                Assert.True(Eventually(() => OnWindowThread(form, () => form.MiniportNameLabel.Text) == X710));
                Select(form, "Servers");
                WaitIdle(form);

                // A link aggregation team has no primary adapter.
                Set(form, () => Info<ComboBox>(form, "TeamTypeCombobox").SelectedItem = "Static Link Aggregation");
                Apply(form);
                // With the team in static link aggregation, choosing a primary and clicking Apply
                // is refused with a "no primary" message, and the stored primary stays X710 #2.
                Set(form, () => Info<ComboBox>(form, "PrimaryAdapterCombobox").SelectedItem = X710);
                Click(form, "ApplyChanges_Click");
                Assert.Contains("no primary", Answer(DialogResult.OK).Single());
                WaitIdle(form);
                Assert.Equal(X710 + " #2", (string)Team(machine, "Servers").Attribute("PrimaryAdapter"));
            });
        }

        [Fact]
        public void TeamMembersAreListedWithTheirStatusAndModifyMembersAddsAndRemovesThem()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, "Team1");
                WaitIdle(form);
                // Each row reads as name, a colon, then the status from column 1; the third member
                // shows Hardware missing.
                Assert.Equal(new[] { X710 + ":Active", X710 + " #2:Active", X710 + " #3:Hardware missing" },
                    OnWindowThread(form, () => form.teamMembers.TeamMembersListView.Items.Cast<ListViewItem>().Select(item => item.Text + ":" + item.SubItems[1].Text).ToArray()));
            });
            // A team with a missing member can't be changed; without it, it can.
            machine.RemoveMissingMember();
            RunPROSet(form =>
            {
                Select(form, "Team1");
                WaitIdle(form);
                // The dialog is opened by posting its handler and found through OpenForm.
                Post(form.teamMembers, "ModifyMembersButton_Click");
                var dialog = OpenForm<ModifyMembers>();
                // I350 is added and X710 #2 is removed in one apply.
                Set(dialog, () => dialog.ModifyMembersCheckListView.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == I350).Checked = true);
                Set(dialog, () => dialog.ModifyMembersCheckListView.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == X710 + " #2").Checked = false);
                Post(dialog, "ApplyChangesButton_Click");
                // I350's VLAN moves to the team.
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => Children(form, "Team1")?.Contains(I350) == true));
                Assert.DoesNotContain(X710 + " #2", Children(form, "Team1"));
                // X710 #2 must still be found in the tree after leaving the team.
                Assert.NotNull(Node(form, X710 + " #2"));
                WaitIdle(form);
                // Stored members are compared by DeviceID in document order.
                Assert.Equal(new[] { "{1C6A4E8B-0001-4C3A-9D2E-5F1A2B3C4D01}", "{1C6A4E8B-0003-4C3A-9D2E-5F1A2B3C4D03}" },
                    Team(machine, "Team1").Elements("IANet_TeamMember").Select(member => (string)member.Attribute("DeviceID")));
            });
        }

        [Fact]
        public void RemoveTeamAndRemoveFromTeamEndTheMembership()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, X710 + " #2");
                WaitIdle(form);
                Click(form, "ANSTab_Click");
                WaitIdle(form);
                Click(form, "RemoveFromTeamButton_Click");
                // The warning is the resource text formatted with the member name and the team
                // name, and Yes confirms it.
                Assert.Equal(new[] { string.Format(Message("ACURemoveTeamMemberWarning"), X710 + " #2", "Team1") }, Answer(DialogResult.Yes));
                // The member must end with no parent node while Team1 keeps two children.
                Assert.True(Eventually(() => Node(form, X710 + " #2")?.Parent == null && Children(form, "Team1")?.Length == 2));
                WaitIdle(form);

                Select(form, "Team1");
                WaitIdle(form);
                Click(form, "RemoveTeamButton_Click");
                Assert.Equal(new[] { string.Format(Message("ACURemoveTeamWarning"), "Team1") }, Answer(DialogResult.Yes));
                // After team removal Team1's node is gone and X710 no longer sits under a parent
                // node.
                Assert.True(Eventually(() => Node(form, "Team1") == null && Node(form, X710)?.Parent == null));
                Assert.Null(Team(machine, "Team1"));
                WaitIdle(form);
            });
        }

        /// <summary>
        /// First child of Team1 whose RegistryKeyword matches; First throws when none does, so a
        /// missing setting fails the test.
        /// </summary>
        private static XElement TeamSetting(NetworkMachine machine, string keyword) =>
            Team(machine, "Team1").Elements().First(setting => (string)setting.Attribute("RegistryKeyword") == keyword);

        [Fact]
        public void TeamSettingsProbesAndConnectionMonitoringWithTargetIPsAreAppliedOrDiscarded()
        {
            using var machine = new NetworkMachine();
            machine.RemoveMissingMember();
            RunPROSet(form =>
            {
                Select(form, "Team1");
                WaitIdle(form);
                var settings = form.teamSettings;
                var number = Field<NumericUpDown>(settings, "NormalSettingsNumericUpDown");
                // Check Time is set to 2000 and then discarded, which must bring the box back to
                // 1000.
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Check Time");
                Set(form, () => number.Value = 2000);
                Click(form, "DiscardChanges_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => OnWindowThread(form, () => number.Value) == 1000));
                WaitIdle(form);
                // A value set again survives switching to Probes and back, so the change is held
                // while another setting shows.
                Set(form, () => number.Value = 2000);
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Probes");
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Check Time");
                Assert.Equal(2000, OnWindowThread(form, () => number.Value));

                var probe = Field<TeamSettingProbe>(settings, "teamSettingProbe");
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Probes");
                // The option texts are sorted before comparing, so their order in the box does not
                // matter.
                Assert.Equal(new[] { "Broadcast Probes", "Disabled", "Multicast Probes" }, OnWindowThread(form, () => probe.ProbesCombobox.Items.Cast<string>().OrderBy(item => item).ToArray()));
                Set(form, () => probe.ProbesCombobox.SelectedItem = "Disabled");
                // Choosing Disabled greys out the probe options group.
                Assert.False(OnWindowThread(form, () => probe.ProbesOptionsGroupBox.Enabled));
                // Switching away and back before choosing Multicast Probes keeps the probe change
                // pending for Apply.
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Check Time");
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Probes");
                Set(form, () => probe.ProbesCombobox.SelectedItem = "Multicast Probes");

                var monitoring = Field<TeamSettingConnectionMonitoring>(settings, "teamSettingConnectionMonitoring");
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Connection Monitoring");
                // The target IP button is enabled only after monitoring is set to Enabled.
                Assert.False(OnWindowThread(form, () => monitoring.CMModifyTargetIPsButton.Enabled));
                Set(form, () => monitoring.CMCombobox.SelectedItem = "Enabled");
                Assert.True(OnWindowThread(form, () => monitoring.CMModifyTargetIPsButton.Enabled));
                Post(monitoring, "CMModifyTargetIPsButton_Click");
                var dialog = OpenForm<ModifyTargetIPs>();
                // Adds an address with Click when it should be taken; when a refusal key is given
                // it posts instead, so the box can be answered and its text compared.
                void Add(string address, string refusal = null)
                {
                    Set(dialog, () => dialog.IPTextbox.Text = address);
                    if(refusal == null)
                        Click(dialog, "AddNewTargetIPAddress_Click");
                    else
                    {
                        Post(dialog, "AddNewTargetIPAddress_Click");
                        Assert.Equal(new[] { Message(refusal) }, Answer(DialogResult.OK));
                    }
                }
                Add("10.0.0.1");
                // Adding the same address twice is refused with ACUTargetIPExists.
                Add("10.0.0.1", "ACUTargetIPExists");
                foreach(var address in new[] { "10.0.0.2", "10.0.0.3", "10.0.0.4", "10.0.0.5" })
                    Add(address);
                // With five addresses in the list, a sixth is refused with ACUTargetIPMax.
                Add("10.0.0.6", "ACUTargetIPMax");
                Set(dialog, () => dialog.TargetIPAddressCheckListView.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == "10.0.0.5").Checked = false);
                Click(dialog, "CloseButton_Click");
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.2", "10.0.0.3", "10.0.0.4" }, OnWindowThread(form, () => monitoring.CMListbox.Items.Cast<string>().ToArray()));

                Apply(form);
                // Stored values carry typed prefixes: check time is stored as i64:2000, and the
                // probe type and monitoring switch both as i64:1.
                Assert.Equal(("i64:2000", "i64:1", "i64:1"), ((string)TeamSetting(machine, "CheckTime").Attribute("RegistryValue"), (string)TeamSetting(machine, "ProbePacketType").Attribute("RegistryValue"), (string)TeamSetting(machine, "ConnMonEnabled").Attribute("RegistryValue")));
                Assert.Equal(("str[]:10.0.0.1|10.0.0.2|10.0.0.3|10.0.0.4", "str[]:10.0.0.5"), ((string)TeamSetting(machine, "ConnMonClients").Attribute("RegistryValue"), (string)TeamSetting(machine, "ConnMonClientsDisabled").Attribute("RegistryValue")));

                // The team is removed outside the program while a change waits.
                Set(form, () => settings.TeamSettingsListbox.SelectedItem = "Check Time");
                Set(form, () => number.Value = 3000);
                var changed = machine.Machine;
                changed.Root.Elements("IANet_TeamOfAdapters").Remove();
                machine.Save(changed);
                Click(form, "DiscardChanges_Click");
                // Discard is confirmed with Yes; the program then reports the outside change, and
                // the tree must drop Team1 while I350 stays.
                Answer(DialogResult.Yes);
                Assert.Equal(new[] { Message("ACUChangeDetectedRefresh") }, Answer(DialogResult.OK));
                Assert.True(Eventually(() => Node(form, "Team1") == null && Node(form, I350) != null));
                WaitIdle(form);
            });
        }

        [Fact]
        public void AnAdaptersTeamingTabJoinsMovesAndLeavesTeamsAndSetsItsPriority()
        {
            using var machine = TwoTeams();
            RunPROSet(form =>
            {
                var team = Field<ComboBox>(form.teaming, "TeamCombobox");
                var priority = Field<ComboBox>(form.teaming, "PriorityCombobox");
                // With the tab seen and no team chosen, an advanced setting still applies.
                OpenTeamingTab(form, I350);
                Click(form, "AdapterTab_Click");
                Set(form, () => form.adapterSettings.ASList.SelectedItem = "Flow Control");
                Set(form, () => form.adapterSettings.AScomboBox.SelectedItem = "Disabled");
                Apply(form);
                // Flow Control set to Disabled must be stored as i64:0 on the adapter's first
                // child element.
                Assert.Equal("i64:0", (string)Adapter(machine.Machine, I350).Elements().First().Attribute("RegistryValue"));

                OpenTeamingTab(form, I350);
                // Joining Team1 raises a question that Yes confirms before the tree shows I350
                // under it.
                Set(form, () => team.SelectedItem = "Team1");
                Click(form, "ApplyChanges_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => Children(form, "Team1")?.Contains(I350) == true));
                WaitIdle(form);

                OpenTeamingTab(form, I350);
                // Choosing the primary priority stores I350 as Team1's PrimaryAdapter.
                Set(form, () => priority.SelectedItem = Message("ACUPrimaryText"));
                Apply(form);
                Assert.Equal(I350, (string)Team(machine, "Team1").Attribute("PrimaryAdapter"));

                OpenTeamingTab(form, I350);
                // Moving I350 to Team2 must also reset Team1's stored primary to NotSet.
                Set(form, () => team.SelectedItem = "Team2");
                Apply(form);
                Assert.True(Eventually(() => Children(form, "Team2")?.Contains(I350) == true));
                Assert.Equal("NotSet", (string)Team(machine, "Team1").Attribute("PrimaryAdapter"));
                WaitIdle(form);

                // Remove From Team works after a move as before one.
                OpenTeamingTab(form, I350);
                Click(form, "RemoveFromTeamButton_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => Node(form, I350)?.Parent == null));
                WaitIdle(form);

                OpenTeamingTab(form, X710 + " #2");
                // Choosing the unteamed entry in the team box takes X710 #2 out of Team1 once the
                // question is confirmed.
                Set(form, () => team.SelectedItem = Message("ACUUnteamedText"));
                Click(form, "ApplyChanges_Click");
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => Node(form, X710 + " #2")?.Parent == null));
                WaitIdle(form);
            });
        }

        [Fact]
        public void DiscardOnAnAdaptersTeamingTabShowsItsStoredTeamAndPriority()
        {
            // Team1's primary is stored as X710, which Discard must show again as the primary
            // text.
            using var machine = TwoTeams(X710);
            RunPROSet(form =>
            {
                var team = Field<ComboBox>(form.teaming, "TeamCombobox");
                var priority = Field<ComboBox>(form.teaming, "PriorityCombobox");
                OpenTeamingTab(form, X710);
                Set(form, () => team.SelectedItem = "Team2");
                Click(form, "DiscardChanges_Click");
                Answer(DialogResult.Yes);
                // Team box, priority box and Apply state are compared as one tuple: Team1, the
                // primary text, and disabled.
                Assert.True(Eventually(() => OnWindowThread(form, () => (team.Text, priority.Text, form.ApplyChanges.Enabled)) == ("Team1", Message("ACUPrimaryText"), false)));
                WaitIdle(form);
            });
        }

        [Fact]
        public void ModifyTargetIPsChecksTheAddressItAddsAndRemovesOneOnlyFromItsRemoveColumn()
        {
            using var machine = new NetworkMachine();
            machine.RemoveMissingMember();
            RunPROSet(form =>
            {
                Select(form, "Team1");
                WaitIdle(form);
                var monitoring = Field<TeamSettingConnectionMonitoring>(form.teamSettings, "teamSettingConnectionMonitoring");
                Set(form, () => form.teamSettings.TeamSettingsListbox.SelectedItem = "Connection Monitoring");
                Set(form, () => monitoring.CMCombobox.SelectedItem = "Enabled");
                Post(monitoring, "CMModifyTargetIPsButton_Click");
                var dialog = OpenForm<ModifyTargetIPs>();
                var list = dialog.TargetIPAddressCheckListView;
                string[] Addresses() => OnWindowThread(dialog, () => list.Items.Cast<ListViewItem>().Select(item => item.SubItems[1].Text).ToArray());
                foreach(var address in new[] { "10.0.0.10", "10.0.0.1", "10.0.0.2" })
                {
                    Set(dialog, () => dialog.IPTextbox.Text = address);
                    Click(dialog, "AddNewTargetIPAddress_Click");
                }
                // Every added address starts out checked.
                Assert.True(OnWindowThread(dialog, () => list.Items.Cast<ListViewItem>().All(item => item.Checked)));
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.10", "10.0.0.2" }, Addresses());

                // A click on the address leaves it; a click on its remove mark, after the designer's columns, removes it.
                void ClickOn(string address, int column) => Set(dialog, () =>
                {
                    var item = list.Items.Cast<ListViewItem>().First(row => row.SubItems[1].Text == address);
                    // x is the summed width of the columns before the target column plus 5, a
                    // point just inside it; with column 2 and widths a and b, x = a + b + 5. y is
                    // the middle of the item's row.
                    int x = list.Columns.Cast<ColumnHeader>().Take(column).Sum(header => header.Width) + 5;
                    // OnMouseClick is protected on Control, so it is invoked by reflection to
                    // deliver the click to the list.
                    typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, item.Bounds.Top + item.Bounds.Height / 2, 0) });
                });
                // A click on column 1, the address, leaves the count at three; a click on column 2
                // removes 10.0.0.2.
                ClickOn("10.0.0.2", 1);
                Assert.Equal(3, OnWindowThread(dialog, () => list.Items.Count));
                ClickOn("10.0.0.2", 2);
                Assert.Equal(new[] { "10.0.0.1", "10.0.0.10" }, Addresses());

                Click(dialog, "CloseButton_Click");
                Apply(form);
                // After Apply the two remaining addresses are stored joined by "|", and the
                // disabled list is stored empty.
                Assert.Equal(("str[]:10.0.0.1|10.0.0.10", "str[]:"), ((string)TeamSetting(machine, "ConnMonClients").Attribute("RegistryValue"), (string)TeamSetting(machine, "ConnMonClientsDisabled").Attribute("RegistryValue")));
            });
        }
    }
}
