namespace Intel.Network {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class OutputMessages {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal OutputMessages() {
        }
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Intel.Network.OutputMessages", typeof(OutputMessages).Assembly);
                }
                return resourceMan;
            }
        }
        
        internal static global::System.Globalization.CultureInfo Culture { get; set; }
        
        internal static string ACUAIBusType => ResourceManager.GetString("ACUAIBusType", Culture);
        
        internal static string ACUAIDDPPackageName => ResourceManager.GetString("ACUAIDDPPackageName", Culture);
        
        internal static string ACUAIDDPPackageTrackId => ResourceManager.GetString("ACUAIDDPPackageTrackId", Culture);
        
        internal static string ACUAIDDPPackageVersion => ResourceManager.GetString("ACUAIDDPPackageVersion", Culture);
        
        internal static string ACUAIDriverName => ResourceManager.GetString("ACUAIDriverName", Culture);
        
        internal static string ACUAIDriverVersion => ResourceManager.GetString("ACUAIDriverVersion", Culture);
        
        internal static string ACUAIETrackID => ResourceManager.GetString("ACUAIETrackID", Culture);
        
        internal static string ACUAIFWVersion => ResourceManager.GetString("ACUAIFWVersion", Culture);
        
        internal static string ACUAILabel => ResourceManager.GetString("ACUAILabel", Culture);
        
        internal static string ACUAILocation => ResourceManager.GetString("ACUAILocation", Culture);
        
        internal static string ACUAIMediaType => ResourceManager.GetString("ACUAIMediaType", Culture);
        
        internal static string ACUAINVMVersion => ResourceManager.GetString("ACUAINVMVersion", Culture);
        
        internal static string ACUAINegotiatedLS => ResourceManager.GetString("ACUAINegotiatedLS", Culture);
        
        internal static string ACUAINegotiatedLW => ResourceManager.GetString("ACUAINegotiatedLW", Culture);
        
        internal static string ACUAINetlistVersion => ResourceManager.GetString("ACUAINetlistVersion", Culture);
        
        internal static string ACUAIPartNumber => ResourceManager.GetString("ACUAIPartNumber", Culture);
        
        internal static string ACUAIPermanentEthernetAddress => ResourceManager.GetString("ACUAIPermanentEthernetAddress", Culture);
        
        internal static string ACUAIPort => ResourceManager.GetString("ACUAIPort", Culture);
        
        internal static string ACUAISlotID => ResourceManager.GetString("ACUAISlotID", Culture);
        
        internal static string ACUAISpeedName => ResourceManager.GetString("ACUAISpeedName", Culture);
        
        internal static string ACUAITemperatureName => ResourceManager.GetString("ACUAITemperatureName", Culture);
        
        internal static string ACUAdapterDisabled => ResourceManager.GetString("ACUAdapterDisabled", Culture);
        
        internal static string ACUAdapterNameText => ResourceManager.GetString("ACUAdapterNameText", Culture);
        
        internal static string ACUAdapterNotSupported => ResourceManager.GetString("ACUAdapterNotSupported", Culture);
        
        internal static string ACUAdapterSettingsLabel => ResourceManager.GetString("ACUAdapterSettingsLabel", Culture);
        
        internal static string ACUAdapterTab => ResourceManager.GetString("ACUAdapterTab", Culture);
        
        internal static string ACUAdminPriv => ResourceManager.GetString("ACUAdminPriv", Culture);
        
        internal static string ACUApplyChanges => ResourceManager.GetString("ACUApplyChanges", Culture);
        
        internal static string ACUApplyingSettings => ResourceManager.GetString("ACUApplyingSettings", Culture);
        
        internal static string ACUApplyingTC => ResourceManager.GetString("ACUApplyingTC", Culture);
        
        internal static string ACUBack => ResourceManager.GetString("ACUBack", Culture);
        
        internal static string ACUCableTestDescription => ResourceManager.GetString("ACUCableTestDescription", Culture);
        
        internal static string ACUCableTestText => ResourceManager.GetString("ACUCableTestText", Culture);
        
        internal static string ACUCancel => ResourceManager.GetString("ACUCancel", Culture);
        
        internal static string ACUChangeDetectedRefresh => ResourceManager.GetString("ACUChangeDetectedRefresh", Culture);
        
        internal static string ACUChangesLostAdapterWarning => ResourceManager.GetString("ACUChangesLostAdapterWarning", Culture);
        
        internal static string ACUChangesLostTeamWarning => ResourceManager.GetString("ACUChangesLostTeamWarning", Culture);
        
        internal static string ACUCloseText => ResourceManager.GetString("ACUCloseText", Culture);
        
        internal static string ACUConnectionTestDescription => ResourceManager.GetString("ACUConnectionTestDescription", Culture);
        
        internal static string ACUConnectionTestsText => ResourceManager.GetString("ACUConnectionTestsText", Culture);
        
        internal static string ACUConnectivityMsg => ResourceManager.GetString("ACUConnectivityMsg", Culture);
        
        internal static string ACUCreateTeamText => ResourceManager.GetString("ACUCreateTeamText", Culture);
        
        internal static string ACUCreatingVLANs => ResourceManager.GetString("ACUCreatingVLANs", Culture);
        
        internal static string ACUCurrentValueLabel => ResourceManager.GetString("ACUCurrentValueLabel", Culture);
        
        internal static string ACUDCB => ResourceManager.GetString("ACUDCB", Culture);
        
        internal static string ACUDCBStatus => ResourceManager.GetString("ACUDCBStatus", Culture);
        
        internal static string ACUDefaultValueLabel => ResourceManager.GetString("ACUDefaultValueLabel", Culture);
        
        internal static string ACUDeviceAdapterDisabled => ResourceManager.GetString("ACUDeviceAdapterDisabled", Culture);
        
        internal static string ACUDeviceTeamDisabled => ResourceManager.GetString("ACUDeviceTeamDisabled", Culture);
        
        internal static string ACUDiagAvailableTestsLabel => ResourceManager.GetString("ACUDiagAvailableTestsLabel", Culture);
        
        internal static string ACUDiagNoTestsRan => ResourceManager.GetString("ACUDiagNoTestsRan", Culture);
        
        internal static string ACUDiagnosticsLabel => ResourceManager.GetString("ACUDiagnosticsLabel", Culture);
        
        internal static string ACUDiagsCableTestResultsTitle => ResourceManager.GetString("ACUDiagsCableTestResultsTitle", Culture);
        
        internal static string ACUDiagsConnectionTestResultsTitle => ResourceManager.GetString("ACUDiagsConnectionTestResultsTitle", Culture);
        
        internal static string ACUDiagsError => ResourceManager.GetString("ACUDiagsError", Culture);
        
        internal static string ACUDiagsHwTestResultsTitle => ResourceManager.GetString("ACUDiagsHwTestResultsTitle", Culture);
        
        internal static string ACUDiagsRunning => ResourceManager.GetString("ACUDiagsRunning", Culture);
        
        internal static string ACUDisabledTooltip => ResourceManager.GetString("ACUDisabledTooltip", Culture);
        
        internal static string ACUDiscardAdapterChangesWarning => ResourceManager.GetString("ACUDiscardAdapterChangesWarning", Culture);
        
        internal static string ACUDiscardChanges => ResourceManager.GetString("ACUDiscardChanges", Culture);
        
        internal static string ACUDiscardTeamChangesWarning => ResourceManager.GetString("ACUDiscardTeamChangesWarning", Culture);
        
        internal static string ACUDiscardingChanges => ResourceManager.GetString("ACUDiscardingChanges", Culture);
        
        internal static string ACUDriverNameLabel => ResourceManager.GetString("ACUDriverNameLabel", Culture);
        
        internal static string ACUDriverVersionLabel => ResourceManager.GetString("ACUDriverVersionLabel", Culture);
        
        internal static string ACUErrorGettingAdapterSettings => ResourceManager.GetString("ACUErrorGettingAdapterSettings", Culture);
        
        internal static string ACUErrorGettingDCB => ResourceManager.GetString("ACUErrorGettingDCB", Culture);
        
        internal static string ACUErrorLoadingDiags => ResourceManager.GetString("ACUErrorLoadingDiags", Culture);
        
        internal static string ACUErrorModifyingSetting => ResourceManager.GetString("ACUErrorModifyingSetting", Culture);
        
        internal static string ACUErrorSetting => ResourceManager.GetString("ACUErrorSetting", Culture);
        
        internal static string ACUErrorSettingTeamSettingsDevicesDisabled => ResourceManager.GetString("ACUErrorSettingTeamSettingsDevicesDisabled", Culture);
        
        internal static string ACUEthernetAddressLabel => ResourceManager.GetString("ACUEthernetAddressLabel", Culture);
        
        internal static string ACUFinish => ResourceManager.GetString("ACUFinish", Culture);
        
        internal static string ACUHWTestDescription => ResourceManager.GetString("ACUHWTestDescription", Culture);
        
        internal static string ACUHWTestsText => ResourceManager.GetString("ACUHWTestsText", Culture);
        
        internal static string ACUHwMissing => ResourceManager.GetString("ACUHwMissing", Culture);
        
        internal static string ACUHwMissingPanelTitle => ResourceManager.GetString("ACUHwMissingPanelTitle", Culture);
        
        internal static string ACUIDBlinkError => ResourceManager.GetString("ACUIDBlinkError", Culture);
        
        internal static string ACUIDBlocked => ResourceManager.GetString("ACUIDBlocked", Culture);
        
        internal static string ACUIDFormDesc => ResourceManager.GetString("ACUIDFormDesc", Culture);
        
        internal static string ACUIDStartBlinking => ResourceManager.GetString("ACUIDStartBlinking", Culture);
        
        internal static string ACUIDStopBlinking => ResourceManager.GetString("ACUIDStopBlinking", Culture);
        
        internal static string ACUIDText => ResourceManager.GetString("ACUIDText", Culture);
        
        internal static string ACUIDTitle => ResourceManager.GetString("ACUIDTitle", Culture);
        
        internal static string ACUIncompatibleVersion => ResourceManager.GetString("ACUIncompatibleVersion", Culture);
        
        internal static string ACULoading => ResourceManager.GetString("ACULoading", Culture);
        
        internal static string ACUMMError => ResourceManager.GetString("ACUMMError", Culture);
        
        internal static string ACUModifyExistingVLAN => ResourceManager.GetString("ACUModifyExistingVLAN", Culture);
        
        internal static string ACUModifyMemberTitle => ResourceManager.GetString("ACUModifyMemberTitle", Culture);
        
        internal static string ACUModifyMembersDesc => ResourceManager.GetString("ACUModifyMembersDesc", Culture);
        
        internal static string ACUModifyMembersText => ResourceManager.GetString("ACUModifyMembersText", Culture);
        
        internal static string ACUModifyTargetIPFormDesc => ResourceManager.GetString("ACUModifyTargetIPFormDesc", Culture);
        
        internal static string ACUModifyTargetIPFormNewTarget => ResourceManager.GetString("ACUModifyTargetIPFormNewTarget", Culture);
        
        internal static string ACUModifyTargetIPFormTitle => ResourceManager.GetString("ACUModifyTargetIPFormTitle", Culture);
        
        internal static string ACUModifyText => ResourceManager.GetString("ACUModifyText", Culture);
        
        internal static string ACUModifyVLANError => ResourceManager.GetString("ACUModifyVLANError", Culture);
        
        internal static string ACUModifyVlanFormDesc => ResourceManager.GetString("ACUModifyVlanFormDesc", Culture);
        
        internal static string ACUModifyVlanFormTitle => ResourceManager.GetString("ACUModifyVlanFormTitle", Culture);
        
        internal static string ACUModifyingVLAN => ResourceManager.GetString("ACUModifyingVLAN", Culture);
        
        internal static string ACUNameLabel => ResourceManager.GetString("ACUNameLabel", Culture);
        
        internal static string ACUNameText => ResourceManager.GetString("ACUNameText", Culture);
        
        internal static string ACUNewTeamWizard => ResourceManager.GetString("ACUNewTeamWizard", Culture);
        
        internal static string ACUNewText => ResourceManager.GetString("ACUNewText", Culture);
        
        internal static string ACUNewVLANTitle => ResourceManager.GetString("ACUNewVLANTitle", Culture);
        
        internal static string ACUNewVlanFormCreateVlans => ResourceManager.GetString("ACUNewVlanFormCreateVlans", Culture);
        
        internal static string ACUNewVlanFormDesc => ResourceManager.GetString("ACUNewVlanFormDesc", Culture);
        
        internal static string ACUNewVlanFormTitle => ResourceManager.GetString("ACUNewVlanFormTitle", Culture);
        
        internal static string ACUNext => ResourceManager.GetString("ACUNext", Culture);
        
        internal static string ACUNoGUISupport => ResourceManager.GetString("ACUNoGUISupport", Culture);
        
        internal static string ACUNoIdentifyAdapterSupport => ResourceManager.GetString("ACUNoIdentifyAdapterSupport", Culture);
        
        internal static string ACUNoOSSupport => ResourceManager.GetString("ACUNoOSSupport", Culture);
        
        internal static string ACUNoPROSetSupport => ResourceManager.GetString("ACUNoPROSetSupport", Culture);
        
        internal static string ACUNoSupportTooltip => ResourceManager.GetString("ACUNoSupportTooltip", Culture);
        
        internal static string ACUNoSupportedAdapters => ResourceManager.GetString("ACUNoSupportedAdapters", Culture);
        
        internal static string ACUNoneSelectedText => ResourceManager.GetString("ACUNoneSelectedText", Culture);
        
        internal static string ACUNotSupported => ResourceManager.GetString("ACUNotSupported", Culture);
        
        internal static string ACUOptions => ResourceManager.GetString("ACUOptions", Culture);
        
        internal static string ACUPROSetVersion => ResourceManager.GetString("ACUPROSetVersion", Culture);
        
        internal static string ACUPerfProfileDefault => ResourceManager.GetString("ACUPerfProfileDefault", Culture);
        
        internal static string ACUPhantomTooltip => ResourceManager.GetString("ACUPhantomTooltip", Culture);
        
        internal static string ACUPrimaryAdapterLabel => ResourceManager.GetString("ACUPrimaryAdapterLabel", Culture);
        
        internal static string ACUPrimaryText => ResourceManager.GetString("ACUPrimaryText", Culture);
        
        internal static string ACUPriorityFlowControl => ResourceManager.GetString("ACUPriorityFlowControl", Culture);
        
        internal static string ACUPriorityGroup => ResourceManager.GetString("ACUPriorityGroup", Culture);
        
        internal static string ACUPriorityLabel => ResourceManager.GetString("ACUPriorityLabel", Culture);
        
        internal static string ACUProbeOptionsDescLabel => ResourceManager.GetString("ACUProbeOptionsDescLabel", Culture);
        
        internal static string ACUProbeOptionsGroupBoxText => ResourceManager.GetString("ACUProbeOptionsGroupBoxText", Culture);
        
        internal static string ACUProbes => ResourceManager.GetString("ACUProbes", Culture);
        
        internal static string ACURLBEnabled => ResourceManager.GetString("ACURLBEnabled", Culture);
        
        internal static string ACURecoveryModeDetected => ResourceManager.GetString("ACURecoveryModeDetected", Culture);
        
        internal static string ACURecoveryModePanelTitle => ResourceManager.GetString("ACURecoveryModePanelTitle", Culture);
        
        internal static string ACURecoveryModeTooltip => ResourceManager.GetString("ACURecoveryModeTooltip", Culture);
        
        internal static string ACURemoveFromTeam => ResourceManager.GetString("ACURemoveFromTeam", Culture);
        
        internal static string ACURemoveMemberAdapter => ResourceManager.GetString("ACURemoveMemberAdapter", Culture);
        
        internal static string ACURemoveTeam => ResourceManager.GetString("ACURemoveTeam", Culture);
        
        internal static string ACURemoveTeamError => ResourceManager.GetString("ACURemoveTeamError", Culture);
        
        internal static string ACURemoveTeamMemberWarning => ResourceManager.GetString("ACURemoveTeamMemberWarning", Culture);
        
        internal static string ACURemoveTeamWarning => ResourceManager.GetString("ACURemoveTeamWarning", Culture);
        
        internal static string ACURemoveText => ResourceManager.GetString("ACURemoveText", Culture);
        
        internal static string ACURemovingTeamMemberError => ResourceManager.GetString("ACURemovingTeamMemberError", Culture);
        
        internal static string ACURemovingVlans => ResourceManager.GetString("ACURemovingVlans", Culture);
        
        internal static string ACURollbackModeDetected => ResourceManager.GetString("ACURollbackModeDetected", Culture);
        
        internal static string ACURollbackModeTooltip => ResourceManager.GetString("ACURollbackModeTooltip", Culture);
        
        internal static string ACUSafeModeDetected => ResourceManager.GetString("ACUSafeModeDetected", Culture);
        
        internal static string ACUSafeModePanelTitle => ResourceManager.GetString("ACUSafeModePanelTitle", Culture);
        
        internal static string ACUSafeModeTooltip => ResourceManager.GetString("ACUSafeModeTooltip", Culture);
        
        internal static string ACUSecondaryAdapterLabel => ResourceManager.GetString("ACUSecondaryAdapterLabel", Culture);
        
        internal static string ACUSecondaryText => ResourceManager.GetString("ACUSecondaryText", Culture);
        
        internal static string ACUStatusText => ResourceManager.GetString("ACUStatusText", Culture);
        
        internal static string ACUStep1 => ResourceManager.GetString("ACUStep1", Culture);
        
        internal static string ACUStep1TabDesc => ResourceManager.GetString("ACUStep1TabDesc", Culture);
        
        internal static string ACUStep2 => ResourceManager.GetString("ACUStep2", Culture);
        
        internal static string ACUStep2TabDesc => ResourceManager.GetString("ACUStep2TabDesc", Culture);
        
        internal static string ACUStep3 => ResourceManager.GetString("ACUStep3", Culture);
        
        internal static string ACUStep3TabDesc => ResourceManager.GetString("ACUStep3TabDesc", Culture);
        
        internal static string ACUTIApplyError => ResourceManager.GetString("ACUTIApplyError", Culture);
        
        internal static string ACUTIError => ResourceManager.GetString("ACUTIError", Culture);
        
        internal static string ACUTMGetError => ResourceManager.GetString("ACUTMGetError", Culture);
        
        internal static string ACUTMNoModify => ResourceManager.GetString("ACUTMNoModify", Culture);
        
        internal static string ACUTMTitle => ResourceManager.GetString("ACUTMTitle", Culture);
        
        internal static string ACUTWCreateError => ResourceManager.GetString("ACUTWCreateError", Culture);
        
        internal static string ACUTWStep1Desc => ResourceManager.GetString("ACUTWStep1Desc", Culture);
        
        internal static string ACUTWStep1Error => ResourceManager.GetString("ACUTWStep1Error", Culture);
        
        internal static string ACUTWStep1Max => ResourceManager.GetString("ACUTWStep1Max", Culture);
        
        internal static string ACUTWStep1Note => ResourceManager.GetString("ACUTWStep1Note", Culture);
        
        internal static string ACUTWStep2Desc => ResourceManager.GetString("ACUTWStep2Desc", Culture);
        
        internal static string ACUTWStep2ErrorSettingMode => ResourceManager.GetString("ACUTWStep2ErrorSettingMode", Culture);
        
        internal static string ACUTWStep2ErrorSettingName => ResourceManager.GetString("ACUTWStep2ErrorSettingName", Culture);
        
        internal static string ACUTWStep2Note => ResourceManager.GetString("ACUTWStep2Note", Culture);
        
        internal static string ACUTWStep2Watermark => ResourceManager.GetString("ACUTWStep2Watermark", Culture);
        
        internal static string ACUTWStep3Desc => ResourceManager.GetString("ACUTWStep3Desc", Culture);
        
        internal static string ACUTWTitle => ResourceManager.GetString("ACUTWTitle", Culture);
        
        internal static string ACUTargetIPColumnHeader => ResourceManager.GetString("ACUTargetIPColumnHeader", Culture);
        
        internal static string ACUTargetIPExists => ResourceManager.GetString("ACUTargetIPExists", Culture);
        
        internal static string ACUTargetIPMax => ResourceManager.GetString("ACUTargetIPMax", Culture);
        
        internal static string ACUTargetIPTitle => ResourceManager.GetString("ACUTargetIPTitle", Culture);
        
        internal static string ACUTeamDisabled => ResourceManager.GetString("ACUTeamDisabled", Culture);
        
        internal static string ACUTeamInfoTitle => ResourceManager.GetString("ACUTeamInfoTitle", Culture);
        
        internal static string ACUTeamLabel => ResourceManager.GetString("ACUTeamLabel", Culture);
        
        internal static string ACUTeamMembersDescriptionLabel => ResourceManager.GetString("ACUTeamMembersDescriptionLabel", Culture);
        
        internal static string ACUTeamMembersLabel => ResourceManager.GetString("ACUTeamMembersLabel", Culture);
        
        internal static string ACUTeamModeError => ResourceManager.GetString("ACUTeamModeError", Culture);
        
        internal static string ACUTeamNameError => ResourceManager.GetString("ACUTeamNameError", Culture);
        
        internal static string ACUTeamPrimarySetError => ResourceManager.GetString("ACUTeamPrimarySetError", Culture);
        
        internal static string ACUTeamPriorityError => ResourceManager.GetString("ACUTeamPriorityError", Culture);
        
        internal static string ACUTeamSettingGetError => ResourceManager.GetString("ACUTeamSettingGetError", Culture);
        
        internal static string ACUTeamSettingsLabel => ResourceManager.GetString("ACUTeamSettingsLabel", Culture);
        
        internal static string ACUTeaming => ResourceManager.GetString("ACUTeaming", Culture);
        
        internal static string ACUTeamingError => ResourceManager.GetString("ACUTeamingError", Culture);
        
        internal static string ACUTeamingLabel => ResourceManager.GetString("ACUTeamingLabel", Culture);
        
        internal static string ACUTeamingMustIncludeOneIntelAdapter => ResourceManager.GetString("ACUTeamingMustIncludeOneIntelAdapter", Culture);
        
        internal static string ACUTeamingPanelDescription => ResourceManager.GetString("ACUTeamingPanelDescription", Culture);
        
        internal static string ACUTeamingPriorityError => ResourceManager.GetString("ACUTeamingPriorityError", Culture);
        
        internal static string ACUTeamingSupportError => ResourceManager.GetString("ACUTeamingSupportError", Culture);
        
        internal static string ACUTeamingVLANsTab => ResourceManager.GetString("ACUTeamingVLANsTab", Culture);
        
        internal static string ACUTestResultsLabel => ResourceManager.GetString("ACUTestResultsLabel", Culture);
        
        internal static string ACUTypeLabel => ResourceManager.GetString("ACUTypeLabel", Culture);
        
        internal static string ACUUnavailable => ResourceManager.GetString("ACUUnavailable", Culture);
        
        internal static string ACUUntaggedVLAN => ResourceManager.GetString("ACUUntaggedVLAN", Culture);
        
        internal static string ACUUnteamedText => ResourceManager.GetString("ACUUnteamedText", Culture);
        
        internal static string ACUUseDefaultText => ResourceManager.GetString("ACUUseDefaultText", Culture);
        
        internal static string ACUUserGuide => ResourceManager.GetString("ACUUserGuide", Culture);
        
        internal static string ACUVLAN => ResourceManager.GetString("ACUVLAN", Culture);
        
        internal static string ACUVLANDisabled => ResourceManager.GetString("ACUVLANDisabled", Culture);
        
        internal static string ACUVLANError => ResourceManager.GetString("ACUVLANError", Culture);
        
        internal static string ACUVLANErrorTryAgain => ResourceManager.GetString("ACUVLANErrorTryAgain", Culture);
        
        internal static string ACUVLANMax => ResourceManager.GetString("ACUVLANMax", Culture);
        
        internal static string ACUVLANsTeamMembersDisabled => ResourceManager.GetString("ACUVLANsTeamMembersDisabled", Culture);
        
        internal static string ACUVlanFormID => ResourceManager.GetString("ACUVlanFormID", Culture);
        
        internal static string ACUVlanFormName => ResourceManager.GetString("ACUVlanFormName", Culture);
        
        internal static string ACUVlanFormUntagged => ResourceManager.GetString("ACUVlanFormUntagged", Culture);
        
        internal static string ACUVlanFormVlanInfoLabel => ResourceManager.GetString("ACUVlanFormVlanInfoLabel", Culture);
        
        internal static string ACUVlanGetError => ResourceManager.GetString("ACUVlanGetError", Culture);
        
        internal static string ACUVlanLoadingInfo => ResourceManager.GetString("ACUVlanLoadingInfo", Culture);
        
        internal static string ACUVlanModifyOneAtATime => ResourceManager.GetString("ACUVlanModifyOneAtATime", Culture);
        
        internal static string ACUVlanRemoveError => ResourceManager.GetString("ACUVlanRemoveError", Culture);
        
        internal static string ACUVlanRemoveWarning => ResourceManager.GetString("ACUVlanRemoveWarning", Culture);
        
        internal static string ACUVlanTeamMember => ResourceManager.GetString("ACUVlanTeamMember", Culture);
        
        internal static string ACUVlansDescriptionLabel => ResourceManager.GetString("ACUVlansDescriptionLabel", Culture);
        
        internal static string ACUVlansTitle => ResourceManager.GetString("ACUVlansTitle", Culture);
        
        internal static string ACUWarningSettingVLANsTitle => ResourceManager.GetString("ACUWarningSettingVLANsTitle", Culture);
        
        internal static string BandwidthPercentage => ResourceManager.GetString("BandwidthPercentage", Culture);
        
        internal static string Colon => ResourceManager.GetString("Colon", Culture);
        
        internal static string DCBNotInstalled => ResourceManager.GetString("DCBNotInstalled", Culture);
        
        internal static string DCBWarnLLDPMsg => ResourceManager.GetString("DCBWarnLLDPMsg", Culture);
        
        internal static string DCBWarnLinkSpeedMsg => ResourceManager.GetString("DCBWarnLinkSpeedMsg", Culture);
        
        internal static string PFC => ResourceManager.GetString("PFC", Culture);
        
        internal static string PG => ResourceManager.GetString("PG", Culture);
        
        internal static string Priority => ResourceManager.GetString("Priority", Culture);
    }
}
