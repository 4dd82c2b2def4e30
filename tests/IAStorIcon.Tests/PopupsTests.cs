/*
 * Tests Popups against simulated storage given as XML elements of the kind SSI_Managed reads. One
 * theory loads controllers, volumes and drives into Popups.Management and checks that the reported
 * system state is the most severe one present. One fact starts the poller, rewrites the simulated
 * storage, and checks the storage events it raises.
 */
using IAStorCommon;
using System.Collections.Concurrent;
using System.Linq;
using Xunit;
using static IAStorIcon.Tests.SimulatedMachine;

namespace IAStorIcon.Tests
{
    public class PopupsTests
    {
        /// <summary>
        /// Rows run from most to least severe. A failed volume gives Error even beside a degraded
        /// drive and an expired trial. A paused rebuild or a degraded drive gives Warning over an
        /// expired trial. One expired controller among enabled ones gives TrialExpired. An expired
        /// trial on a controller whose Vmd is false counts for nothing, so that row is Ok.
        /// </summary>
        [Theory]
        [InlineData("<volume Id='0' State='failed'/><drive SerialNumber='D1' Status='degraded'/><controller Id='c' Vmd='true' TrialState='expired'/>", SystemState.Error)]
        [InlineData("<volume Id='0' State='initialization_or_rebuilding_paused'/><controller Id='c' Vmd='true' TrialState='expired'/>", SystemState.Warning)]
        [InlineData("<drive SerialNumber='D1' Status='degraded'/><controller Id='c' Vmd='true' TrialState='expired'/>", SystemState.Warning)]
        [InlineData("<controller Id='c' Vmd='true' TrialState='enabled'/><controller Id='d' Vmd='true' TrialState='expired'/>", SystemState.TrialExpired)]
        [InlineData("<controller Id='c' Vmd='true' TrialState='enabled'/>", SystemState.TrialEnabled)]
        [InlineData("<controller Id='c' Vmd='false' TrialState='expired'/><volume Id='0' State='normal'/>", SystemState.Ok)]
        public void TheMostSevereStateWins(string storage, SystemState expected)
        {
            using var machine = new SimulatedMachine(storage);
            using var popups = new Popups();
            // Controllers, volumes and drives are each loaded before the state is asked for.
            popups.Management.SetAllControllersInfo();
            popups.Management.SetAllVolumesInfo();
            popups.Management.SetAllDrivesInfo();

            Assert.Equal(expected, popups.GetCurrentSystemState());
        }

        [Fact]
        public void ThePollerFindsDrivesAndVolumesThatCameWentOrChanged()
        {
            using var machine = new SimulatedMachine(
                "<volume Id='0' Name='Volume_0000' State='normal'/><volume Id='1' Name='Volume_0001' State='normal'/>" +
                "<drive SerialNumber='D1' Status='normal'/><drive SerialNumber='D2' Status='normal'/>");
            using var popups = new Popups();
            var events = new ConcurrentQueue<StorageEvent>();
            popups.Poller.StorageEventRaised += events.Enqueue;
            Assert.True(popups.Initialize());

            // A renamed volume is no storage event; its state is.
            machine.Storage = "<volume Id='0' Name='Renamed' State='degraded'/><volume Id='2' Name='Volume_0002' State='normal'/>" +
                "<drive SerialNumber='D1' Status='offline'/><drive SerialNumber='D3' Status='normal'/>";

            // Six events are awaited: a change for volume 0 and drive D1, volume 2 and drive D3
            // added, and volume 1 and drive D2 removed. They come from the poller rather than from
            // this call, so the test polls until they arrive.
            Assert.True(Eventually(() => events.Count >= 6));
            // State changes come first, then volume additions and removals, then drive ones. A
            // removed drive is a warning while a removed volume is only information, and the
            // message names the volume by its new name.
            Assert.Equal(new[]
            {
                (StorageEventType.VolumeStateChanged, EventSeverity.warning, "Volume Renamed is now degraded."),
                (StorageEventType.DriveStatusChanged, EventSeverity.error, "Drive D1 is now offline."),
                (StorageEventType.VolumeAdded, EventSeverity.information, "Volume Volume_0002 was added."),
                (StorageEventType.VolumeRemoved, EventSeverity.information, "Volume Volume_0001 was removed."),
                (StorageEventType.DriveAdded, EventSeverity.information, "Drive D3 was added."),
                (StorageEventType.DriveRemoved, EventSeverity.warning, "Drive D2 was removed."),
            }, events.Select(e => (e.Type, e.Severity, e.GetMessage(L10N.CultureSupport.EnglishCulture))));
            // Dropping volume 1 and adding volume 2 leaves two volumes, 0 and 2.
            Assert.Equal(2, popups.Management.Volumes.Count);
        }
    }
}
