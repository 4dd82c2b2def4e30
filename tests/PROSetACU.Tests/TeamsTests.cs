using System;
using System.Linq;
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

        private static string Message(string name) => OutputMessages.ResourceManager.GetString(name);

        private static XElement Team(NetworkMachine machine, string name) =>
            machine.Machine.Root.Elements("IANet_TeamOfAdapters").FirstOrDefault(team => (string)team.Attribute("Caption") == name);

        private static string[] Children(PROSet form, string node) =>
            OnWindowThread(form, () => Node(form, node)?.Nodes.Cast<TreeNode>().Select(child => child.Text).ToArray());

        private static T Wait<T>(Func<T> find) where T : class
        {
            T found = null;
            Assert.True(Eventually(() => (found = find()) != null));
            return found;
        }

        private static T OpenForm<T>() where T : Form => Wait(() => Application.OpenForms.OfType<T>().FirstOrDefault());

        private static void Set(Control control, Action change) => OnWindowThread(control, () => { change(); return 0; });

        private static TeamWizard OpenWizard(PROSet form, string adapter)
        {
            Select(form, adapter);
            WaitIdle(form);
            Click(form, "ANSTab_Click");
            WaitIdle(form);
            Post(form.teaming, "CreateTeamButton_Click");
            return OpenForm<TeamWizard>();
        }

        [Fact]
        public void TheWizardCreatesATeamWithItsMembersNameModeAndPrimary()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                var wizard = OpenWizard(form, I350);
                Set(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.Items.Cast<ListViewItem>().First(item => item.SubItems[1].Text == I350 + " #2").Checked = true);
                Post(wizard, "NextButton_Click");
                // I350's VLAN moves to the team.
                Answer(DialogResult.Yes);
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible)));
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "Team2");
                Set(wizard, () => wizard.WizardStep2Panel.TeamTypeCombobox.SelectedItem = "Adaptive Load Balancing");
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep3Panel.Visible)));
                Set(wizard, () => wizard.WizardStep3Panel.PrimaryAdapterCombobox.SelectedItem = I350);
                Post(wizard, "NextButton_Click");

                Assert.True(Eventually(() => Children(form, "Team2")?.Length == 2));
                Assert.Equal(new[] { I350, I350 + " #2" }, Children(form, "Team2"));
                var team = Team(machine, "Team2");
                Assert.Equal(("AdaptiveLoadBalancing", I350, "NotSet"), ((string)team.Attribute("TeamMode"), (string)team.Attribute("PrimaryAdapter"), (string)team.Attribute("SecondaryAdapter")));
                Assert.Equal("10", (string)team.Element("IANet_Vlan").Attribute("VLANID"));
                WaitIdle(form);
            });
        }

        [Fact]
        public void TheWizardRefusesANinthMemberATakenNameAndASecondaryWithoutPrimary()
        {
            using var machine = new NetworkMachine();
            var changed = machine.Machine;
            for(int i = 3; i <= 10; i++)
            {
                var copy = new XElement(Adapter(changed, I350));
                copy.Elements().Remove();
                copy.SetAttributeValue("DeviceID", $"{{1C6A4E8B-00{i:D2}-4C3A-9D2E-5F1A2B3C4DFF}}");
                copy.SetAttributeValue("Name", $"{I350} #{i}");
                copy.SetAttributeValue("OriginalDisplayName", $"{I350} #{i}");
                changed.Root.AddFirst(copy);
            }
            machine.Save(changed);
            RunPROSet(form =>
            {
                var wizard = OpenWizard(form, I350);
                var items = OnWindowThread(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.Items.Cast<ListViewItem>().Where(item => item.SubItems[1].Text.StartsWith(I350)).ToArray());
                foreach(var item in items.Take(8))
                    Set(wizard, () => item.Checked = true);
                OnWindowThread(wizard, () => wizard.BeginInvoke((Action)(() => items[8].Checked = true)));
                Assert.Equal(new[] { Message("ACUTWStep1Max") }, Answer(DialogResult.OK));
                Assert.Equal(8, OnWindowThread(wizard, () => wizard.WizardStep1Panel.MemberAdaptersCheckListView.CheckedItems.Count));

                Set(wizard, () => items[0].Checked = false);
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible)));
                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "team1");
                Post(wizard, "NextButton_Click");
                Assert.Contains("already exists", Answer(DialogResult.OK).Single());
                Assert.True(OnWindowThread(wizard, () => wizard.WizardStep2Panel.Visible));

                Set(wizard, () => wizard.WizardStep2Panel.TeamNameTextbox.Text = "Big");
                Post(wizard, "NextButton_Click");
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.WizardStep3Panel.Visible)));
                Set(wizard, () => wizard.WizardStep3Panel.SecondaryAdapterCombobox.SelectedIndex = 1);
                Post(wizard, "NextButton_Click");
                Assert.Equal(new[] { Message("ACUTeamPrimarySetError") }, Answer(DialogResult.OK));
                Assert.True(Eventually(() => OnWindowThread(wizard, () => wizard.Enabled && wizard.WizardStep3Panel.Visible)));
                Assert.Null(Team(machine, "Big"));
            });
        }
    }
}
