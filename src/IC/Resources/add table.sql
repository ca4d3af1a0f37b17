CREATE TABLE [Version] (
    [DBVersion] nvarchar(20) NOT NULL,
    [ICVersion] nvarchar(20) NULL,
    [ISVersion] nvarchar(20) NULL
);

CREATE TABLE [SystemSettings] (
    [Category] nvarchar(50) NOT NULL,
    [Type] nvarchar(50) NOT NULL,
    [Value] nvarchar(256) NULL
);

CREATE TABLE [GroupInfo] (
    [Group_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_GroupInfo] PRIMARY KEY,
    [Group_Name] nvarchar(50) NOT NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [UserInfo] (
    [User_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_UserInfo] PRIMARY KEY,
    [User_Name] nvarchar(50) NOT NULL,
    [User_Password] nvarchar(256) NOT NULL,
    [Group_ID] int NOT NULL,
    [Deleted] int NOT NULL DEFAULT 0,
    [Reserve] nvarchar(50) NULL
);

CREATE TABLE [RightTable] (
    [Right_ID] int NOT NULL CONSTRAINT [PK_RightTable] PRIMARY KEY,
    [Right_Desc] nvarchar(50) NULL
);

CREATE TABLE [Right_Ctrl] (
    [Right_ID] int NOT NULL,
    [Group_ID] int NOT NULL
);

CREATE TABLE [ClientInfo] (
    [ClientID] int NOT NULL,
    [ServerID] int NULL,
    [IP] nvarchar(50) NULL,
    [Port] int NULL,
    [ClientType] nvarchar(20) NULL,
    [RegisterDateTime] datetime NULL,
    [LastDateTime] datetime NULL,
    [ConnectionStatus] int NULL
);

CREATE TABLE [Customer] (
    [Customer_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_Customer] PRIMARY KEY,
    [Company] nvarchar(100) NOT NULL,
    [Deleted] int NOT NULL DEFAULT 0,
    [ThroughPut] int DEFAULT 0,
    [Reserve1] nvarchar(50) NULL,
    [Reserve2] nvarchar(50) NULL,
    [Reserve3] nvarchar(50) NULL
);

CREATE TABLE [ContactPerson] (
    [Person_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_ContactPerson] PRIMARY KEY,
    [FirstName] nvarchar(50) NULL,
    [LastName] nvarchar(50) NULL,
    [Title] nvarchar(50) NULL,
    [Job] nvarchar(50) NULL,
    [Email] nvarchar(100) NULL,
    [Phone1] nvarchar(50) NULL,
    [Phone2] nvarchar(50) NULL,
    [Fax] nvarchar(50) NULL,
    [Address1] nvarchar(200) NULL,
    [Address2] nvarchar(200) NULL,
    [Address3] nvarchar(200) NULL,
    [City] nvarchar(50) NULL,
    [State] nvarchar(50) NULL,
    [Zip] nvarchar(20) NULL,
    [Country] nvarchar(50) NULL,
    [Remarks] nvarchar(200) NULL,
    [Customer_ID] int NULL
);

CREATE TABLE [Site] (
    [Site_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_Site] PRIMARY KEY,
    [Ref_Code] nvarchar(16) NULL,
    [Model] nvarchar(50) NULL,
    [Serial_Num] nvarchar(50) NOT NULL DEFAULT '',
    [Reg_Code] nvarchar(16) NOT NULL,
    [Name] nvarchar(255) NULL,
    [Security_Mode] int NULL,
    [Phone] nvarchar(50) NULL,
    [Phone2] nvarchar(50) NULL,
    [Password] nvarchar(256) NULL,
    [Site_Act] nvarchar(50) NULL,
    [Dev_Type] nvarchar(50) NULL,
    [Deleted] int NOT NULL DEFAULT 0,
    [Address1] nvarchar(200) NULL,
    [Address2] nvarchar(200) NULL,
    [Address3] nvarchar(200) NULL,
    [City] nvarchar(50) NULL,
    [State] nvarchar(50) NULL,
    [Zip] nvarchar(20) NULL,
    [Country] nvarchar(50) NULL,
    [Picture] nvarchar(255) NULL,
    [Customer_ID] int NULL,
    [SiteMap_ID] int NULL,
    [UserName] nvarchar(50) NULL,
    [Reserve1] nvarchar(50) NULL,
    [Reserve2] nvarchar(50) NULL,
    [Reserve3] nvarchar(50) NULL,
    [Remarks] nvarchar(2000) NULL,
    [IsSupportHDD] bit DEFAULT 1,
    [IsSupportSD] bit DEFAULT 0,
    [SiteType] int DEFAULT 0,
    [OnvifConnectionMode] int DEFAULT 1,
    [OnvifHttpsEnabled] bit DEFAULT 0,
    [OnvifConfigurationName] nvarchar(50) NULL,
    [OnvifConnectionPort] int DEFAULT 554,
    [OnvifResolutionMode] tinyint DEFAULT 0,
    [OnvifVideoStream] nvarchar(50) NULL,
    [OnvifVideoCodec] nvarchar(50) NULL,
    [OnvifCodecProfile] nvarchar(50) NULL,
    [OnvifManufacturer] nvarchar(50) NULL,
    [OnvifCustomSetting] bit DEFAULT 0,
    [OnvifVideoQuality] int DEFAULT 0,
    [OnvifFrameRate] int DEFAULT 0,
    [OnvifBitRate] int DEFAULT 0,
    [OnvifResolutionH] int DEFAULT 0,
    [OnvifResolutionW] int DEFAULT 0,
    [OnvifResolutionHL] int DEFAULT 0,
    [OnvifResolutionWL] int DEFAULT 0,
    [OnvifResolutionHH1] int DEFAULT 0,
    [OnvifResolutionWH1] int DEFAULT 0,
    [OnvifOperationMode] int NOT NULL DEFAULT 0,
    [OnvifConfigurationName2] nvarchar(50) NULL,
    [OnvifConnectionMode2] int DEFAULT 1,
    [OnvifVideoQuality2] int DEFAULT 0,
    [OnvifFrameRate2] int DEFAULT 0,
    [OnvifBitRate2] int DEFAULT 0,
    [OnvifResolutionH2] int DEFAULT 0,
    [OnvifResolutionW2] int DEFAULT 0,
    [DisplayVideoRatio] int DEFAULT 0,
    [ConnectionType] tinyint DEFAULT 0,
    [AutoNATCode] nvarchar(50) DEFAULT NULL,
    [AutoNATUrl] nvarchar(50) DEFAULT NULL,
    [PosUseUtf8] int DEFAULT 0
);

CREATE TABLE [SiteContactPerson] (
    [Person_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_SiteContactPerson] PRIMARY KEY,
    [FirstName] nvarchar(50) NULL,
    [LastName] nvarchar(50) NULL,
    [Title] nvarchar(50) NULL,
    [Job] nvarchar(50) NULL,
    [Email] nvarchar(100) NULL,
    [Phone1] nvarchar(50) NULL,
    [Phone2] nvarchar(50) NULL,
    [Fax] nvarchar(50) NULL,
    [Address1] nvarchar(200) NULL,
    [Address2] nvarchar(200) NULL,
    [Address3] nvarchar(200) NULL,
    [City] nvarchar(50) NULL,
    [State] nvarchar(50) NULL,
    [Zip] nvarchar(20) NULL,
    [Country] nvarchar(50) NULL,
    [Remarks] nvarchar(200) NULL,
    [Site_ID] int NULL
);

CREATE TABLE [KeyHolder] (
    [Site_ID] int NULL,
    [Customer_ID] int NULL,
    [Key1FirstName] nvarchar(50) NULL,
    [Key1LastName] nvarchar(50) NULL,
    [Key1Phone1] nvarchar(50) NULL,
    [Key1Phone2] nvarchar(50) NULL,
    [Key2FirstName] nvarchar(50) NULL,
    [Key2LastName] nvarchar(50) NULL,
    [Key2Phone1] nvarchar(50) NULL,
    [Key2Phone2] nvarchar(50) NULL,
    [Key3FirstName] nvarchar(50) NULL,
    [Key3LastName] nvarchar(50) NULL,
    [Key3Phone1] nvarchar(50) NULL,
    [Key3Phone2] nvarchar(50) NULL
);

CREATE TABLE [Access_Ctrl] (
    [Site_ID] int NOT NULL,
    [Group_ID] int NOT NULL
);

CREATE TABLE [CameraAccess_Ctrl] (
    [Site_ID] int NOT NULL,
    [Cam_ID] int NOT NULL,
    [Group_ID] int NOT NULL
);

CREATE TABLE [UserGroupIndividualSwitchMonitoringRightTable] (
    [Site_ID] bigint NOT NULL,
    [Group_ID] bigint NOT NULL,
    [Switch_Mask] bigint NOT NULL DEFAULT 0
);

CREATE TABLE [CameraNameList] (
    [Site_ID] int NOT NULL CONSTRAINT [PK_CameraNameList] PRIMARY KEY,
    [InstalledCam] int NULL,
    [Camera0] nvarchar(50) NULL,
    [Camera1] nvarchar(50) NULL,
    [Camera2] nvarchar(50) NULL,
    [Camera3] nvarchar(50) NULL,
    [Camera4] nvarchar(50) NULL,
    [Camera5] nvarchar(50) NULL,
    [Camera6] nvarchar(50) NULL,
    [Camera7] nvarchar(50) NULL,
    [Camera8] nvarchar(50) NULL,
    [Camera9] nvarchar(50) NULL,
    [Camera10] nvarchar(50) NULL,
    [Camera11] nvarchar(50) NULL,
    [Camera12] nvarchar(50) NULL,
    [Camera13] nvarchar(50) NULL,
    [Camera14] nvarchar(50) NULL,
    [Camera15] nvarchar(50) NULL,
    [Camera16] nvarchar(50) NULL,
    [Camera17] nvarchar(50) NULL,
    [Camera18] nvarchar(50) NULL,
    [Camera19] nvarchar(50) NULL,
    [Camera20] nvarchar(50) NULL,
    [Camera21] nvarchar(50) NULL,
    [Camera22] nvarchar(50) NULL,
    [Camera23] nvarchar(50) NULL,
    [Camera24] nvarchar(50) NULL,
    [Camera25] nvarchar(50) NULL,
    [Camera26] nvarchar(50) NULL,
    [Camera27] nvarchar(50) NULL,
    [Camera28] nvarchar(50) NULL,
    [Camera29] nvarchar(50) NULL,
    [Camera30] nvarchar(50) NULL,
    [Camera31] nvarchar(50) NULL,
    [Install_0] int DEFAULT 0,
    [Install_1] int DEFAULT 0,
    [Install_2] int DEFAULT 0,
    [Install_3] int DEFAULT 0,
    [Install_4] int DEFAULT 0,
    [Install_5] int DEFAULT 0,
    [Install_6] int DEFAULT 0,
    [Install_7] int DEFAULT 0,
    [Install_8] int DEFAULT 0,
    [Install_9] int DEFAULT 0,
    [Install_10] int DEFAULT 0,
    [Install_11] int DEFAULT 0,
    [Install_12] int DEFAULT 0,
    [Install_13] int DEFAULT 0,
    [Install_14] int DEFAULT 0,
    [Install_15] int DEFAULT 0,
    [Install_16] int DEFAULT 0,
    [Install_17] int DEFAULT 0,
    [Install_18] int DEFAULT 0,
    [Install_19] int DEFAULT 0,
    [Install_20] int DEFAULT 0,
    [Install_21] int DEFAULT 0,
    [Install_22] int DEFAULT 0,
    [Install_23] int DEFAULT 0,
    [Install_24] int DEFAULT 0,
    [Install_25] int DEFAULT 0,
    [Install_26] int DEFAULT 0,
    [Install_27] int DEFAULT 0,
    [Install_28] int DEFAULT 0,
    [Install_29] int DEFAULT 0,
    [Install_30] int DEFAULT 0,
    [Install_31] int DEFAULT 0,
    [Active_0] int DEFAULT 1,
    [Active_1] int DEFAULT 1,
    [Active_2] int DEFAULT 1,
    [Active_3] int DEFAULT 1,
    [Active_4] int DEFAULT 1,
    [Active_5] int DEFAULT 1,
    [Active_6] int DEFAULT 1,
    [Active_7] int DEFAULT 1,
    [Active_8] int DEFAULT 1,
    [Active_9] int DEFAULT 1,
    [Active_10] int DEFAULT 1,
    [Active_11] int DEFAULT 1,
    [Active_12] int DEFAULT 1,
    [Active_13] int DEFAULT 1,
    [Active_14] int DEFAULT 1,
    [Active_15] int DEFAULT 1,
    [Active_16] int DEFAULT 1,
    [Active_17] int DEFAULT 1,
    [Active_18] int DEFAULT 1,
    [Active_19] int DEFAULT 1,
    [Active_20] int DEFAULT 1,
    [Active_21] int DEFAULT 1,
    [Active_22] int DEFAULT 1,
    [Active_23] int DEFAULT 1,
    [Active_24] int DEFAULT 1,
    [Active_25] int DEFAULT 1,
    [Active_26] int DEFAULT 1,
    [Active_27] int DEFAULT 1,
    [Active_28] int DEFAULT 1,
    [Active_29] int DEFAULT 1,
    [Active_30] int DEFAULT 1,
    [Active_31] int DEFAULT 1
);

CREATE TABLE [Camera] (
    [Image_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_Camera] PRIMARY KEY,
    [Site_ID] int NULL,
    [Channel] int NULL,
    [Name] nvarchar(50) NULL,
    [FileName] nvarchar(255) NULL,
    [Remarks] nvarchar(200) NULL,
    [FileCreationDate] datetime NULL,
    [FileLastUpdatedDate] datetime NULL
);

CREATE TABLE [SiteCameraImageInfo] (
    [SiteID] bigint NOT NULL,
    [CamIndex] tinyint NOT NULL DEFAULT 0,
    [Types] tinyint NOT NULL DEFAULT 0,
    [SubTypeIndex] tinyint NOT NULL DEFAULT 0,
    [LastUpdatedDateTime] datetime NOT NULL,
    [Remark] nvarchar(200) NULL
);

CREATE TABLE [AlarmImage] (
    [Image_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_AlarmImage] PRIMARY KEY,
    [DateTime] datetime NULL,
    [Camera] int NULL,
    [Status] int NULL,
    [Site_ID] int NULL,
    [Server_ID] int NULL
);

CREATE TABLE [BookMark] (
    [BookMark_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_BookMark] PRIMARY KEY,
    [Site_ID] int NULL,
    [CamID] int NULL,
    [BookMarkName] nvarchar(100) NULL,
    [ModifyDate] datetime NULL,
    [StartTime] datetime NULL,
    [EndTime] datetime NULL,
    [Remark] nvarchar(255) NULL,
    [PlaybackType] int NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [SiteSettings] (
    [Site_ID] int NOT NULL
);

CREATE TABLE [OtherSiteSettings] (
    [Site_ID] int NOT NULL,
    [SiteCheck] tinyint NOT NULL,
    [NetworkType] tinyint NOT NULL DEFAULT 0
);

CREATE TABLE [SiteCheckResult] (
    [Site_ID] int NULL,
    [CenterDateTime] datetime NULL,
    [DialResult] int NULL,
    [DialTimes] int NULL,
    [ScheduleTime] datetime NULL,
    [Model] nvarchar(20) NOT NULL DEFAULT '-',
    [FirmwareVersion] nvarchar(50) NOT NULL DEFAULT '-'
);

CREATE TABLE [SiteMap] (
    [SiteMap_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_SiteMap] PRIMARY KEY,
    [SiteMap_Name] nvarchar(100) NULL,
    [Type] int NULL,
    [Description] nvarchar(255) NULL,
    [Site_ID] int NULL,
    [VideoView_ID] int NULL,
    [VideoViewType] int NULL,
    [PictureFileName] nvarchar(255) NULL,
    [DataFileName] nvarchar(255) NULL,
    [PreviewFileName] nvarchar(255) NULL,
    [CreateDate] datetime NULL,
    [ModifyDate] datetime NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [SiteMapAccess_Ctrl] (
    [SiteMap_ID] int NOT NULL,
    [Group_ID] int NOT NULL
);

CREATE TABLE [GroupVideoView] (
    [Node_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_GroupVideoView] PRIMARY KEY,
    [NodeName] nvarchar(100) NULL,
    [Style] int NULL,
    [NodeType] int NULL,
    [ParentID] int NULL,
    [GroupID] int NULL,
    [UserID] int NULL,
    [FilePath] nvarchar(255) NULL,
    [ModifyDate] datetime NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [MyVideoView] (
    [MyNode_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_MyVideoView] PRIMARY KEY,
    [Node_ID] int NULL,
    [NodeName] nvarchar(100) NULL,
    [Style] int NULL,
    [NodeType] int NULL,
    [ParentID] int NULL,
    [GroupID] int NULL,
    [UserID] int NULL,
    [FilePath] nvarchar(255) NULL,
    [ModifyDate] datetime NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [PatrolSchedule] (
    [PatrolScheduleID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_PatrolSchedule] PRIMARY KEY,
    [Description] nvarchar(100) NULL,
    [GroupID] int NULL,
    [StartTime] datetime NULL,
    [EndTime] datetime NULL,
    [ViewInterval] int NULL,
    [PatrolInterval] int NULL,
    [CreatedTime] datetime NULL,
    [Day] int NULL,
    [EventPiority] int NULL,
    [ViewCount] int NULL,
    [SiteMatrixID] int NOT NULL DEFAULT 0,
    [MonitorID] int NOT NULL DEFAULT 0,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [PatrolViewList] (
    [PatrolScheduleID] int NOT NULL,
    [NodeID] int NOT NULL,
    [IsSite] int NOT NULL DEFAULT 0,
    [MonitorID] int NOT NULL DEFAULT 0
);

CREATE TABLE [PatrolEnableSetting] (
    [GroupID] int NOT NULL,
    [IsPatrolEnable] int NOT NULL DEFAULT 0
);

CREATE TABLE [EventSettingTable] (
    [Site_ID] int NULL,
    [Event_ID] int NULL,
    [GroupView_ID] int NULL,
    [AssoSite_ID] int NULL,
    [CamIdx] int NULL
);

CREATE TABLE [EventSuspensionTime] (
    [SiteID] bigint NULL,
    [SensorID] int NULL,
    [SensorType] int NULL,
    [SuspensionTime] datetime NULL,
    [SensorName] nvarchar(50) NULL
);

CREATE TABLE [NXR] (
    [NXR_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXR] PRIMARY KEY,
    [NXRName] nvarchar(50) NULL,
    [IP] nvarchar(50) NULL,
    [Port] int NULL,
    [MaxCamera] int NULL,
    [Password] nvarchar(50) NOT NULL DEFAULT '',
    [Deleted] int NOT NULL DEFAULT 0,
    [TotalFrameRateLimit] int DEFAULT 0,
    [MXFrameRateLimit] int DEFAULT 12,
    [NXFrameRateLimit] int DEFAULT 25,
    [HDFrameRateRatio] int DEFAULT 8,
    [FullFrameRateRatio] int DEFAULT 4,
    [QuadFrameRateRatio] int DEFAULT 1,
    [ONVIFFrameRateLimit] int DEFAULT 25,
    [ThroughputType] int DEFAULT 0,
    [LanThroughput] int DEFAULT 14,
    [BroadbandThroughput] int DEFAULT 12,
    [NarrowbandThroughput] int DEFAULT 7,
    [Username] nvarchar(50) NOT NULL DEFAULT '',
    [securityMode] int NOT NULL DEFAULT 0,
    [supportLiveStream] int NOT NULL DEFAULT 0,
    [LastUpdateTime] datetime NOT NULL DEFAULT '00010101 00:00:00:000',
    [Ref_Code] nvarchar(16) NOT NULL DEFAULT '',
    [Address1] nvarchar(200) NOT NULL DEFAULT '',
    [Address2] nvarchar(200) NOT NULL DEFAULT '',
    [Address3] nvarchar(200) NOT NULL DEFAULT '',
    [Model] nvarchar(10) NOT NULL DEFAULT '',
    [Serial_Num] nvarchar(10) NOT NULL DEFAULT '',
    [Remarks] nvarchar(200) NOT NULL DEFAULT '',
    [Reg_Code] nvarchar(16) NOT NULL DEFAULT ''
);

CREATE TABLE [NXRRecSetting] (
    [NXRRecSetting_ID] int IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRRecSetting] PRIMARY KEY,
    [NXR_ID] int NULL,
    [NXRIndex] int NULL,
    [SiteID] int NULL,
    [CamID] int NULL,
    [RecEnable] int NULL,
    [RecResolution] int NULL,
    [RecFrameRate] int NULL,
    [Deleted] int NOT NULL DEFAULT 0
);

CREATE TABLE [NXRSiteRecSettings] (
    [NXRSiteRecSettings_ID] bigint IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSiteRecSettings] PRIMARY KEY,
    [NXR_ID] bigint NOT NULL,
    [NXRCamIndex] int NOT NULL,
    [SiteID] bigint NULL,
    [SiteCamIndex] int NULL,
    [RecType] int NULL,
    [ManualRecType] int NULL,
    [RecEnable] int NOT NULL,
    [RecResolution] nvarchar(50) NOT NULL,
    [RecFrameRate] nvarchar(50) NOT NULL,
    [OnEventRecFrameRate] nvarchar(50) NOT NULL,
    [OnEventRecResolution] nvarchar(50) NOT NULL,
    [OnEventRecExtention] int DEFAULT 1,
    [OnMotionRecFrameRate] nvarchar(50) NOT NULL,
    [OnMotionRecResolution] nvarchar(50) NOT NULL,
    [OnMotionRecExtention] int DEFAULT 1,
    [NXRIP] nvarchar(50) NULL,
    [NXRSerialNum] nvarchar(50) NULL,
    [NXRUserName] nvarchar(20) NULL,
    [NXRPassword] nvarchar(50) NULL,
    [TxerType] int NULL,
    [Remark1] nvarchar(50) NULL,
    [Remark2] nvarchar(50) NULL,
    [Reserve1] int NULL,
    [Reserve2] nvarchar(50) NULL,
    [Reserve3] nvarchar(50) NULL,
    [VideoCodec] int DEFAULT 0,
    [VideoCodecProfileName] nvarchar(50) NULL,
    [VideoQuality] int DEFAULT 0,
    [VideoStream] nvarchar(50) NULL,
    [ConnectionMode] int DEFAULT 1,
    [ConfigurationName] nvarchar(50) NULL,
    [ConnectionPort] int DEFAULT 554,
    [ResolutionMode] tinyint DEFAULT 0
);

ALTER TABLE [NXRSiteRecSettings] ADD CONSTRAINT [FK_NXRSiteRecSettings_NXR] FOREIGN KEY ([NXR_ID]) REFERENCES [NXR] ([NXR_ID]) ON DELETE CASCADE;

ALTER TABLE [NXRSiteRecSettings] ADD CONSTRAINT [FK_NXRSiteRecSettings_Site] FOREIGN KEY ([SiteID]) REFERENCES [Site] ([Site_ID]) ON DELETE CASCADE;

CREATE TABLE [NXRScheduleRecord] (
    [NXRSchRecord_ID] bigint IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRScheduleRecord] PRIMARY KEY,
    [NXRSiteRecSettings_ID] bigint NOT NULL,
    [NXRScheduleRecord] nvarchar(100) NOT NULL,
    [Reserve1] int NULL,
    [Reserve2] nvarchar(50) NULL,
    [Reserve3] nvarchar(50) NULL
);

ALTER TABLE [NXRScheduleRecord] ADD CONSTRAINT [FK_NXRScheduleRecord_NXRSiteRecSettings] FOREIGN KEY ([NXRSiteRecSettings_ID]) REFERENCES [NXRSiteRecSettings] ([NXRSiteRecSettings_ID]) ON DELETE CASCADE;

CREATE TABLE [NXRSchTemplate] (
    [NXRScheTemplateID] bigint IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSchTemplate] PRIMARY KEY,
    [Name] nvarchar(50) NULL,
    [NXRScheTemplateDesc] nvarchar(100) NULL,
    [TxerType] int NULL,
    [OnEventRecFrameRate] nvarchar(50) NOT NULL,
    [OnEventRecResolution] nvarchar(50) NOT NULL,
    [OnEventRecExtention] int DEFAULT 1,
    [OnMotionRecFrameRate] nvarchar(50) NOT NULL,
    [OnMotionRecResolution] nvarchar(50) NOT NULL,
    [OnMotionRecExtention] int DEFAULT 1,
    [Reserve1] int NULL,
    [Reserve2] nvarchar(50) NULL,
    [Reserve3] nvarchar(50) NULL
);

CREATE TABLE [NXRSchTemplateRecord] (
    [NXRSchTemplateRecord_ID] bigint IDENTITY(1,1) NOT NULL CONSTRAINT [PK_NXRSchTemplateRecord] PRIMARY KEY,
    [NXRScheTemplateID] bigint NOT NULL,
    [NXRScheduleRecord] nvarchar(100) NULL
);

ALTER TABLE [NXRSchTemplateRecord] ADD CONSTRAINT [FK_NXRSchTemplateRecord_NXRSchTemplate] FOREIGN KEY ([NXRScheTemplateID]) REFERENCES [NXRSchTemplate] ([NXRScheTemplateID]) ON DELETE CASCADE;

CREATE TABLE [Conn_OpLog] (
    [WriterClientID] int NULL,
    [User_ID] int NULL,
    [Site_ID] int NULL,
    [Operation] int NULL,
    [Status] int NULL,
    [Type] int NULL,
    [CenterDateTime] datetime NOT NULL,
    [SiteDateTime] datetime NULL,
    [Remarks] nvarchar(200) NULL,
    [Reserve] nvarchar(50) NULL
);

CREATE TABLE [EventLog] (
    [WriterClientID] int NULL,
    [User_ID] int NULL,
    [Site_ID] int NULL,
    [Event] int NULL,
    [EventType] int NULL,
    [Source_ID] bigint NULL,
    [EventStatus] int NULL,
    [TamperType] int NULL,
    [Serial_Num] nvarchar(50) NULL,
    [Ref_Code] nvarchar(16) NULL,
    [CenterDateTime] datetime NOT NULL,
    [SiteDateTime] datetime NULL
);

CREATE TABLE [ErrorLog] (
    [WriterClientID] int NULL,
    [User_ID] int NULL,
    [Site_ID] int NULL,
    [ErrorCode] int NULL,
    [CenterDateTime] datetime NOT NULL
);

CREATE TABLE [User_OpLog] (
    [WriterClientID] int NULL,
    [User_ID] int NULL,
    [Operation] int NULL,
    [Value1] nvarchar(50) NULL,
    [Remarks] nvarchar(200) NULL,
    [CenterDateTime] datetime NOT NULL,
    [Reserve] nvarchar(50) NULL
);

CREATE TABLE [SoftwareSettingLog] (
    [WriterClientID] int NULL,
    [Name] nvarchar(50) NULL,
    [ClientType] nvarchar(20) NULL,
    [Operation] int NULL,
    [CenterDateTime] datetime NOT NULL,
    [Remarks] nvarchar(200) NULL
);

CREATE TABLE [PeoCountLog] (
    [LogID] bigint IDENTITY(1,1) NOT NULL,
    [SerialNo] nvarchar(50) NULL,
    [User_ID] bigint NULL,
    [CenterDateTime] datetime NOT NULL,
    [SiteDateTime] datetime NULL,
    [Status] int NOT NULL,
    [CamID] int NULL,
    [Remarks] nvarchar(200) NULL,
    PRIMARY KEY (LogID)
);
