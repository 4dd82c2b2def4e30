// Stand-in for SSI_Managed, the managed interface of the storage driver and its service, which
// can't run here. It simulates the storage system: its controllers, arrays, volumes and drives
// are read from the XML file that the SSI_SIMULATION_FILE environment variable names (a sample is
// stubs/storage.xml). The file is read anew at each call, so an edit to it is a change on the
// machine; no readable file means no storage service, and every call throws NativeException.
using System;
using System.Linq;
using System.Xml.Linq;

namespace SSI_Managed
{
    public enum ssi_volume_state { normal, degraded, failed, initialization_or_rebuilding_paused }

    public enum ssi_drive_status { normal, degraded, offline }

    public enum ssi_trial_state { disabled, enabled, expired }

    public enum ssi_volume_cache_policy { off, write_through, write_back }

    public enum ssi_raid_level { raid0, raid1, raid5, raid10 }

    public enum ssi_rwh_policy { off, distributed, journaling }

    public enum ssi_strip_size { size_4kb, size_16kb, size_64kb, size_128kb }

    public class NativeException : Exception
    {
        public NativeException(string message, Exception inner) : base(message, inner) { }
    }

    public class ssi_controller_info
    {
        public string Id;
        public bool Vmd;
        public ssi_trial_state TrialState;
    }

    public class ssi_array_info
    {
        public string Id;
        public string Name;
    }

    public class ssi_volume_info
    {
        public string Id;
        public byte ArrayOrdinal;
        public bool CacheEnabled;
        public ssi_volume_cache_policy CachePolicy;
        public bool Initialized;
        public uint LogicalBlockSize;
        public bool Migrating;
        public ushort MigrationProgress;
        public string Name;
        public byte NumberOfDrives;
        public ssi_raid_level RaidLevel;
        public byte RaidLevelNumeric;
        public ssi_rwh_policy RwhPolicy;
        public ulong Size;
        public ssi_volume_state State;
        public ssi_strip_size StripSize;
        public bool SystemVolume;
        public uint VerifyBadBlocks;
        public uint VerifyErrors;
    }

    public class ssi_drive_info
    {
        public string SerialNumber;
        public ssi_drive_status Status;
    }

    public static class ssi
    {
        public const string SimulationFileVariable = "SSI_SIMULATION_FILE";

        public static ssi_controller_info[] ssi_get_controllers() => Read<ssi_controller_info>("controller");

        public static ssi_array_info[] ssi_get_arrays() => Read<ssi_array_info>("array");

        public static ssi_volume_info[] ssi_get_volumes() => Read<ssi_volume_info>("volume");

        public static ssi_drive_info[] ssi_get_drives() => Read<ssi_drive_info>("drive");

        /// <summary>
        /// Each element's attributes fill the fields of the same name; a missing attribute leaves
        /// the field at its default. A file that can't be read whole (a value the driver doesn't
        /// know, a half-written file) fails as the driver's calls do.
        /// </summary>
        private static T[] Read<T>(string element) where T : new()
        {
            try
            {
                return XDocument.Load(Environment.GetEnvironmentVariable(SimulationFileVariable)).Root.Elements(element).Select(node =>
                {
                    var info = new T();
                    foreach(var field in typeof(T).GetFields())
                    {
                        string value = (string)node.Attribute(field.Name);
                        if(value != null)
                        {
                            field.SetValue(info, field.FieldType.IsEnum
                                ? Enum.Parse(field.FieldType, value)
                                : Convert.ChangeType(value, field.FieldType, System.Globalization.CultureInfo.InvariantCulture));
                        }
                    }
                    return info;
                }).ToArray();
            }
            catch(Exception e)
            {
                throw new NativeException("The storage service is not available.", e);
            }
        }
    }
}
