/*
 * Drives the PROSet window end to end against a NetworkMachine, whose Machine document the tests
 * read, edit and Save back to set which adapters and teams the program sees. Every test creates
 * its own NetworkMachine in a using declaration. All tests but the start-up one run their checks
 * inside RunPROSet, reading and changing controls through OnWindowThread, Click, Select and Field.
 * Results that arrive later, such as outside changes, background runs or message boxes, are
 * awaited through Eventually. WaitIdle separates steps that start work in the window. The string
 * constants are display names of adapters in the different states the tree and panels show.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using static Intel.Network.Tests.NetworkMachine;

namespace Intel.Network.Tests
{
    public class PROSetTests
    {
        private const string I350 = "Intel(R) Ethernet Server Adapter I350-T2";

        /// <summary>
        /// A second port of the same model, told apart from I350 only by the " #2" suffix; the
        /// tests expect it disabled at start.
        /// </summary>
        private const string DisabledI350 = "Intel(R) Ethernet Server Adapter I350-T2 #2";

        /// <summary>
        /// Expected in recovery mode; with " #2" appended, the same name is the adapter the tests
        /// expect in safe mode.
        /// </summary>
        private const string RecoveryE810 = "Intel(R) Ethernet Controller E810-C for QSFP";

        /// <summary>
        /// Expected to show the not-supported panel when selected.
        /// </summary>
        private const string UnsupportedI219 = "Intel(R) Ethernet Connection I219-LM";

        /// <summary>
        /// Name of Team1's first member; the suffixes " #2" and " #3" give the other two.
        /// </summary>
        private const string X710 = "Intel(R) Ethernet Controller X710 for 10GbE SFP+";

        /// <summary>
        /// Team1's member whose hardware is missing, shown grey with the phantom tooltip.
        /// </summary>
        private const string MissingX710 = "Intel(R) Ethernet Controller X710 for 10GbE SFP+ #3";

        /// <summary>
        /// Returns the node's ImageIndex and ToolTipText as one tuple, so a single assertion checks
        /// icon and tooltip together; a node that is not in the tree gives (-1, null) instead of
        /// throwing.
        /// </summary>
        private static (int, string) State(PROSet form, string node) => OnWindowThread(form, () => (Node(form, node)?.ImageIndex ?? -1, Node(form, node)?.ToolTipText));

        /// <summary>
        /// Each row sets an OS build and a program version that the start-up checks refuse, with
        /// the resource key of the message expected for that refusal.
        /// </summary>
        [Theory]
        [InlineData(20348, "1.0.0.0", "ACUIncompatibleVersion")]
        [InlineData(17000, "30.0.0.0", "ACUNoOSSupport")]
        public void StartUpChecksStopWithTheirMessage(int osBuild, string version, string message)
        {
            using var machine = new NetworkMachine();
            // Both Dmix values are saved first so the finally block can put them back; without
            // that the forged build and version would stay in place for every later test.
            object oldBuild = Dmix.GetValue("OSBuildNumber"), oldVersion = Dmix.GetValue("PROSetVersion");
            Dmix.SetValue("OSBuildNumber", osBuild);
            Dmix.SetValue("PROSetVersion", version);
            try
            {
                // Main is private and static, so it is found by reflection and run on its own
                // thread, leaving the test thread free to close the box Main shows and to wait for
                // Main to return.
                var main = new Thread(() => typeof(PROSet).Assembly.GetType("Intel.Network.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
                main.Start();
                string[] shown = null;
                // The lambda keeps the last non-empty set of closed box texts, which the next
                // assertion compares against exactly one expected message.
                Assert.True(Eventually(() => (shown = CloseMessageBoxes()).Length > 0));
                Assert.Equal(new[] { Message(message) }, shown);
                // Main must return within ten seconds once its box is closed, and no PROSet form
                // may be left open, so the check stopped start-up instead of only warning.
                Assert.True(main.Join(10000));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), form => form is PROSet);
            }
            finally
            {
                Dmix.SetValue("OSBuildNumber", oldBuild);
                Dmix.SetValue("PROSetVersion", oldVersion);
            }
        }

        [Fact]
        public void TheTreeShowsAdaptersAndTeamsWithTheirStateAndFollowsChanges()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                // The working I350 has an empty tooltip, not a null one.
                Assert.Equal((PROSet.GREEN_ADAPTER_ICON, ""), State(form, I350));
                Assert.Equal((PROSet.GREEN_DOWN_ADAPTER_ICON, Message("ACUDisabledTooltip")), State(form, DisabledI350));
                Assert.Equal((PROSet.YELLOW_BANG_ICON, Message("ACURecoveryModeTooltip")), State(form, RecoveryE810));
                Assert.Equal((PROSet.GREY_ADAPTER_ICON, Message("ACUPhantomTooltip")), State(form, MissingX710));
                // Team1's members are compared in tree order, with the missing member last.
                Assert.Equal(new[] { X710, X710 + " #2", MissingX710 }, OnWindowThread(form, () => Node(form, "Team1").Nodes.Cast<TreeNode>().Select(node => node.Text).ToArray()));

                // Values are written in the machine's typed "u32:" form; clearing the error code
                // turns the disabled port into a working one, which the tree shows after the
                // refresh handler runs.
                machine.Change(DisabledI350, "ConfigManagerErrorCode", "u32:0");
                Click(form, "AdapterRefresh_Click");
                Assert.True(Eventually(() => State(form, DisabledI350).Item1 == PROSet.GREEN_ADAPTER_ICON));

                // The selected adapter disappears while its status is being followed.
                Select(form, I350);
                // Waiting here makes the removal happen after the selection has settled, so it is
                // met while the adapter's status is being followed.
                WaitIdle(form);
                var changed = machine.Machine;
                Adapter(changed, I350).Remove();
                // The edited document is written back with Save, the step at which the program can
                // see the removal.
                machine.Save(changed);
                string[] shown = null;
                Assert.True(Eventually(() => (shown = CloseMessageBoxes()).Length > 0));
                Assert.Equal(new[] { Message("ACUChangeDetectedRefresh") }, shown);
                // After the refresh message is closed, the removed adapter must also be gone from
                // the tree's top-level nodes.
                Assert.True(Eventually(() => OnWindowThread(form, () => !Field<TreeView>(form, "MiniportTreeView").Nodes.Cast<TreeNode>().Any(node => node.Text == I350))));
            });
        }

        [Fact]
        public void AnAdapterShowsItsInformationAndTheTimerFollowsItsStatus()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, I350);
                // A label reading e1rexpress in the information table shows the table was filled
                // for the selected adapter.
                Assert.True(Eventually(() => OnWindowThread(form, () => form.AdapterInformation.Visible
                    && form.AdapterInformation.AITable.Controls.Cast<Control>().Any(label => label.Text == "e1rexpress"))));
                // Each value text is its resource label followed by the value, so before any speed
                // is set the line reads the speed label then "Not connected".
                Assert.True(Eventually(() => OnWindowThread(form, () => form.AdapterInformation.SpeedValue.Text) == Message("ACUAISpeedName") + "Not connected"));

                // With Speed at 1000000000, the next check expects the speed line to end in "1
                // Gbps".
                machine.Change(I350, "Speed", "u64:1000000000");
                machine.Change(I350, "Temperature", "u32:3");
                Assert.True(Eventually(() => OnWindowThread(form, () => form.AdapterInformation.SpeedValue.Text) == Message("ACUAISpeedName") + "1 Gbps"));
                Assert.True(Eventually(() => OnWindowThread(form, () => form.AdapterInformation.TemperatureValue.Text) == Message("ACUAITemperatureName") + "Alarm"));

                // Disabled while its Teaming/VLANs tab shows, it shows only its disabled panel.
                Click(form, "ANSTab_Click");
                WaitIdle(form);
                // This error code is written while the Teaming/VLANs tab is open; the check then
                // needs the error panel shown with both the teaming and VLAN panels hidden.
                machine.Change(I350, "ConfigManagerErrorCode", "u32:22");
                Assert.True(Eventually(() => OnWindowThread(form, () => form.ErrorAdapter.Visible && !form.teaming.Visible && !form.VLANs.Visible)));
            });
        }

        [Fact]
        public void CollapsedPanelsExpandToTheHeightTheyHad()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                // CollapseAndExpand gives three heights: index 1 must be below index 0, and index
                // 2 must match index 0 exactly, so expanding restores the height the panel had.
                void ExpandsToItsHeight(Control panel, string arrow)
                {
                    var heights = CollapseAndExpand(panel, arrow);
                    Assert.True(heights[1] < heights[0]);
                    Assert.Equal(heights[0], heights[2]);
                }
                // X710 is selected for the DCB panel, then I350's teaming tab for the VLAN and
                // teaming panels, then Team1 for the three team panels, so each panel is measured
                // while it shows.
                Select(form, X710);
                WaitIdle(form);
                ExpandsToItsHeight(form.dcb, "DCBArrow_Click");
                OpenTeamingTab(form, I350);
                ExpandsToItsHeight(form.VLANs, "VLANArrow_Click");
                ExpandsToItsHeight(form.teaming, "TeamingArrow_Click");
                Select(form, "Team1");
                WaitIdle(form);
                ExpandsToItsHeight(form.TeamInfo, "TeamInfoArrow_Click");
                ExpandsToItsHeight(form.teamMembers, "TeamMembersArrow_Click");
                ExpandsToItsHeight(form.teamSettings, "TeamSettingsArrow_Click");
            });
        }

        /// <summary>
        /// Rows pair each adapter in an unmanageable state with the resource key of its panel
        /// title; the second E810 port is the safe-mode case.
        /// </summary>
        [Theory]
        [InlineData(DisabledI350, "ACUAdapterDisabled")]
        [InlineData(UnsupportedI219, "ACUAdapterNotSupported")]
        [InlineData(RecoveryE810, "ACURecoveryModePanelTitle")]
        [InlineData(RecoveryE810 + " #2", "ACUSafeModePanelTitle")]
        [InlineData(MissingX710, "ACUHwMissingPanelTitle")]
        public void AnAdapterThatCantBeManagedShowsItsStatePanel(string adapter, string title)
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, adapter);
                Assert.True(Eventually(() => OnWindowThread(form, () => form.ErrorAdapter.Visible && form.ErrorAdapter.ErrorAdapterLabel.Text == Message(title))));
                // Read once after the error panel has appeared, so the information panel must
                // already be hidden at that point.
                Assert.False(OnWindowThread(form, () => form.AdapterInformation.Visible));
            });
        }
    
        [Fact]
        public void DiagnosticsRunTheTestsAndShowTheirResults()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, I350);
                WaitIdle(form);
                // Each row is a diagnostics button handler paired with the text fragments its run
                // must put into the result box.
                foreach(var (button, results) in new[]
                {
                    ("CableTestsButton_Click", new[] { "Cable Quality : Failed", "Cable fault: open" }),
                    ("ConnectionTestsButton_Click", new[] { "Link Test : Failed", "No link" }),
                    ("HWTestButton_Click", new[] { "Register Test\t:Passed" })
                })
                {
                    Click(form.diags, button);
                    // A second click while the run goes on starts no second run.
                    Click(form.diags, button);
                    // The box's RTF is read once for each check, and every fragment of the row
                    // must be found in it.
                    Assert.True(Eventually(() => results.All(OnWindowThread(form, () => form.diags.DiagResultTextBox.Rtf).Contains)));
                    // Letting one run end before the next button keeps the runs from overlapping.
                    WaitIdle(form);
                }
                // Splitting on "Cable Quality" gives two parts when the text holds it once; a
                // second cable run started by the double click would give three.
                Assert.Equal(2, OnWindowThread(form, () => form.diags.DiagResultTextBox.Text).Split(new[] { "Cable Quality" }, StringSplitOptions.None).Length);
            });
        }

        [Fact]
        public void IdentifyAdapterStartsAndStopsBlinking()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, I350);
                WaitIdle(form);
                // The handler is posted with BeginInvoke, so the test thread stays free to find
                // the dialog it opens.
                form.BeginInvoke((MethodInvoker)(() => form.IdentifyAdapterButton_Click(form, EventArgs.Empty)));
                IdentifyAdapter identify = null;
                // The dialog counts as ready only once it is open, its handle exists and its blink
                // button shows the start text.
                Assert.True(Eventually(() => (identify = Application.OpenForms.OfType<IdentifyAdapter>().FirstOrDefault()) != null && identify.IsHandleCreated
                    && OnWindowThread(identify, () => Field<Button>(identify, "IABlinkButton").Text) == Message("ACUIDStartBlinking")));

                Click(identify, "IABlinkButton_Click");
                // Blinking shows in the machine as a BlinkingUntil attribute on the adapter:
                // present after the first click, gone after the second.
                Assert.True(Eventually(() => Adapter(machine.Machine, I350).Attribute("BlinkingUntil") != null));
                Click(identify, "IABlinkButton_Click");
                Assert.True(Eventually(() => Adapter(machine.Machine, I350).Attribute("BlinkingUntil") == null));
                Click(identify, "IACloseButton_Click");
                Assert.True(Eventually(() => !Application.OpenForms.OfType<IdentifyAdapter>().Any()));
            });
        }

        [Fact]
        public void HelpIconsOpenTheHelpPaneTheLinkTheUserGuideAndTheSideBarAndPanelsCollapse()
        {
            using var machine = new NetworkMachine();
            RunPROSet(form =>
            {
                Select(form, I350);
                WaitIdle(form);
                bool HelpShown() => OnWindowThread(form, () => Field<Panel>(form, "HelpPanel").Visible);
                // Before each help icon the arrow handler hides the pane, so the icon's click
                // alone is what must show it again.
                foreach(var (panel, icon) in new (Control, string)[] { (form.AdapterInformation, "AdapterInfoHelpIcon_Click"), (form.diags, "DiagHelpIcon_Click") })
                {
                    Click(form, "HelpUpDownArrow_Click");
                    Assert.False(HelpShown());
                    Click(panel, icon);
                    Assert.True(HelpShown());
                }

                Click(form, "picSideBarToggle_Click");
                Assert.False(OnWindowThread(form, () => Field<Panel>(form, "panSideBar").Visible));
                Click(form, "picSideBarToggle_Click");
                Assert.True(OnWindowThread(form, () => Field<Panel>(form, "panSideBar").Visible));

                // The link handler is private, so it is invoked by reflection on the window thread
                // with a null event argument.
                OnWindowThread(form, () => typeof(PROSet).GetMethod("userGuide_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { form, null }));
                // The guide counts as opened when a UserGuide process exists; every such process
                // is then killed so none outlives the test.
                Assert.True(Eventually(() => System.Diagnostics.Process.GetProcessesByName("UserGuide").Any()));
                foreach(var guide in System.Diagnostics.Process.GetProcessesByName("UserGuide"))
                    guide.Kill();

                // Here the re-expanded height must only exceed the collapsed one; it is not
                // required to equal the first.
                var heights = CollapseAndExpand(form.AdapterInformation, "AIArrow_Click");
                Assert.True(heights[1] < heights[0] && heights[2] > heights[1]);
            });
        }
    }
}
