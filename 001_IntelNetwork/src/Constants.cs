/*
 * Gathers the compile-time values shared across the Intel.Network code: message identifiers,
 * adapter capability and state codes, bit masks for filtering and warnings, registry paths, UI
 * sizes and OS build numbers. It also declares the enums for miniport state and performance
 * profiles, and three kernel32 imports for loading native libraries. Nothing here holds runtime
 * state. Because const values are copied into each place that uses them, changing one means
 * rebuilding everything that refers to it.
 */
using System;
using System.Runtime.InteropServices;

namespace Intel.Network
{
    /// <summary>
    /// Static class to hold magic constants from NCSCOM.dat file
    /// </summary>
    static class Constants
    {
        /// <summary>
        /// The three small values 1–3 are message kinds. The large identifiers that follow are
        /// opaque codes that are passed along or compared as given, so they must be kept exactly as
        /// they are.
        /// </summary>
        public const int DMIX_MESSAGE_STOP = 1;
        public const int DMIX_MESSAGE_QUESTION = 2;
        public const int DMIX_MESSAGE_INFORMATIONAL = 3;
        public const int DMIX_MESSAGE_REBOOT_GENERIC = 872415240;
        public const int DMIX_MESSAGE_REBOOT_SRIOV = 872415455;												  
        public const int DMIX_MESSAGE_SETTING_UNCHANGED = 872415409;							  

        public const int DMIX_MESSAGE_PREFERRED_NUMA_NODE_SETTING = 872415454;

        public const int DMIX_MESSAGE_TEAMING_IWARP_NOT_COMPATIBLE = 822083808;
        public const int DMIX_MESSAGE_NETWORK_DIRECT_DISABLED = 872415465;

        public const int DMIX_MESSAGE_SETTING_DUPLICATE_ENTRY = 603980019;
        public const int DMIX_MESSAGE_MAXVF_UPDATED = 603980021;

        public const int DMIX_MESSAGE_RDMA_PERFORMANCE_WARN = 603980022;
        public const int DMIX_MESSAGE_SELECTIVE_SUSPEND_WARN = 603980024;
        public const int DMIX_DETAILID_NO_DEFAULT = 8;
        public const int STATUS_INFO_ENABLED = 3;
        public const int INTEL_ADAPTER = 47;
        public const int HIDDEN_SETTING = 3;
        public const int HW_MISSING = 4;
        /// <summary>
        /// These are unsigned, unlike the surrounding ints, so they can be passed where a UInt32
        /// flags argument is expected. VALIDATE_ONLY is 0, which means no flag bits are set.
        /// </summary>
        public const UInt32 SET_IGNORE_WARNINGS = 2;
        public const UInt32 VALIDATE_ONLY = 0;
        public const int SUPPORTS_IDENTIFY_ADAPTER = 41;
        public const int SUPPORTS_DCB = 65;
        public const int SUPPORTS_FCOE = 66;
        public const int SETTINGS_SPEED_DUPLEX_NPAR_MAX_RULES = 872415423;
        public const int SETTINGS_SPEED_DUPLEX_NPAR_MIN_RULES = 872415442;
        public const int SETTINGS_NPAR_MAX_BW_ADJUSTED = 872415427;
        /// <summary>
        /// This is a verbatim string, so the backslashes stay literal. The path has no hive prefix,
        /// so it must be opened under the local machine root.
        /// </summary>
        public const string NCS2_MICROSOFT_SCISI_CONTROLLERS = @"SYSTEM\CurrentControlSet\Control\Class\{4D36E97B-E325-11CE-BFC1-08002BE10318}";
        public const string NCS2_MICROSOFT_ISCSI_PARAMETERS = "Parameters";
        public const string NCS2_MICROSOFT_ISCSI_CRASH_DUMP = "DumpMiniPort";
        public const string NCS2_MICROSOFT_ISCSI_DRIVER_DESC = "MatchingDeviceId";
        public const string NCS2_MICROSOFT_ISCSI_DRIVER_DESC_VALUE = @"root\iscsiprt";
        public const string NCS2_ISCSI_CRASH_DUMP_DRIVER = "iSCSDump.sys";
        /// <summary>
        /// The group IDs are strings, so they must be compared as text: "8" matches, but the
        /// integer 8 does not.
        /// </summary>
        public const string DCB_GROUP_ID = "8";
        public const string VIRTUALIZATION_GROUP_ID = "11";
        public const string MS_ISCSI_SERVICE_NAME = "MSiSCSI";
        public const int ISCSI_STATUS_PRIMARY = 2;
        public const int ISCSI_STATUS_SECONDARY = 3;
        /// <summary>
        /// A C# const can refer to constants declared below it. This one is RECOVERY_MODE_BIT |
        /// ROLLBACK_MODE_BIT = 0x01 | 0x02 = 3. It leaves out SAFE_MODE_BIT (0x04).
        /// </summary>
        public const int NCS_ADAPTER_STATE_RECOVERY_MODE = NCS_ADAPTER_STATE_RECOVERY_MODE_BIT | NCS_ADAPTER_STATE_ROLLBACK_MODE_BIT;
        public const int NCS_ADAPTER_STATE_RECOVERY_MODE_BIT    = 0x01;
        public const int NCS_ADAPTER_STATE_ROLLBACK_MODE_BIT    = 0x02;
        public const int NCS_ADAPTER_STATE_SAFE_MODE_BIT        = 0x04;
        public const int NCS_ADAPTER_CAP_TEAM_SUPPORT           = 36;
        public const int NCS_ADAPTER_CAP_DIAGNOSTIC_SUPPORT     = 43;
        public const int NCS_ADAPTER_CAP_ISCSI = 63;
        public const int NCS_ADAPTER_CAP_BASIC_DMIX_SUPPORT     = 73;
        public const int NCS_ADAPTER_CAP_EXTENDED_DMIX_SUPPORT  = 74;
        public const int NCS_ADAPTER_CAP_ANS_SUPPORTED = 77;
        public const int NCS_ADAPTER_CAP_CYPRESS = 84;
        public const int NCS_ADAPTER_CAP_NPAR_ENABLED = 76;

        /// <summary>
        /// The categories are strings holding 1, 2 and 4, so a comparison must use the same text
        /// form.
        /// </summary>
        public const string HardwareCategory = "1";
        public const string CableCategory = "2";
        public const string ConnectionCategory = "4";

        /// <summary>
        /// These values match the standard Win32 system-command, menu-flag and show-window codes
        /// with the same base names.
        /// </summary>
        public const Int32 SC_CLOSE_PROSet = 0xF060;
        public const Int32 MF_GRAYED_PROSet = 0x00000001;
        public const Int32 SW_RESTORE_PROSet = 9;

        public const Int32 MB_YESNO = 0x00000004;

        #region Adapter Filters
        //
        // Filter constants
        //
        public const Int32 NCS_WMI_STATUS_TEAMED                = 0x00000001;

        /// <summary>
        /// Each filter mask is a distinct single bit, so filters combine with | and are tested with
        /// &amp;. For example, TEAMING | VIRTUAL_DEVICE = 0x60. NCS_WMI_STATUS_TEAMED, above, also
        /// uses 0x1, so a status value must never be tested against these filter masks.
        /// </summary>
        public const Int32 NCS_WMI_FILTER_WARNS_HW_ALARMS       = 0x00000001;
        public const Int32 NCS_WMI_FILTER_WARNS_BOOT_INFO       = 0x00000002;
        public const Int32 NCS_WMI_FILTER_WARNS_HYPERV_INFO     = 0x00000004;
        public const Int32 NCS_WMI_FILTER_WARNS_LBFO_MEMBER     = 0x00000008;
        public const Int32 NCS_WMI_FILTER_WARNS_AMT             = 0x00000010;
        public const Int32 NCS_WMI_FILTER_TEAMING               = 0x00000020;
        public const Int32 NCS_WMI_FILTER_VIRTUAL_DEVICE        = 0x00000040;
        public const Int32 NCS_WMI_FILTER_DCB_HARDENING         = 0x00000080;

        
        //
        // Warning Constants
        //
        public const Int32 ADAPTER_WARN_FAN_STATUS_NOT_ACTIVE   = 0x00000001;
        /// <summary>
        /// Each warning is a single bit and several can be set at once. For example, OVERHEATED |
        /// OVERHEATED_STOPPED = 0x14, so each condition needs its own &amp; test rather than an
        /// equality check.
        /// </summary>
        public const Int32 ADAPTER_WARN_FAN_STATUS_ACTIVE       = 0x00000002;
        public const Int32 ADAPTER_WARN_OVERHEATED              = 0x00000004;
        public const Int32 ADAPTER_WARN_OVERHEATED_STOPPED      = 0x00000010;
        public const Int32 ADAPTER_WARN_BOUND_TO_HYPERV         = 0x00000020;
        public const Int32 ADAPTER_WARNING_DCB_OSCONTROLLED_NO_MS_DCB = 0x00000080;
        public const Int32 ADAPTER_WARN_LBFO_MEMBER             = 0x00000100;
        public const Int32 ADAPTER_WARN_ISCSI_BOOT_ENABLED      = 0x00000200;
        public const Int32 ADAPTER_WARN_AMT_ENABLED             = 0x00000400;
        public const Int32 ADAPTER_WARNING_DCB_OSCONTROLLED     = 0x00000800; 
        public const Int32 ADAPTER_PORT_MEMBER_OF_TEAM          = 0x00001000;


        /// <summary>
        /// The virtual-device and read-only bits continue the same warning mask, so a single value
        /// can report both warnings and device kind.
        /// </summary>
        public const Int32 ADAPTER_IS_A_VIRTUAL_DEVICE_VF       = 0x00002000;
        public const Int32 ADAPTER_IS_A_VIRTUAL_DEVICE_LEGACY   = 0x00004000;
        public const Int32 ADAPTER_IS_VIRTUAL_RO_LAA            = 0x00008000;
        public const Int32 ADAPTER_WARN_DCB_SPEED_INCOMPATIBLE  = 0x00010000;

        public const Int32 ADAPTER_WARN_LLDP_AGENT_DISABLED     = 0x00020000;      // NCS_DCB_LLDP_STATUS_INCOMPATIBLE
        #endregion

        /// <summary>
        /// Like the controller path above, this is a verbatim path that must be opened under the
        /// local machine root.
        /// </summary>
        public const string SYSTEM_KEY = @"SYSTEM\CurrentControlSet\Control\Class\{4d36e972-e325-11ce-bfc1-08002be10318}";

        public const string TEAM_MEMBER_STATUS_PHANTOM = "5";
        public const string INTEL_CLEAR = "Intel Clear";
        /// <summary>
        /// The first octet is limited to 1–223, while the other octets may go up to 255. For
        /// example, 224 passes the general maximum but exceeds the index-0 maximum.
        /// </summary>
        public const int IPADDRESS_INDEX_0_MAX = 223;
        public const int IPADDRESS_INDEX_MAX = 255;
        public const int IPADDRESS_INDEX_0_MIN = 1;
        /// <summary>
        /// These int thresholds are ordered NDIS66 (14393) &lt; WINDOWS10RS5 (17682) &lt;
        /// WIN11_BUILD (21364).
        /// </summary>
        public const int WINDOWS10RS5 = 17682;
        public const int REGISTRY_DEBUGGING_ENABLED = 0x00000001;

        #region WARINING MESSAGES

        /// <summary>
        /// These warning identifiers are uint, not int, so callers that compare them against an int
        /// code need a cast.
        /// </summary>
        public const uint WARNING_MESSAGE_CONNECTIVITY_LOSE_MOMENTARILY = 822083589;
        public const uint WARNING_MESSAGE_ADAPTER_ALREADY_IN_TEAM = 822083601;
        public const uint WARNING_MESSAGE_ONE_ADAPTER_TEAM = 822083597;
        public const uint WARNING_MESSAGE_ADAPTER_VLANS_TO_TEAM = 855638173;
        public const uint WARNING_MESSAGE_ADAPTER_CONTAINS_DISABLED_VLAN = 855638175;
        public const uint WARNING_MESSAGE_ADAPTER_VLANS_TO_TEAM_DUPLICATE = 855638172;
        /// <summary>
        /// 0xFF is 255, which lies outside the small mode numbers such as
        /// TEAM_MODE_ADAPTIVE_LOAD_BALANCING (1).
        /// </summary>
        public const uint TEAM_MODE_UNKNOWN = 0xFF;

        /// <summary>
        /// 0 means not supported, 1 means not available and 2 means normal, so a zero value does
        /// not mean a normal reading.
        /// </summary>
        public const uint ADAPTER_TEMPERATURE_NORMAL = 0x00000002;
        public const uint ADAPTER_TEMPERATURE_NOT_SUPPORTED = 0x00000000;
        public const uint ADAPTER_TEMPERATURE_NOT_AVAILABLE = 0x00000001;
        public const ulong ADAPTER_SPEED_NOT_AVAILABLE = 0x0;
        public const int TABS_FULL_HEIGHT = 44;
        public const int ADAPTER_NAME_SUB_ITEM = 1;
        public const int VLAN_ID_SUB_ITEM = 1;
        public const int IPADDRESS_SUB_ITEM = 1;
        public const int TEAM_MODE_ADAPTIVE_LOAD_BALANCING = 1;
        public const int BUTTON_PADDING = 10;
        public const int FIVE_SPACING = 5;
        public const int DCB_ENABLED = 5;
        public const long ADAPTER_SETTING_DCB_SWITCH_SETTINGS_REGISTRY_VALUE = 1;
        public const long ADAPTER_SETTING_LLI_PORT_BASED_REGISTRY_VALUE = 1;
        public const long ADAPTER_SETTING_VMQ_DISABLED_REGISTRY_VALUE = 0;
        public const long ADAPTER_SETTING_SRIOV_DISABLED_REGISTRY_VALUE = 0;
        public const long ADAPTER_SETTING_PROFILE_CUSTOM_SETTINGS = 1;
        /// <summary>
        /// The value 1 here equals ePERFORMANCE_PROFILE.PROFILE_CUSTOM, and 99 equals
        /// PROFILE_TEAM_CURRENT.
        /// </summary>
        public const long ADAPTER_SETTING_PROFILE_USE_CUSTOM_SETTINGS = 99;
        public const long TEAM_SETTING_RLB_ENABLED_REGISTRY_VALUE = 1;
        public const long DCB_FW_UPDATE_REQUIRED = 6;

        /// <summary>
        /// These are typed long, so they compare directly with the long registry values above
        /// without conversion.
        /// </summary>
        public const long DISABLED_INT = 0;
        public const long ENABLED_INT = 1;

        public const int DIAG_PASSED = 1;

        public const int AZURE_STACK_HCI_PROD_TYPE = 406;
        public const int OS_ANYSERVER = 29;
        public const int WIN11_BUILD = 21364;
        public const int NDIS66 = 14393;
        #endregion
    }

    #region External Enums
    /// <summary>
    /// The members take the implicit values 0, 1 and 2, so default(DEFAULT_OPTION_SELECTION) is
    /// CANCEL.
    /// </summary>
    public enum DEFAULT_OPTION_SELECTION
    {
        CANCEL,
        INF_DEVICE_DEFAULT,
        PERF_PROF_DEFAULT,
    };
#endregion

    /// <summary>
    /// LoadLibrary returns IntPtr.Zero when it fails. Each non-zero handle it returns is released
    /// by passing it to FreeLibrary.
    /// </summary>
    static class ImportedFunctions
    {
        /// <summary>
        /// When passed to SetDefaultDllDirectories, this flag makes later default library searches
        /// look in System32.
        /// </summary>
        public const uint LOAD_LIBRARY_SEARCH_SYSTEM32 = 0x00000800;
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);
        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);
        [DllImport("kernel32.dll")]
        public static extern bool SetDefaultDllDirectories(uint directoryFlags);
    }
		
    /// <summary>
    /// NORMAL is 0, so HasFlag(NORMAL) is true for every value, and a normal state must be checked
    /// with ==. The bits combine: RECOVERY | DISABLED = 0x44. Note that RECOVERY here is 0x4, while
    /// NCS_ADAPTER_STATE_RECOVERY_MODE_BIT is 0x01, so the two sets cannot be used in place of each
    /// other.
    /// </summary>
    [Flags]
    public enum MINIPORT_STATE
    {
        NORMAL          = 0x0,
        NO_ACU_SUPPORT  = 0x1,
        THIRDPARTY      = 0x2,
        RECOVERY        = 0x4,   // recovery mode
        ROLLBACK        = 0x8,   // rollback mode
        SAFE            = 0x10,
        PHANTOM         = 0x20,
        DISABLED        = 0x40   // the adapter has been disabled
    }

    /// <summary>
    /// The values 0–7 are contiguous, while 98 and 99 lie apart from them.
    /// </summary>
    enum ePERFORMANCE_PROFILE
    {
        PROFILE_UNSUPPORTED = 0x00000000,
        PROFILE_CUSTOM = 0x00000001,
        PROFILE_STD_SERVER = 0x00000002,
        PROFILE_WEB_SERVER = 0x00000003,
        PROFILE_STORAGE = 0x00000004,
        PROFILE_HYPERV = 0x00000005,
        PROFILE_LOWLATENCY = 0x00000006,
        PROFILE_STORAGE_VIRTUALIZATION = 0x00000007,
        PROFILE_HYPER_V_REMOVED = 98,
        PROFILE_TEAM_CURRENT = 99
    }

    /// <summary>
    /// Each filter is one bit and equals 1 &lt;&lt; (n + 9), where n is the ePERFORMANCE_PROFILE
    /// value of the matching profile. For example, WebServer is 4096 = 1 &lt;&lt; 12, and
    /// PROFILE_WEB_SERVER is 3.
    /// </summary>
    enum perfProfileFilter
    {
        StandardServer = 2048,
        WebServer = 4096,
        StorageServer = 8192,
        VirtualizationServer = 16384,
        LowLatency = 32768,
        StorageVirtualizationServer = 65536
    }
}
