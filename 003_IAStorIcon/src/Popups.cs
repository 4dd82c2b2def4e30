using Components;
using IAStorCommon;
using SSI_Managed;
using System;
using System.Linq;

namespace IAStorIcon
{
    /// <summary>
    /// Managing in-box popups.
    /// </summary>
	internal class Popups : IDisposable
	{
        private readonly StorageManagementBase management;

        private bool isDisposed;

        /// <summary>
        ///     Constructor for drive and volume popup management.
        /// </summary>
        public Popups()
		{
			management = new StorageManagementBase();
			// The poller gets the management object by reference and polls every 3 seconds.
			Poller = new StoragePolling(ref management, TimeSpan.FromSeconds(3));
        }

        /// <summary>
        ///     Getter for Management.
        /// </summary>
        public StorageManagementBase Management => management;
        /// <summary>
        ///     Property to get the Poller.
        /// </summary>
        public StoragePolling Poller { get; }

        /// <summary>
        ///     Disposes an instance of Popups.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
		/// Get system state enum using management information.
		/// </summary>
		/// <returns>The corresponding system state.</returns>
        public SystemState GetCurrentSystemState()
        {
            // Return the most severe state that was found, including volumes, disks, and trials.
            if(management.Volumes.Values.Any(volume => volume.State == ssi_volume_state.failed) ||
                management.Drives.Values.Any(drive => drive.Status == ssi_drive_status.offline))
            {
                return SystemState.Error;
            }
            
            // The order sets precedence: Error, then Warning, then TrialExpired, then
            // TrialEnabled. No volumes, drives or controllers yields Ok.
            if(management.Volumes.Values.Any(volume => volume.State is
                ssi_volume_state.degraded or
                ssi_volume_state.initialization_or_rebuilding_paused) ||
                    management.Drives.Values.Any(drive => drive.Status == ssi_drive_status.degraded))
            {
                return SystemState.Warning;
            }
            
            // Materialized once so both trial checks use the same controller snapshot.
            var vmdControllers = management.GetVmdControllers().ToArray();
            if(vmdControllers.Any(controller => controller.TrialState == ssi_trial_state.expired))
            {
                return SystemState.TrialExpired;
            }
            
            if(vmdControllers.Any(controller => controller.TrialState == ssi_trial_state.enabled))
            {
                return SystemState.TrialEnabled;
            }

            return SystemState.Ok;
        }

        /// <summary>
        ///     Method which initialize new instance of <see cref="Popups"/> (<see cref="StoragePolling"/> and drive/volume releated objects)
        /// </summary>
		/// <returns>True if the initialization succeeded.</returns>
		public bool Initialize()
		{
			// If any query throws NativeException, false is returned before handlers are attached
			// or polling starts. Info already loaded by earlier calls stays in Management.
			try
			{
				Management.SetAllControllersInfo();
				Management.SetAllArraysInfo();
				Management.SetAllVolumesInfo();
				Management.SetAllDrivesInfo();
            } catch(NativeException)
			{
				return false;
			}

			// Only drives and volumes present now are hooked here. Later arrivals are hooked
			// through OnDriveAdded and OnVolumeAdded.
			foreach(var (_, drive) in Management.Drives)
			{
				drive.PropertyChanged += Poller.DrivePropertyChangedEventHandler;
			}

			foreach(var (_, volume) in Management.Volumes)
			{
				volume.PropertyChanged += Poller.VolumePropertyChangedEventHandler;
			}

			// Subscribed before polling starts, so additions and removals found by the first poll
			// are not missed.
			Poller.DriveAddedEvent += OnDriveAdded;
			Poller.DriveRemovedEvent += OnDriveRemoved;
			Poller.VolumeAddedEvent += OnVolumeAdded;
			Poller.VolumeRemovedEvent += OnVolumeRemoved;

			//start storage server polling for failures
			_ = Poller.PollingManager.StartAsync();

			// StartAsync is not awaited, so true means polling was started, not that a poll
			// completed.
			return true;
		}

        /// <summary>
        ///     Dispose method to properly dispose memory located in unmanaged code
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated Dispose calls do nothing after the first.
            if (isDisposed)
                return;

            if (disposing)
            {
                // Unhooked before the poller and management are disposed, so no handler fires
                // against released objects.
                Poller.DriveAddedEvent -= OnDriveAdded;
                Poller.DriveRemovedEvent -= OnDriveRemoved;
                Poller.VolumeAddedEvent -= OnVolumeAdded;
                Poller.VolumeRemovedEvent -= OnVolumeRemoved;

                foreach (var (_, drive) in management.Drives)
                {
                    drive.PropertyChanged -= Poller.DrivePropertyChangedEventHandler;
                }

                foreach (var (_, volume) in management.Volumes)
                {
                    volume.PropertyChanged -= Poller.VolumePropertyChangedEventHandler;
                }

                // The poller is disposed before management because it holds a reference to it.
                Poller.Dispose();

                // Free managed storage management pointer and release reference.
                management.Dispose();
            }


            isDisposed = true;
        }

        /// <summary>
        ///     Property setter which set PropertyChanged event for new <see cref="Drive"/>
        /// </summary>
        /// <param name="drive">new <see cref="Drive"/> added to management <see cref="Drive"/> list</param>
        private void OnDriveAdded(Drive drive)
        {
            // Hooked before forwarding, so property changes on the new drive are seen from the
            // start.
            drive.PropertyChanged += Poller.DrivePropertyChangedEventHandler;
            Poller.DriveAddedEventHandler(drive);
        }

        /// <summary>
        ///     Property setter which remove PropertyChanged event from <see cref="Drive"/>
        /// </summary>
        /// <param name="drive">removed <see cref="Drive"/> from management <see cref="Drive"/> list</param>
        private void OnDriveRemoved(Drive drive)
        {
            drive.PropertyChanged -= Poller.DrivePropertyChangedEventHandler;
            Poller.DriveRemovedEventHandler(drive);
        }

        /// <summary>
        ///     Property setter which set PropertyChanged event for new <see cref="Volume"/>
        /// </summary>
        /// <param name="volume">new <see cref="Volume"/> added to management <see cref="Volume"/> list</param>
        private void OnVolumeAdded(Volume volume)
        {
            volume.PropertyChanged += Poller.VolumePropertyChangedEventHandler;
            Poller.VolumeAddedEventHandler(volume);
        }

        /// <summary>
        ///     Property setter which remove PropertyChanged event from <see cref="Volume"/>
        /// </summary>
        /// <param name="volume">removed <see cref="Volume"/> from management <see cref="Volume"/> list</param>
        private void OnVolumeRemoved(Volume volume)
        {
            volume.PropertyChanged -= Poller.VolumePropertyChangedEventHandler;
            Poller.VolumeRemovedEventHandler(volume);
        }
    }
}
