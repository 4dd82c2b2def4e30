using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using Intel.PROSet.CommonInterface;
using Microsoft.Management.Infrastructure;
using Microsoft.Win32;

namespace Intel.Network
{
    /// <summary>
    /// Checks and helpers shared by the panels: what is installed, what an adapter can do and
    /// what state it is in, and the messages a validation returns.
    /// </summary>
    static class CommonCode
    {
        private const string NetworkServicesKey = "SOFTWARE\\Intel\\NETWORK_SERVICES";

        /// <summary>
        /// CIM's ConfigManagerErrorCode of a device that is disabled.
        /// </summary>
        private const uint DeviceDisabled = 22;

        public enum IntelAdapterSetting : ulong { DCB = Constants.NCS_WMI_FILTER_DCB_HARDENING }

        public enum DCB : long { OnIEEE = 1, OldNVM = 6 }

        public enum AdvConfigConditionMask : ulong { Src_NPAR = Constants.NCS_ADAPTER_CAP_NPAR_ENABLED }

        public enum DiagnosticsBitMap { AcuIdentifyAdapterFail = 0x1 }

        public static bool AdminCheck()
        {
            return new WindowsPrincipal(WindowsIdentity.GetCurrent()).IsInRole(WindowsBuiltInRole.Administrator);
        }

        /// <summary>
        /// Teaming and VLANs (Advanced Network Services) are installed.
        /// </summary>
        public static bool ANSInstallCheck()
        {
            return KeyExists("ANS");
        }

        public static bool DCBInstallCheck()
        {
            return KeyExists("DCB");
        }

        public static bool HideIdentifyAdapterCheck()
        {
            return Convert.ToInt32(Registry.LocalMachine.OpenSubKey(NetworkServicesKey + "\\DMIX")?.GetValue("HideIdentifyAdapter") ?? 0) != 0;
        }

        /// <summary>
        /// A switch for trying out failure paths: the bit is set in the named value of the DMIX
        /// key's Debug subkey.
        /// </summary>
        public static bool IsDebuggingEnabled(string name, int bit)
        {
            return (Convert.ToInt32(Registry.LocalMachine.OpenSubKey(NetworkServicesKey + "\\DMIX\\Debug")?.GetValue(name) ?? 0) & bit) == bit;
        }

        public static bool IsCapabilityPresent(CimInstance instance, ulong capability)
        {
            return instance.CimInstanceProperties["Capabilities"]?.Value is uint[] capabilities && capabilities.Contains((uint)capability);
        }

        public static bool IsDisabled(CimInstance instance)
        {
            return Convert.ToUInt32(instance.CimInstanceProperties["ConfigManagerErrorCode"]?.Value ?? 0u) == DeviceDisabled;
        }

        public static CimInstance First(CimInstance[] instances)
        {
            return instances?.FirstOrDefault();
        }

        /// <summary>
        /// The adapter's state as the driver reports it now: 1 recovery, 2 rollback, 4 safe mode;
        /// none for an adapter the driver no longer reports.
        /// </summary>
        public static long GetAdapterStateBitmask(IntelNetWMIQuery query, CimInstance adapter)
        {
            try
            {
                return Convert.ToInt64(query.GetUpdatedObject(adapter).CimInstanceProperties["AdapterState"]?.Value ?? 0u);
            }
            catch (CimException)
            {
                return 0;
            }
        }

        /// <summary>
        /// Adds the DeviceID of each adapter in recovery mode to the list.
        /// </summary>
        public static void CheckForRecoveryMode(IntelNetWMIQuery query, List<object> guidList, List<CimInstance> adapters)
        {
            foreach (var adapter in adapters)
            {
                if ((GetAdapterStateBitmask(query, adapter) & Constants.NCS_ADAPTER_STATE_RECOVERY_MODE_BIT) != 0)
                {
                    guidList.Add(adapter.CimInstanceProperties["DeviceID"].Value);
                }
            }
        }

        public static bool IsLowPower(string deviceId, IntelNetWMIQuery query)
        {
            return AdapterFlag(deviceId, query, "LowPower");
        }

        public static bool IsDeviceOnlySupportsNativeDcb(string deviceId, IntelNetWMIQuery query)
        {
            return AdapterFlag(deviceId, query, "NativeDCBOnly");
        }

        public static CimInstance GetStopMessage(CimMethodResult result)
        {
            return Messages(result, Constants.DMIX_MESSAGE_STOP).FirstOrDefault();
        }

        public static IEnumerable<CimInstance> GetQuestionMessages(CimMethodResult result)
        {
            return Messages(result, Constants.DMIX_MESSAGE_QUESTION);
        }

        public static IEnumerable<CimInstance> GetInformativeMessages(CimMethodResult result)
        {
            return Messages(result, Constants.DMIX_MESSAGE_INFORMATIONAL);
        }

        public static void RestartMachine()
        {
            Process.Start(new ProcessStartInfo("shutdown.exe", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true });
        }

        private static bool KeyExists(string component)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(NetworkServicesKey + "\\" + component))
            {
                return key != null;
            }
        }

        private static bool AdapterFlag(string deviceId, IntelNetWMIQuery query, string property)
        {
            var where = query.WQLWhereFormat(new[] { "DeviceID" }, new[] { deviceId }, new[] { "=" }, new string[0]);
            return query.WQLSelectQuery("IANet_PhysicalEthernetAdapter", where, -1).Any(adapter => adapter.CimInstanceProperties[property]?.Value is bool flag && flag);
        }

        /// <summary>
        /// The result's messages of one kind: the low two bits of MessageType tell stop, question
        /// and informative apart; the bit 4 asks for Yes and No.
        /// </summary>
        private static IEnumerable<CimInstance> Messages(CimMethodResult result, int kind)
        {
            return (result?.OutParameters["WarningMessages"]?.Value as CimInstance[] ?? new CimInstance[0])
                .Where(message => ((uint)message.CimInstanceProperties["MessageType"].Value & 3u) == kind);
        }
    }

    /// <summary>
    /// The DCB warnings of an adapter.
    /// </summary>
    enum ANAdapterWarnings : ulong
    {
        DCB_Link_Speed_Not_Supported = Constants.ADAPTER_WARN_DCB_SPEED_INCOMPATIBLE,
        DCB_LLDP_Disabled = Constants.ADAPTER_WARN_LLDP_AGENT_DISABLED
    }
}
