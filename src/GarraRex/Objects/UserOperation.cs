/*
 * Gives integer codes to operations and events, from account and site changes to recorder settings
 * and footage extraction, in one flat list, and names the rights a user can hold. Only the first
 * operation has an explicit value, 1003; every later member is the previous one plus one, so each
 * code depends on its place in the list. The group comments split the list into areas, but the
 * numbering runs straight across them. UserRight has no explicit values and is numbered from zero.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// Inserting, removing or reordering a member changes the number of every member after it,
    /// while the names stay the same.
    /// </summary>
    public enum UserOperation
    {
        // Customer Account Management
        UpdateCutsomer = 1003, AddSite, DelSite, UpdateSite,

        // Center Site Management
        AudioOn, AudioOff, StartPA, StopPA, ClearAlarm, StartPatrol, StopPatrol, ExtractFootage,

        // Setting Management
        Login, Logout, ServerBackUp, ServerPlayback, UserAlarmStatusChanged, SiteBackUp,

        /// <summary>
        /// Counting on from UpdateCutsomer at 1003, PTZ here is 1021 and DisableSiteCheck is 1029.
        /// </summary>
        PTZ, AddCustomer, DelCustomer, UpdateSiteCheckList, Import, Export, ClearSiteCheckAlert, EnableSiteCheck, DisableSiteCheck,

        /// <summary>
        /// On this line each Disable member directly follows its Enable member, so EnableAutoRedial
        /// is 1033 and DisableAutoRedial is 1034.
        /// </summary>
        StandbyInactive, StandbyActive, IdleTimeChanged, EnableAutoRedial, DisableAutoRedial, EnableShowDisconnectRemark, DisableShowDisconnectRemark, EnableEventAlert, DisableEventAlert, ChangedSiteCheckTime,

        AddSiteMap, DelSiteMap, ExportSiteMap, ImportSiteMap,

        //NX
        AddVideoView, EditVideoView, DeleteVideoView, AddVideoViewGroup, EditVideoViewGroup, DeleteVideoViewGroup,
        /// <summary>
        /// AddGroup here is 1050, so these group, user and access-right operations fill 1050 to
        /// 1057.
        /// </summary>
        AddGroup, DeleteGroup, UpdatedGroup, AddUser, DeleteUser, UpdatedUser, UpdatedGroupAccessRight, UpdatedSiteMonRight,

        ClearSiteMatrixLost, ClearSiteMatrixEvent, UpdatedSiteMatrixPatrolSchedule, ClearSiteMatrixConnectionError,

        AddEventSuspensionTimeSettings, DeleteEventSuspensionTimeSettings, SetDefaultConnectionProfile,

        UpdateNXRSystemSettings,

        UpdatedNXRUserPasswordSettings,

        UpdatedNXRHDDSettings,

        UpdatedNXRNetworkSettings,

        UpdatedNXRTimeSyncSettings,

        StartUpSoftware, ImproperShutDownSoftware, ShutdownSoftware, RestartSoftware, RegisterSoftware, UnregisterSoftware,
        ClearSureRecEvent,

        UpdatedNXRRecordingSettings,

        ChangeNXRMonitorSettings,

        RebuildNXRRecordingLog,

        LockScreen,

        AddRecordingDisk,
        DeleteRecordingDisk,
        EnableAutoLogin,
        DisablAutoLogin,

        UpdateAdminPassword, UpdateUserPassword,

        UpdateSureRECPort,

        EnableTimeSync, DisableTimeSync,

        EnableRecordingRetention, DisableRecordingRetention, UpdateRecordingRetentionSettings,

        // sureREC
        AddSureRECTemplate, UpdateSureRECTemplate, DeleteSureRECTemplate, UpdateSureRECRecordingSetting, UpdatedNXREmailSetting,

        WindowsRestart,
        WindowsShutdown,
        WindowsLogOff,

        UpdateMaintainenceSchedule,

        SureRECError ,

        // Site Check Warning
        EnableSiteCheckNotRecordingWrn, DisableSiteCheckNotRecordingWrn,
        EnableSiteCheckDisarmWrn, DisableSiteCheckDisarmWrn,
        EnableSiteCheckLessDialbackEntryWrn, DisableSiteCheckLessDialbackEntryWrn,
        EnableSiteCheckDialbackRetryCountWrn, DisableSiteCheckDialbackRetryCountWrn,
        EnableSiteCheckDialbackNotMatchWrn, DisableSiteCheckDialbackNotMatchWrn,
        // Site Check Warn Alert
        EnableSiteCheckWrnAlert, DisableSiteCheckWrnAlert,
        // Site Network Type
        UpdateSiteNetworkTypeList,

        //Onvif
        SetOnvifNTP, SetOnvifDateTime, SetOnvifNetworkInterface, SetOnvifDefaultGateway, SetOnvifDNS, 
        SetOnvifDeviceHostName, SetOnvifDeviceNetworkProtocol, ResetOnvifConfiguration, RestartOnvifCamera,

        //Onvif User Account Management
        CreateOnvifUserAccount,
        DeleteOnvifUserAccount,
        ModifyOnvifUserAccount,

        //SSCH Status
        EnableSiteCHECKArmDisarmStatusChecking, DisableSiteCHECKArmDisarmStatusChecking,
        EnableSiteCHECKRecordingStatusChecking, DisableSiteCHECKRecordingStatusChecking,
        
        SwitchSetToOn, SwitchSetToOff, UpdatedGroupName, EnableUserAccountSupport, DisableUserAccountSupport,

        // Update dial back port
        UpdateDialbackPort, 

        // Import/Export Full Database
        ImportFullDatabase, ExportFullDatabase,

        // Import/Export System
        SystemImport, SystemExport,

        // Import WX30 Sites
        ImportWX30Sites,
            
        // Playback video
        PlaybackVideo,
        // Playback NX video
        PlaybackNXRVideo,
        AddsureREC, EditsureREC, DeletesureREC,
        // Remote Manual Recording
        StartRemoteManualRecording, StopRemoteManualRecording,              

        // Remote Schedule Recording
        StartRemoteScheduleRecording, StopRemoteScheduleRecording,
       
        ScheduleArmDisarmEnable,
        ScheduleArmDisarmDisable,
        SoftwareArmDisarmArmed,
        SoftwareArmDisarmDisarmed,
        EnableSecuritySwitch,
        DisableSecuritySwitch,

        StartSoftware,
        ExitSoftware ,

        UpdateVideoQuality  ,

        AddRemoteFootageExtraction,
        RemoveRemoteFootageExtraction,
        AddCMSFootageExtraction,
        RemoveCMSFootageExtraction,
        /// <summary>
        /// The footage error codes belong to the same sequence as the extraction actions around
        /// them, so a value shows an error only through the member it matches.
        /// </summary>
        ERROR_FOOTAGE_HARD_DISK_NOT_FOUND,
        ERROR_FOOTAGE_TX_BUSY,
        ERROR_FOOTAGE_VIDEO_NOT_FOUND,
        CancelCMSFootageExtraction, CancelRemoteFootageExtraction, ResumeCMSFootageExtraction, ResumeRemoteFootageExtraction,
        PauseCMSFootageExtraction, PauseRemoteFootageExtractionPause, StartCMSFootageExtraction, StartRemoteFootageExtraction,
        FinishRemoteFootageExtraction, FinishCMSFootageExtraction,
        ERROR_FOOTAGE_DISK_SPACE,
        ERROR_FOOTAGE_CONNECTION_FAILED,
        ERROR_FOOTAGE_INVALID_PATH,

        UpdatedPeopleCountingLine,
        UpdatedSwitchMask,

        OpenSetting,

        UpdatedActiveCam,

        /// <summary>
        /// C# allows the trailing comma; a member appended after this one gets the next number and
        /// leaves every existing code unchanged.
        /// </summary>
        ViewSureRecStatus,
    }

    public enum UserRight
    {
        /// <summary>
        /// As the first member and without a value, NotDefined is 0, which is also what an unset
        /// UserRight field holds.
        /// </summary>
        NotDefined, 
        /// <summary>
        /// VideoView is 1, PTZ is 4 and SiteMatrix is 9, each one more than the member before it.
        /// </summary>
        VideoView, AudioMonitoring, Playback, PTZ, VideoBackup, Recording, SystemSetting, SwitchControl, SiteMatrix
    }
}
