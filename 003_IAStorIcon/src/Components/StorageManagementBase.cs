using SSI_Managed;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Components
{
    /// <summary>
    /// The storage system as the driver reports it: its controllers, arrays, volumes and drives.
    /// Volumes and drives are kept as objects that are updated in place, so a change shows as
    /// their PropertyChanged.
    /// </summary>
    public class StorageManagementBase : IDisposable
    {
        public ssi_controller_info[] Controllers { get; private set; } = new ssi_controller_info[0];

        public ssi_array_info[] Arrays { get; private set; } = new ssi_array_info[0];

        /// <summary>
        /// Concurrent, as the poller changes them while the icon reads them.
        /// </summary>
        public ConcurrentDictionary<string, Volume> Volumes { get; } = new ConcurrentDictionary<string, Volume>();

        public ConcurrentDictionary<string, Drive> Drives { get; } = new ConcurrentDictionary<string, Drive>();

        public IEnumerable<ssi_controller_info> GetVmdControllers() => Controllers.Where(controller => controller.Vmd);

        public void SetAllControllersInfo() => Controllers = ssi.ssi_get_controllers();

        public void SetAllArraysInfo() => Arrays = ssi.ssi_get_arrays();

        public void SetAllVolumesInfo() => SetAll(Volumes, ssi.ssi_get_volumes(), info => info.Id);

        public void SetAllDrivesInfo() => SetAll(Drives, ssi.ssi_get_drives(), info => info.SerialNumber);

        public void Dispose()
        {
            Volumes.Clear();
            Drives.Clear();
        }

        /// <summary>
        /// Updates the known objects, adds the new ones and removes those no longer reported.
        /// </summary>
        private static void SetAll<TObject, TInfo>(ConcurrentDictionary<string, TObject> objects, TInfo[] infos, Func<TInfo, string> key)
            where TObject : StorageObject<TInfo>, new()
        {
            foreach(var info in infos)
            {
                objects.GetOrAdd(key(info), _ => new TObject()).Update(info);
            }

            foreach(var removed in objects.Keys.Except(infos.Select(key)).ToArray())
            {
                objects.TryRemove(removed, out _);
            }
        }
    }
}
