// Stand-in for the types that come with the network adapters' management interface
// (Intel.PROSet.CommonInterface), beside IntelNetWMIQuery.
using System;
using System.Diagnostics;

namespace Intel.PROSet.CommonInterface
{
    /// <summary>
    /// The program's trace, written through System.Diagnostics.Trace.
    /// </summary>
    public class TraceObj
    {
        public void Error(string message) => Trace.TraceError(message);

        public void Info(string message) => Trace.TraceInformation(message);
    }

    /// <summary>
    /// A team mode a set of adapters supports: its name and its number.
    /// </summary>
    public class TeamMode
    {
        public TeamMode(string teamModeAltString, uint teamModeInt)
        {
            TeamModeAltString = teamModeAltString;
            TeamModeInt = teamModeInt;
        }

        public string TeamModeAltString { get; }

        public uint TeamModeInt { get; }
    }

    [Flags]
    public enum ExtendedStatus : ulong { Team = 0x1 }

    public enum CAPABILITY_FEATURE : uint { Teaming = 36, PortSplit = 88 }

    [Flags]
    public enum WarningType : ulong
    {
        Warning_OS_NdisVirtualWifiMiniport = 0x20,
        Warning_OS_VirtualSwitch = 0x100,
        Warning_iSCSI_Adapter = 0x200,
        Warning_QoS_DCBSupportDetected = 0x800,
        Warning_Team_VF_LAA = 0x8000
    }

    /// <summary>
    /// The warning groups an adapter's warnings are asked for in.
    /// </summary>
    public static class AdapterWarnings
    {
        public const ulong Warning = 62;
    }

    [Flags]
    public enum PROSetState : long { NotSupported = 0x100, Dead = 0x200 }
}
