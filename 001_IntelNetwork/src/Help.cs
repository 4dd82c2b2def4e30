/*
 * Turns a settings or panel key into a help page and shows that page in the browser control of a
 * PROSet. InitializeHelp reads the install folder from the registry and picks a language suffix
 * through GetOSLang. It then fills m_Help with one its: URL per key, each pointing to a topic
 * inside a compiled help file. PrintHelpURLText later looks a key up and assigns the URL to
 * PROSet.HelpWebBrowser. SetPROSet and InitializeHelp must both run before the first
 * PrintHelpURLText, because that method dereferences m_PROSet and m_Help without checking them.
 * The two static fields are the only shared state, so one table and one browser serve the whole
 * process.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Microsoft.Win32;

namespace Intel.Network
{
    public static class Help
    {
        /// <summary>
        /// Key-to-URL table, null until InitializeHelp assigns it. It is built with an ordinal
        /// ignore-case comparer, so a lookup for "flowcontrol" finds the "FlowControl" entry, while
        /// the asterisk in "*FlowControl" makes that a separate key. Being a public field, it can
        /// also be replaced or edited directly from outside.
        /// </summary>
        public static Dictionary<string, string> m_Help;
        /// <summary>
        /// Form whose HelpWebBrowser receives the chosen URL; it is set only through SetPROSet.
        /// </summary>
        private static PROSet m_PROSet;

        /// <summary>
        /// Must be called before PrintHelpURLText; a later call just sends help output to another
        /// PROSet.
        /// </summary>
        public static void SetPROSet(PROSet proset)
        {
            m_PROSet = proset;
        }

        /// <summary>
        /// Looks Key up and points the help browser at its page. An unknown key falls back to the
        /// GenericHelpFileMissingMessage entry instead of throwing, so callers can pass any setting
        /// name. Assigning Url makes the WebBrowser control navigate.
        /// </summary>
        public static void PrintHelpURLText(string Key)
        {
            if (m_Help.ContainsKey(Key))
            {
                // new Uri parses the stored string, whose its: scheme and "::/" separator address
                // a topic page inside a .chm file.
                m_PROSet.HelpWebBrowser.Url = new Uri(m_Help[Key]);
            }
            else
                m_PROSet.HelpWebBrowser.Url = new Uri(m_Help["GenericHelpFileMissingMessage"]);
        }

        /// <summary>
        /// Builds the whole table in a local dictionary and publishes it only at the end, so m_Help
        /// never holds a half-filled table. Calling it again rereads the registry and replaces the
        /// previous table.
        /// </summary>
        public static void InitializeHelp()
        {
            // Registry.GetValue returns the given default, null here, when the key or value is
            // absent. Every URL below calls InstallDir.ToString(), so the value must exist or the
            // first Add throws NullReferenceException.
            object InstallDir = Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Intel\Network_Services\DMIX", "InstallDir", null);
            // Appended straight after the install folder, so a stored InstallDir that already ends
            // in a backslash would give a doubled separator.
            string dir = @"\PROSet\Hlp\";
            // Language suffix followed by the "::/" separator between the .chm file and the page
            // inside it. It starts as English and the switch overwrites it.
            string lang = "_enu.chm::/";
            // Three-letter code from the LocalLanguage registry value, or "" when that value is
            // absent.
            string currentLang = GetOSLang();

            // Maps each supported code to its file suffix. Any other code, including "" from
            // GetOSLang, falls to English. Matching here is case-sensitive, unlike the help keys,
            // so "deu" would also get English.
            switch (currentLang)
            {
                case "ESN":
                    lang = "_esn.chm::/";
                    break;

                case "CHS":
                    lang = "_chs.chm::/";
                    break;

                case "CHT":
                    lang = "_cht.chm::/";
                    break;

                case "DEU":
                    lang = "_deu.chm::/";
                    break;

                case "FRA":
                    lang = "_fra.chm::/";
                    break;

                case "ITA":
                    lang = "_ita.chm::/";
                    break;

                case "JPN":
                    lang = "_jpn.chm::/";
                    break;

                case "KOR":
                    lang = "_kor.chm::/";
                    break;

                case "PTB":
                    lang = "_ptb.chm::/";
                    break;

                // Repeats the initial English value, so the fallback is spelled out explicitly.
                default:
                    lang = "_enu.chm::/";
                    break;
            }

            // Local despite the m_ prefix, and assigned to m_Help only after every Add succeeds.
            // Add throws ArgumentException on a duplicate key under the ignore-case comparer, so a
            // new entry must not match an existing key in any casing.
            Dictionary<string, string> m_helpDictionary = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // Each URL is its: + install folder + \PROSet\Hlp\ + help file stem + language suffix
            // + topic page. For example, with currentLang "DEU" this entry becomes
            // its:<InstallDir>\PROSet\Hlp\core_deu.chm::/adapter_adv_adap_ifs.htm. These entries
            // use the core stem, while later ones use ans, diag, data or boot.
            m_helpDictionary.Add("AdaptiveIFS", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_adap_ifs.htm");
            m_helpDictionary.Add("Adaptive_IFS", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_adap_tech_pro100.htm");
            m_helpDictionary.Add("CPUSaver", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_adap_perf_tune.htm");
            m_helpDictionary.Add("UcodeSW", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_adap_tech.htm");
            m_helpDictionary.Add("Threshold", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_adap_tx_thresh.htm");
            m_helpDictionary.Add("NumCoalesce", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_coalesce_buff.htm");
            m_helpDictionary.Add("*EncapOverhead", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_encapsulation_overhead.htm");
            m_helpDictionary.Add("FecMode", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_fec_mode.htm");
            m_helpDictionary.Add("*FlowControl", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_flow_control_v.htm");
            // FlowControl and *FlowControl are distinct keys because the asterisk is part of the
            // string, and they lead to different pages.
            m_helpDictionary.Add("FlowControl", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_flow_control.htm");
            m_helpDictionary.Add("FlowControlDisabled", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_flow_control_disabled.htm");
            m_helpDictionary.Add("GSOv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_giant_send_offload_v4.htm");
            m_helpDictionary.Add("GSOv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_giant_send_offload_v6.htm");
            // Several keys share one page, as PrimarySecondary and MasterSlave do here. Duplicate
            // values are allowed; only keys must be unique.
            m_helpDictionary.Add("PrimarySecondary", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_gigabit_phy_mode.htm");
            m_helpDictionary.Add("MasterSlave", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_gigabit_phy_mode.htm");
            m_helpDictionary.Add("*HeaderDataSplit", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_header_data_split.htm");
            m_helpDictionary.Add("*RssOnHostVPorts", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_hw_vrss.htm");
            m_helpDictionary.Add("ITR", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_interrupt_moderation.htm");
            m_helpDictionary.Add("*InterruptModeration", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_interrupt_moderation_v.htm");
            m_helpDictionary.Add("*IPChecksumOffloadIPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_ip_checksum_offload_v4.htm");
            m_helpDictionary.Add("*IPChecksumOffloadIPv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_ip_checksum_offload_v6.htm");
            m_helpDictionary.Add("*JumboPacket", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_jumbo_packets.htm");
            m_helpDictionary.Add("LinkNegotiationProcess", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_legacy_switch_compatibility_mode.htm");
            m_helpDictionary.Add("LogLinkState", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_log_link.htm");
            m_helpDictionary.Add("LogLinkStateEvent", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_log_link.htm");
            m_helpDictionary.Add("AlwaysConnectGoal", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_low_resource.htm");
            m_helpDictionary.Add("*MaxRssProcessors", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_max_RSS_CPU.htm");
            m_helpDictionary.Add("*RssMaxProcNumber", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_max_rss_cpu_number.htm");
            m_helpDictionary.Add("NICPartitioning", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_nic_partitioning.htm");
            m_helpDictionary.Add("*IPsecOffloadV2", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_ip_security.htm");
            m_helpDictionary.Add("*IPSecOffv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_ip_security.htm");
            m_helpDictionary.Add("IPSecOffv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_ip_security.htm");
            m_helpDictionary.Add("IPSecEnabled", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_ip_security.htm");
            m_helpDictionary.Add("ChecksumRxTcp", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_rx_tcp_checksum.htm");
            m_helpDictionary.Add("TcpSegmentation", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("*LsoV2IPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("*LsoV1IPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("LSO", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("*LsoV2IPv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("LargeSendEnabled", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_offload_tcp_segmentation.htm");
            m_helpDictionary.Add("Coalesce", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_pci_bus.htm");
            m_helpDictionary.Add("EnableDca", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_perf_dca.htm");
            m_helpDictionary.Add("DMACoalescing", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_perf_dma_coalescing.htm");
            m_helpDictionary.Add("EnableLLI", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_LLI_acu.htm");
            m_helpDictionary.Add("LLIPorts", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_LLI_ports_acu.htm");
            m_helpDictionary.Add("*NumaNodeId", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_preferred_NUMA_node.htm");
            m_helpDictionary.Add("HPQPriorityLevel", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_priority_level.htm");
            m_helpDictionary.Add("PerformanceProfile", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_profile.htm");
            m_helpDictionary.Add("ConfigIFS", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_retransmit_ifs.htm");
            m_helpDictionary.Add("*RSS", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rss.htm");
            m_helpDictionary.Add("*RSSProfile", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rss_profile.htm");
            m_helpDictionary.Add("*ReceiveBuffers", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rx_buffers.htm");
            m_helpDictionary.Add("NumRxDescriptors", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rx_descriptors.htm");
            m_helpDictionary.Add("NumRfd", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rx_descriptors_pro100.htm");
            m_helpDictionary.Add("SecurityAssociations", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_security_associations.htm");
            m_helpDictionary.Add("MaxNumSecAssoc", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_security_associations.htm");
            m_helpDictionary.Add("SmartSpeed", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_smart_speed.htm");
            m_helpDictionary.Add("*RssBaseProcNumber", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_starting_RSS_CPU.htm");
            m_helpDictionary.Add("*TCPChecksumOffloadIPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tcp_checksum_offload_v4.htm");
            m_helpDictionary.Add("*TCPChecksumOffloadIPv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tcp_checksum_offload_v6.htm");
            m_helpDictionary.Add("*RSCIPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tcp_rsc_ipv4.htm");
            m_helpDictionary.Add("*RSCIPv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tcp_rsc_ipv6.htm");
            m_helpDictionary.Add("*TransmitBuffers", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tx_buffers.htm");
            m_helpDictionary.Add("NumTxDescriptors", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tx_descriptors.htm");
            m_helpDictionary.Add("NumTcb", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_tx_descriptors_pro100.htm");
            m_helpDictionary.Add("*UDPChecksumOffloadIPv4", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_udp_checksum_offload_v4.htm");
            m_helpDictionary.Add("*UDPChecksumOffloadIPv6", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_udp_checksum_offload_v6.htm");
            m_helpDictionary.Add("WaitAutoNegComplete", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_wait_for_link.htm");
            m_helpDictionary.Add("*PMARPOffload", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_arp_offload.htm");
            m_helpDictionary.Add("DSPDMode", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_dspd.htm");
            m_helpDictionary.Add("EEELinkAdvertisement", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_eee.htm");
            m_helpDictionary.Add("*PMNSOffload", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_ns_offload.htm");
            m_helpDictionary.Add("SipsEnabled", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_reduce_during_idle.htm");
            m_helpDictionary.Add("WakeOnLink", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_wake_on_link.htm");
            // Team settings from here use the ans stem, giving ans_<lang>.chm, for instance
            // ans_enu.chm for English.
            m_helpDictionary.Add("STForwardDelay", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_activation_delay.htm");
            m_helpDictionary.Add("FailbackEnabled", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_allow_failback.htm");
            m_helpDictionary.Add("CheckTime", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_checktime.htm");
            m_helpDictionary.Add("UserSelectedAddress", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_laa.htm");
            m_helpDictionary.Add("BalanceInterval", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_loadbalancerefresh.htm");
            m_helpDictionary.Add("NumRxPackets", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_numrx.htm");
            m_helpDictionary.Add("NumTxPackets", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_numtx.htm");
            m_helpDictionary.Add("ReceiveLoadBalancing", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_rlb.htm");
            // Back to the core stem. The stem is written into each entry rather than set per
            // block, so the order of this list does not affect any URL.
            m_helpDictionary.Add("*NetworkDirect", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_networkdirect.htm");
            m_helpDictionary.Add("*NetworkDirectTechnology", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_networkdirect_technology.htm");
            m_helpDictionary.Add("RdmaVfPreferredResourceProfile", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rdma_vf_resouce_profile.htm");
            m_helpDictionary.Add("RdmaMaxVfsEnabled", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rdma_maximum_vfs.htm");
            m_helpDictionary.Add("NetworkAddress", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_laa.htm");
            m_helpDictionary.Add("*NumRssQueues", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_rss_queues.htm");
            m_helpDictionary.Add("ULPMode", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_ULP.htm");
            m_helpDictionary.Add("*WakeOnMagicPacket", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_wake_on_magic.htm");
            m_helpDictionary.Add("EnablePME", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_wake_on_directed.htm");
            m_helpDictionary.Add("*WakeOnPattern", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_wake_from_S5.htm");
            m_helpDictionary.Add("*PriorityVLANTag", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_priority_vlan_tag.htm");
            // These keys name wizard steps and panels rather than adapter settings, and callers
            // pass them to PrintHelpURLText in the same way.
            m_helpDictionary.Add("TeamWizardStep1", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_wiz_1.htm");
            m_helpDictionary.Add("TeamWizardStep2", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_wiz_2acu.htm");
            m_helpDictionary.Add("TeamWizardStep3", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_wiz_3acu.htm");
            m_helpDictionary.Add("*SpeedDuplex", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_speed_duplex.htm");
            m_helpDictionary.Add("ReduceSpeedOnPowerDown", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_reduce_standby.htm");
            m_helpDictionary.Add("*EncapsulatedPacketTaskOffload", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_encapsulated_task_offload.htm");
            // Unlike most setting keys, this one has no asterisk and uses underscores, so callers
            // must pass exactly this text, ignoring case.
            m_helpDictionary.Add("encapsulated_task_offload_npar", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_encapsulated_task_offload_npar.htm");
            m_helpDictionary.Add("ModifyMembersMinihelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_acu_modify_members.htm");
            m_helpDictionary.Add("ModifyTargetIPsMinihelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_connection_monitoring.htm");
            m_helpDictionary.Add("TeamInformationPanelHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_acu_panel_team_info.htm");
            m_helpDictionary.Add("TeamMembersPanelHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_acu_panel_team_members.htm");
            m_helpDictionary.Add("VLANsAdapterPanelHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "adapter_acu_panel_vlans.htm");
            m_helpDictionary.Add("VLANsTeamPanelHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_acu_panel_vlans.htm");
            m_helpDictionary.Add("AdapterInformationPanelHelp", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_acu_panel_info.htm");
            // The only entry that uses the diag stem.
            m_helpDictionary.Add("DiagnosticsHelpPanel", "its:" + InstallDir.ToString() + dir + "diag" + lang + "adapter_acu_panel_diags.htm");
            m_helpDictionary.Add("TeamingPanelHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "adapter_acu_panel_teaming.htm");
            m_helpDictionary.Add("TeamANSTabHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_acu_main.htm");
            m_helpDictionary.Add("AdapterANSTabHelp", "its:" + InstallDir.ToString() + dir + "ans" + lang + "adapter_acu_main_team_vlan.htm");
            m_helpDictionary.Add("AdapterTabHelp", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_acu_main_adapter.htm");
            // Fallback target of PrintHelpURLText. Removing or renaming this key makes every
            // unknown lookup throw KeyNotFoundException.
            m_helpDictionary.Add("GenericHelpFileMissingMessage", "its:" + InstallDir.ToString() + dir + "core" + lang + "acu_missing_help.htm");
            // This entry and the next five use the data stem.
            m_helpDictionary.Add("DCBDisabledOldNVM", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_dcb_disabled_old_nvm.htm");
            m_helpDictionary.Add("NPAR_DCBEnabled", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_DCB_enabled_BIOS.htm");
            m_helpDictionary.Add("DCB_Reduced_Options", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_intel_dcb_no_fcoe_reduced_options.htm");
            m_helpDictionary.Add("DCB_No_FCoE", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_intel_dcb_no_fcoe.htm");
            m_helpDictionary.Add("DCB_Native", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_native_dcb.htm");
            m_helpDictionary.Add("DCB_Warn", "its:" + InstallDir.ToString() + dir + "data" + lang + "adapter_data_DCB_unavailable.htm");
            m_helpDictionary.Add("MDDAutoResetVFs", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_mdd_auto_reset_vfs.htm");
            m_helpDictionary.Add("ConnMonEnabled", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_connection_monitoring.htm");
            m_helpDictionary.Add("VLANsPanelHyperV", "its:" + InstallDir.ToString() + dir + "ans" + lang + "vlan_tab_not_available_virtual_NIC.htm");
            m_helpDictionary.Add("TeamingPanelHyperV", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_tab_not_available_virtual_NIC.htm");
            // The only entry that uses the boot stem.
            m_helpDictionary.Add("VLANsPanelISCSI", "its:" + InstallDir.ToString() + dir + "boot" + lang + "adapter_iba_VLAN.htm");
            m_helpDictionary.Add("VLANsPanelLBFO", "its:" + InstallDir.ToString() + dir + "ans" + lang + "vlan_tab_not_available_LBFO.htm");
            // This key and TeamingPanelDCBOSControlled both lead to the NoHelpTopic page.
            m_helpDictionary.Add("VLANsPanelAdapterTeamed", "its:" + InstallDir.ToString() + dir + "ans" + lang + "NoHelpTopic.htm");
            m_helpDictionary.Add("ProbeEnabled", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_adv_probe_prop.htm");
            m_helpDictionary.Add("TeamingPanelLBFO", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_tab_not_available_LBFO.htm");
            m_helpDictionary.Add("TeamingPanelDCBOSControlled", "its:" + InstallDir.ToString() + dir + "ans" + lang + "NoHelpTopic.htm");
            m_helpDictionary.Add("TeamingPanelVF_LAA", "its:" + InstallDir.ToString() + dir + "ans" + lang + "team_tab_not_available_LAA.htm");
            m_helpDictionary.Add("LinkOnIntDown", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_link_state_int_down.htm");
            m_helpDictionary.Add("*ModernStandbyWoLMagicPacket", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_wake_on_magic_s0ix.htm");
            m_helpDictionary.Add("*SelectiveSuspend", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_selective_suspend.htm");
            m_helpDictionary.Add("*SSIdleTimeout", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_ss_idle_timeout.htm");
            m_helpDictionary.Add("*SSIdleTimeoutScreenOff", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_pwr_ss_idle_timeout_screen_off.htm");
            m_helpDictionary.Add("MaxNumRssQueuesPerVPort", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_adv_max_rss_queues_vport.htm");
            m_helpDictionary.Add("*QosOffload", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_hw_qos_offload.htm");
            m_helpDictionary.Add("*SoftwareTimestamp", "its:" + InstallDir.ToString() + dir + "core" + lang + "sw_timestamp.htm");
            m_helpDictionary.Add("*PtpHardwareTimestamp", "its:" + InstallDir.ToString() + dir + "core" + lang + "ptp_hw_timestamp.htm");
            m_helpDictionary.Add("AllowNoFECModulesInAuto", "its:" + InstallDir.ToString() + dir + "core" + lang + "allow_No_FEC_modules_in_auto.htm");
            m_helpDictionary.Add("Loopback", "its:" + InstallDir.ToString() + dir + "core" + lang + "adapter_acu_loopback.htm");

            // A single reference assignment publishes the finished table, so PrintHelpURLText sees
            // either the old table or the new one.
            m_Help = m_helpDictionary;
        }

        /// <summary>
        /// Reads the LocalLanguage value under the DMIX key and returns it as text, or "" when the
        /// key or value is missing. InitializeHelp treats "" as English.
        /// </summary>
        public static string GetOSLang()
        {
            string osLang = "";

            // OpenSubKey opens the key read-only and returns null when it is absent. Registry key
            // names ignore case, so this is the same key that InitializeHelp reads under its other
            // spelling.
            RegistryKey core = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Intel\NETWORK_SERVICES\DMIX");
            if (core != null)
            {
                // GetValue returns null when the value is missing; a value of any other type is
                // turned into text by ToString.
                object osLangPath = core.GetValue("LocalLanguage");
                if (osLangPath != null)
                {
                    osLang = osLangPath.ToString();
                }
                // Releases the registry handle once the value has been read.
                core.Close();
            }

            return osLang;
        }
    }
}
