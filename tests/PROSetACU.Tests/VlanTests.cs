/*
 * Tests the PROSet VLAN panel against a simulated NetworkMachine, mostly on its I350 adapter. Rows
 * and MachineVlans turn the list view and the machine's IANet_Vlan elements into sorted "ID|name"
 * strings, so the UI and the machine state can be compared directly. Create, OpenModify and
 * ApplyModify drive the dialogs by invoking their handlers by name, and they read or answer the
 * message boxes that come up. Each test builds its own machine in a using block and does its work
 * inside RunPROSet.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Intel.Network.Tests.NetworkMachine;

namespace Intel.Network.Tests
{
    public class VlanTests
    {
        private const string I350 = "Intel(R) Ethernet Server Adapter I350-T2";

        /// <summary>
        /// Skips the first subitem, joins the remaining columns and sorts the rows, so one row
        /// reads like "10|Servers|Enabled". The items are read on the window thread.
        /// </summary>
        private static string[] Rows(PROSet form) => OnWindowThread(form, () =>
            form.VLANs.VLANListview.Items.Cast<ListViewItem>().Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(sub => sub.Text))).OrderBy(row => row).ToArray());

        /// <summary>
        /// Sorted like Rows, so the result can be compared with the UI rows once their status
        /// column is removed.
        /// </summary>
        private static string[] MachineVlans(NetworkMachine machine) =>
            Adapter(machine.Machine, I350).Elements("IANet_Vlan").Select(vlan => (string)vlan.Attribute("VLANID") + "|" + (string)vlan.Attribute("VLANName")).OrderBy(row => row).ToArray();

        /// <summary>
        /// Any item whose ID is not listed is unchecked, so each call replaces the previous
        /// selection instead of adding to it.
        /// </summary>
        private static void Check(PROSet form, params string[] ids) => Set(form, () =>
        {
            foreach(ListViewItem item in form.VLANs.VLANListview.Items)
                item.Checked = ids.Contains(item.SubItems[1].Text);
        });

        /// <summary>
        /// Creates VLANs with the New VLANs dialog, clicking Create twice if asked; a refused ID
        /// leaves the dialog open with the provider's message, which is returned.
        /// </summary>
        private static string Create(PROSet form, string ids, string name = null, bool untagged = false, bool twice = false)
        {
            Post(form.VLANs, "VLANNewButton_Click");
            var dialog = Wait(() => Application.OpenForms.OfType<NewVLANs>().FirstOrDefault());
            Set(dialog, () =>
            {
                // The ID box is left empty for an untagged VLAN, so ids is ignored in that case.
                if(untagged)
                    Field<CheckBox>(dialog, "VLANUntaggedCheckBox").Checked = true;
                else
                    Field<TextBox>(dialog, "IDTextbox").Text = ids;
                if(name != null)
                    Field<TextBox>(dialog, "NameTextbox").Text = name;
            });
            Click(dialog, "CreateVLANsButton_Click");
            if(twice)
                Click(dialog, "CreateVLANsButton_Click");
            string refusal = null;
            // Passes once the dialog has closed, which means success, or once a message box
            // appears. In that case the assignment inside the lambda keeps the first message text
            // as the refusal.
            Assert.True(Eventually(() => !Application.OpenForms.OfType<NewVLANs>().Any() || (refusal = CloseMessageBoxes().FirstOrDefault()) != null));
            if(refusal != null)
            {
                // Cancel is clicked only after the dialog is enabled again following the refusal.
                Assert.True(Eventually(() => OnWindowThread(dialog, () => dialog.Enabled)));
                Click(dialog, "CancelButton_Click");
            }
            // Waits for the form to settle, so that later Rows or MachineVlans calls see the final
            // state.
            WaitIdle(form);
            return refusal;
        }

        /// <summary>
        /// Opens Modify VLAN for the VLAN with the ID.
        /// </summary>
        private static ModifyVLAN OpenModify(PROSet form, string id)
        {
            Check(form, id);
            Post(form.VLANs, "VLANModifyButton_Click");
            return Wait(() => Application.OpenForms.OfType<ModifyVLAN>().FirstOrDefault());
        }

        /// <summary>
        /// Gives the VLAN a new ID, and a new name if one is given, and applies them.
        /// </summary>
        private static void ApplyModify(ModifyVLAN dialog, string id, string name = null)
        {
            Set(dialog, () => Field<TextBox>(dialog, "ModifyIDTextbox").Text = id);
            if(name != null)
                Set(dialog, () => Field<TextBox>(dialog, "ModifyNameTextbox").Text = name);
            Click(dialog, "ApplyChangesButton_Click");
        }

        [Fact]
        public void AnAdaptersVlansAreListedAndATeamMemberShowsItsWarning()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                OpenTeamingTab(form, I350);
                // The I350 starts with one VLAN, 10 named Servers.
                Assert.Equal(new[] { "10|Servers|Enabled" }, Rows(form));
                OpenTeamingTab(form, "Intel(R) Ethernet Controller X710 for 10GbE SFP+");
                // The X710 shows the warning and hides the VLAN body.
                Assert.True(OnWindowThread(form, () => form.VLANs.VLANWarningMessage.Visible && !form.VLANs.VLANBodyPanel.Visible));

                // Bound to a virtual switch: New locks the VLANs and teaming instead of opening.
                machine.Change(I350, "Warnings", "u64:32");
                OpenTeamingTab(form, I350);
                Click(form.VLANs, "VLANNewButton_Click");
                Assert.False(OnWindowThread(form, () => form.VLANs.VLANBodyPanel.Enabled || form.teaming.TeamingBodyPanel.Enabled));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), open => open is NewVLANs);
            });
        }

        [Fact]
        public void NewVlansAreMadeOneByOneFromAListOrRangeAndUntaggedAndARefusedIdShowsItsMessage()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                OpenTeamingTab(form, I350);
                // Create is clicked twice, yet the expected list holds VLAN 20 only once.
                Assert.Null(Create(form, "20", "Web", twice: true));
                // The list and range expand to 30, 31, 32 and 40, each named by default as VLAN
                // followed by its ID.
                Assert.Null(Create(form, "30-32,40"));
                // The untagged VLAN appears with ID 0.
                Assert.Null(Create(form, null, "Native", untagged: true));
                var expected = new[] { "0|Native", "10|Servers", "20|Web", "30|VLAN30", "31|VLAN31", "32|VLAN32", "40|VLAN40" };
                // The last column, the status, is cut off before comparing with the expected rows.
                Assert.Equal(expected, Rows(form).Select(row => row.Substring(0, row.LastIndexOf('|'))));
                Assert.Equal(expected, MachineVlans(machine));

                Assert.Contains("not between 1 and 4094", Create(form, "5000"));
                // The range 8-12 overlaps the existing VLAN 10, and the whole request is refused.
                // None of 8, 9, 11 or 12 is created, as the next assertion confirms.
                Assert.Contains("already exists", Create(form, "8-12"));
                Assert.Contains("already has an untagged VLAN", Create(form, null, "Other", untagged: true));
                Assert.Contains("is not a VLAN ID", Create(form, "7-"));
                Assert.Equal(expected, MachineVlans(machine));
            });
        }

        [Fact]
        public void ARefusedModifyLeavesTheVlanAsItWas()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                OpenTeamingTab(form, I350);
                Assert.Null(Create(form, "20", "Backup"));
                var dialog = OpenModify(form, "20");
                ApplyModify(dialog, "10");
                // Exactly one message box is expected, and it is answered with OK.
                Assert.Contains("VLAN 10 already exists", Answer(DialogResult.OK).Single());
                Assert.True(Eventually(() => OnWindowThread(dialog, () => dialog.Enabled)));
                // Retrying with the VLAN's own ID 20 and a new name succeeds, so the earlier
                // refusal left VLAN 20 in place.
                ApplyModify(dialog, "20", "Backup2");
                Assert.True(Eventually(() => !Application.OpenForms.OfType<ModifyVLAN>().Any()));
                WaitIdle(form);
                Assert.Equal(new[] { "10|Servers", "20|Backup2" }, MachineVlans(machine));
            });
        }

        [Fact]
        public void AVlansIdAndNameAreModifiedAndSeveralAreRemovedAfterConfirming()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                OpenTeamingTab(form, I350);
                Assert.Null(Create(form, "20-22"));
                // Renames the original VLAN 10 to ID 11 and names it Storage.
                ApplyModify(OpenModify(form, "10"), "11", "Storage");
                Assert.True(Eventually(() => !Application.OpenForms.OfType<ModifyVLAN>().Any()));
                WaitIdle(form);
                Assert.Contains("11|Storage|Enabled", Rows(form));
                Assert.Contains("11|Storage", MachineVlans(machine));

                Check(form, "20", "22");
                Click(form.VLANs, "VLANRemoveButton_Click");
                // Remove is clicked twice, but only one confirmation is expected, carrying the
                // count 2.
                Click(form.VLANs, "VLANRemoveButton_Click");
                Assert.Equal(new[] { string.Format(Message("ACUVlanRemoveWarning"), 2) }, Answer(DialogResult.Yes));
                Assert.True(Eventually(() => Rows(form).Length == 2));
                WaitIdle(form);
                // Removing 20 and 22 leaves only 11 and 21.
                Assert.Equal(new[] { "11|Storage", "21|VLAN21" }, MachineVlans(machine));
            });
        }
    }
}
