using IAStorCommon;
using SSI_Managed;
using System;
using System.ComponentModel;
using System.Linq;

namespace Components
{
    /// <summary>
    /// Polls the storage system and turns what changed into storage events: drives and volumes
    /// that appear or disappear, and drive status or volume state changes.
    /// </summary>
    public class StoragePolling : IDisposable
    {
        private readonly StorageManagementBase management;

        public StoragePolling(ref StorageManagementBase management, TimeSpan interval)
        {
            this.management = management;
            PollingManager = new PollingManager(Poll, interval);
        }

        public event Action<Drive> DriveAddedEvent;

        public event Action<Drive> DriveRemovedEvent;

        public event Action<Volume> VolumeAddedEvent;

        public event Action<Volume> VolumeRemovedEvent;

        public event Action<StorageEvent> StorageEventRaised;

        /// <summary>
        /// Raised after each poll that read the storage system, with its events already raised.
        /// </summary>
        public event Action Polled;

        public PollingManager PollingManager { get; }

        public void DrivePropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            var drive = (Drive)sender;
            if(e.PropertyName == nameof(Drive.Status))
            {
                Raise(StorageEventType.DriveStatusChanged, drive.Status switch
                {
                    ssi_drive_status.offline => EventSeverity.error,
                    ssi_drive_status.degraded => EventSeverity.warning,
                    _ => EventSeverity.information
                }, drive.SerialNumber, drive.Status);
            }
        }

        public void VolumePropertyChangedEventHandler(object sender, PropertyChangedEventArgs e)
        {
            var volume = (Volume)sender;
            if(e.PropertyName == nameof(Volume.State))
            {
                Raise(StorageEventType.VolumeStateChanged, volume.State switch
                {
                    ssi_volume_state.failed => EventSeverity.error,
                    ssi_volume_state.normal => EventSeverity.information,
                    _ => EventSeverity.warning
                }, volume.Name, volume.State);
            }
        }

        public void DriveAddedEventHandler(Drive drive) => Raise(StorageEventType.DriveAdded, EventSeverity.information, drive.SerialNumber);

        public void DriveRemovedEventHandler(Drive drive) => Raise(StorageEventType.DriveRemoved, EventSeverity.warning, drive.SerialNumber);

        public void VolumeAddedEventHandler(Volume volume) => Raise(StorageEventType.VolumeAdded, EventSeverity.information, volume.Name);

        public void VolumeRemovedEventHandler(Volume volume) => Raise(StorageEventType.VolumeRemoved, EventSeverity.information, volume.Name);

        public void Dispose() => PollingManager.Dispose();

        private void Raise(StorageEventType type, EventSeverity severity, params object[] arguments)
        {
            StorageEventRaised?.Invoke(new StorageEvent(type, severity, arguments));
        }

        /// <summary>
        /// Reads the storage system again; updates of known drives and volumes raise their
        /// PropertyChanged, and the ones that came or went are handed to the added and removed
        /// events, and Polled follows. Without the storage service the poll is skipped.
        /// </summary>
        private void Poll()
        {
            var drives = management.Drives.Values.ToArray();
            var volumes = management.Volumes.Values.ToArray();
            try
            {
                management.SetAllControllersInfo();
                management.SetAllArraysInfo();
                management.SetAllVolumesInfo();
                management.SetAllDrivesInfo();
            }
            catch(NativeException)
            {
                return;
            }

            foreach(var volume in management.Volumes.Values.Except(volumes))
                VolumeAddedEvent?.Invoke(volume);
            foreach(var volume in volumes.Except(management.Volumes.Values))
                VolumeRemovedEvent?.Invoke(volume);
            foreach(var drive in management.Drives.Values.Except(drives))
                DriveAddedEvent?.Invoke(drive);
            foreach(var drive in drives.Except(management.Drives.Values))
                DriveRemovedEvent?.Invoke(drive);
            Polled?.Invoke();
        }
    }
}
