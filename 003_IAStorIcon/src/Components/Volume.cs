/*
 * Volume whose properties each read the same-named field of the latest ssi_volume_info. A
 * property's value changes only when StorageObject.Update stores new info, and Update raises
 * PropertyChanged with the field's name.
 */
using Components.Interfaces;
using SSI_Managed;

namespace Components
{
    public class Volume : StorageObject<ssi_volume_info>, IVolume
    {
        public byte ArrayOrdinal => Info.ArrayOrdinal;
        public bool CacheEnabled => Info.CacheEnabled;
        public ssi_volume_cache_policy CachePolicy => Info.CachePolicy;
        public bool Initialized => Info.Initialized;
        public uint LogicalBlockSize => Info.LogicalBlockSize;
        public bool Migrating => Info.Migrating;
        public ushort MigrationProgress => Info.MigrationProgress;
        public string Name => Info.Name;
        public byte NumberOfDrives => Info.NumberOfDrives;
        public ssi_raid_level RaidLevel => Info.RaidLevel;
        public byte RaidLevelNumeric => Info.RaidLevelNumeric;
        public ssi_rwh_policy RwhPolicy => Info.RwhPolicy;
        public ulong Size => Info.Size;
        /// <summary>
        /// Handlers compare the PropertyChanged name with nameof(State), so this property must keep
        /// its field's name.
        /// </summary>
        public ssi_volume_state State => Info.State;
        public ssi_strip_size StripSize => Info.StripSize;
        public bool SystemVolume => Info.SystemVolume;
        public uint VerifyBadBlocks => Info.VerifyBadBlocks;
        public uint VerifyErrors => Info.VerifyErrors;
    }
}
