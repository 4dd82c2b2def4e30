/*
 * Declares a read-only contract for a storage volume's RAID layout, size, cache, migration and
 * verification state, using enum types from the SSI_Managed namespace.
 */
using SSI_Managed;

namespace Components.Interfaces;

public interface IVolume
{
    byte ArrayOrdinal { get; }
    bool CacheEnabled { get; }
    ssi_volume_cache_policy CachePolicy { get; }
    bool Initialized { get; }
    uint LogicalBlockSize { get; }
    bool Migrating { get; }
    ushort MigrationProgress { get; }
    string Name { get; }
    byte NumberOfDrives { get; }
    ssi_raid_level RaidLevel { get; }
    /// <summary>
    /// Exposed alongside the RaidLevel enum; the interface leaves any mapping between the two to
    /// implementers.
    /// </summary>
    byte RaidLevelNumeric { get; }
    ssi_rwh_policy RwhPolicy { get; }
    ulong Size { get; }
    ssi_volume_state State { get; }
    ssi_strip_size StripSize { get; }
    bool SystemVolume { get; }
    uint VerifyBadBlocks { get; }
    uint VerifyErrors { get; }
}
