using System;
using System.Linq;

namespace VV
{
    /// <summary>
    /// Groups the capability codes a recorder can report, one nested enum per area. Each area owns
    /// its own numeric block: video and audio 10001+, alarms and relays 20001+, interfaces 30001+,
    /// recording 40001+, events 50001+, clock 60001+, logs 70001+, connections 80001+, system
    /// 90001+ and backup 100001+. The member values are the codes themselves, so they must never be
    /// renumbered or reordered. New members go at the end of their block with the next value the
    /// device uses.
    /// </summary>
    class FeatureList
    {
        /// <summary>
        /// Video, audio and camera codes, 10001 to 10110. The values run without gaps, so a new
        /// entry would take 10111.
        /// </summary>
        public enum VideoAndAudioFeature
        {
            SupportVideoInput = 10001,									//Support video input
            Support1VideoInputChannel = 10002,							//Support 1 channel video input
            Support2VideoInputChannel = 10003,							//Support 2 channel video input
            Support4VideoInputChannel = 10004,							//Support 4 channel video input
            Support8VideoInputChannel	= 10005,							//Support 8 channel video input	
            Support16VideoInputChannel = 10006,							//Support 16 channel video input	
            SupportColorVideoInput = 10007,								//Support color video input
            SupportBuiltInCamera = 10008,								//Support built-in camera
            SupportBuiltInCameraWithBackLight = 10009,				    //Support built-in camera with backlight
            SupportBuiltInCameraWithAutoGain = 10010,					//Support built-in camera with auto gain
            SupportBuiltInCameraWithMirror = 10011,					    //Support built-in camera with mirror
            SupportBuiltInCameraWithAutoIris = 10012,					//Support built-in camera with auto iris
            SupportVideoOutput = 10013,								    //Support video output	
            Support1VideoOutputChannel = 10014,						    //Support 1 channel video output	
            Support2VideoOutputChannel = 10015,						    //Support 2 channel video output	
            Support4VideoOutputChannel = 10016,						    //Support 4 channel video output	
            Support8VideoOutputChannel = 10017,						    //Support 8 channel video output	
            Support16VideoOutputChannel = 10018,						//Support 16 channel video output		
            SupportBuiltInAudio = 10019,								//Support built-in audio				
            SupportHalfDuplexAudio = 10020,							    //Support half-duplex audio				
            SupportFullDuplexAudio = 10021,							    //Support full-duplex audio
            Support1AudioChannel = 10022,								//Support 1 audio channel
            Support2AudioChannel = 10023,								//Support 2 audio channel
            Support4AudioChannel = 10024,								//Support 4 audio channel
            Support8AudioChannel = 10025,								//Support 8 audio channel
            Support16AudioChannel = 10026,							    //Support 16 audio channel
            SupportVideoSync = 10027,									//Support video synchronisation
            SupportAudioRec = 10028,									//Support audio recording
            SupportVideoDetection = 10029,								//Support video detection
            SupportLiveQualitySetting = 10030,							//Support video quality setting
            SupportFractionalFrameRate = 10031,						    //Support fractional frame rate
            SupportD1AndCIFResolution = 10032,						    //Support D1 and CIF resolution
            SupportCIFforMobile = 10033,								//Support CIF resolution for mobile access
            SupportHDResolution = 10034,								//Support HD resolution
            SupportCameraExposure = 10035,								//Support adjust camera exposure
            SupportCameraWhiteBalance = 10036,							//Support adjust camera white balance
            SupportCameraFlickerLess = 10037,							//Support adjust camera flicker less
            SupportCameraSharpness = 10038,							    //Support adjust camera sharpness
            SupportAudioSources = 10039,								//Support adjust audio sources
            SupportDigitalZoom = 10040,								    //Support digital zoom
            SupportCameraGain = 10041,									//Support adjust camera gain
            SupportWhitePeakEn = 10042,									//Support adjust camera anti-backlight and noise reduction
            SupportMultiPa = 10043,										//Support multi Pa
            SupportMaxFrameRate25 = 10044,								//Support 25 fps frame rate
            SupportDayNightMode = 10045,								//Support adjust camera day/night mode
            SupportHdresChange = 10046,									//Support HD resolution change
            SupportVideoIn9 = 10047,									//Support 9 channels video input
            SupportCameraSenseUp = 10048,								//SUP_CAM_SENSEUP_CTRL				
            SupportCameraAISense = 10049,								//SUP_CAM_AISENSE_CTRL				
            SUP_CAM_PRIVACY_MASK = 10050,								//SUP_CAM_PRIVACY_MASK				
            SUP_HIGH_QUALITY_PA = 10051,								//SUP_HIGH_QUALITY_PA				
            SUP_ADV_PRIVACY_MASK = 10052,								//SUP_ADV_PRIVACY_MASK				
            SUP_HIGH_QUALITY_AUDIO_ONLY = 10053,						//SUP_HIGH_QUALITY_AUDIO_ONLY		
            SUP_EXTERNAL_AUDIO_IN = 10054,								//SUP_EXTERNAL_AUDIO_IN				
            SUP_EXTERNAL_AUDIO_PA = 10055,								//SUP_EXTERNAL_AUDIO_PA				
            SUP_AUDIO_CH9 = 10056,										//SUP_AUDIO_CH9						
            SUP_MANUAL_CAMERA_MODE = 10057,								//SUP_MANUAL_CAMERA_MODE			
            SUP_VIDEO_IN_6 = 10058,										//SUP_VIDEO_IN_6					
            SUP_VIDEO_IN_12 = 10059,									//SUP_VIDEO_IN_12					
            SUP_AUDIO_CH6 = 10060,										//SUP_AUDIO_CH6						
            SUP_AUDIO_CH12 = 10061,										//SUP_AUDIO_CH12					
            SUP_H264_CODEC = 10062,										//SUP_H264_CODEC					
            /// <summary>
            /// The value keeps its place in the sequence so that later members retain their codes.
            /// </summary>
            X1 = 10063,
            SUP_CAMLOCK_PLUS_SWAP_CAM = 10064,							//SUP_CAMLOCK_PLUS_SWAP_CAM			
            SUP_SHARE_NW_CAM_LIST = 10065,								//SUP_SHARE_NW_CAM_LIST				
            SUP_BUILDIN_AUDIO_CH_1 = 10066,								//SUP_BUILDIN_AUDIO_CH_1			
            SUP_BUILDIN_AUDIO_CH_2 = 10067,								//SUP_BUILDIN_AUDIO_CH_2			
            SUP_BUILDIN_AUDIO_CH_4 = 10068,								//SUP_BUILDIN_AUDIO_CH_4			
            SUP_BUILDIN_AUDIO_CH_6 = 10069,								//SUP_BUILDIN_AUDIO_CH_6			
            SUP_BUILDIN_AUDIO_CH_8 = 10070,								//SUP_BUILDIN_AUDIO_CH_8			
            SUP_BUILDIN_AUDIO_CH_9 = 10071,								//SUP_BUILDIN_AUDIO_CH_9			
            SUP_BUILDIN_AUDIO_CH_12 = 10072,							//SUP_BUILDIN_AUDIO_CH_12			
            SUP_BUILDIN_AUDIO_CH_16 = 10073,							//SUP_BUILDIN_AUDIO_CH_16			
            SUP_EXTERNAL_AUDIO_CH_1 = 10074,							//SUP_EXTERNAL_AUDIO_CH_1			
            SUP_EXTERNAL_AUDIO_CH_2 = 10075,							//SUP_EXTERNAL_AUDIO_CH_2			
            SUP_EXTERNAL_AUDIO_CH_4 = 10076,							//SUP_EXTERNAL_AUDIO_CH_4			
            SUP_EXTERNAL_AUDIO_CH_6 = 10077,							//SUP_EXTERNAL_AUDIO_CH_6			
            SUP_EXTERNAL_AUDIO_CH_8 = 10078,							//SUP_EXTERNAL_AUDIO_CH_8			
            /// <summary>
            /// The value keeps its place in the sequence so that later members retain their codes.
            /// </summary>
            X2 = 10079,
            SUP_EXTERNAL_AUDIO_CH_9 = 10080,							//SUP_EXTERNAL_AUDIO_CH_9			
            SUP_EXTERNAL_AUDIO_CH_12 = 10081,							//SUP_EXTERNAL_AUDIO_CH_12			
            SUP_EXTERNAL_AUDIO_CH_16 = 10082,							//SUP_EXTERNAL_AUDIO_CH_16			
            SUP_BUILDIN_PA_CH_1 = 10083,								//SUP_BUILDIN_PA_CH_1				
            SUP_EXTERNAL_PA_CH_1 = 10084,								//SUP_EXTERNAL_PA_CH_1				
            SUP_EXTERNAL_PA_CH_2 = 10085,								//SUP_EXTERNAL_PA_CH_2				
            SUP_EXTERNAL_PA_CH_4 = 10086,								//SUP_EXTERNAL_PA_CH_4				
            SUP_EXTERNAL_PA_CH_6 = 10087,								//SUP_EXTERNAL_PA_CH_6				
            SUP_EXTERNAL_PA_CH_8 = 10088,								//SUP_EXTERNAL_PA_CH_8				
            SUP_EXTERNAL_PA_CH_9 = 10089,								//SUP_EXTERNAL_PA_CH_9				
            SUP_EXTERNAL_PA_CH_12 = 10090,								//SUP_EXTERNAL_PA_CH_12				
            SUP_EXTERNAL_PA_CH_16 = 10091,								//SUP_EXTERNAL_PA_CH_16				
            SUP_ULAW_AUDIO_CODEC = 10092,								//SUP_ULAW_AUDIO_CODEC				
            SUP_INDEPENDENT_PA_CODEC = 10093,							//SUP_INDEPENDENT_PA_CODEC			
            SUP_MAX_RES_CHG_WITH_RESTART = 10094,						//SUP_MAX_RES_CHG_WITH_RESTART
            SUP_NO_ADVANCED_CAMERA_SETTING	= 10095,					//SUP_NO_ADVANCED_CAMERA_SETTING
            SUP_EXTERNAL_ADAM_PA_CH_12	= 10096,						//SUP_EXTERNAL_ADAM_PA_CH_12		
            SUP_FIX_PRIVACY_MASK		= 10097,						//SUP_FIX_PRIVACY_MASK
            SUP_EXTERNAL_RS485_PA		= 10098,						//SUP_EXTERNAL_RS485_PA
            SUP_VIDEO_IN_24		= 10099,						        //SUP_VIDEO_IN_24
            SUP_VIDEO_IN_32		= 10100,						        //SUP_VIDEO_IN_32
            SUP_AUDIO_CH24		= 10101,						        //SUP_AUDIO_CH24
            SUP_AUDIO_CH32		= 10102,						        //SUP_AUDIO_CH32
            SUP_RTSP		    = 10103,						        //SUP_RTSP
            SUP_4K_RES		    = 10104,						        //SUP_4K_RES
            SUP_AX8		    = 10105,						            //SUP_AX8
            SUP_ENABLE_H265  = 10106,						            //SUP_ENABLE_H265
            SUP_EXTERNAL_PA_CH_32 = 10107,	                            //SUP_EXTERNAL_PA_CH_32
            SUP_EXTERNAL_AUDIO_CH_32 = 10108,                           //SUP_EXTERNAL_AUDIO_CH_32
            SUP_FISHEYE = 10109,//SUP_FISHEYE
            /// <summary>
            /// This is the last member and has no trailing comma, so one must be added before
            /// appending.
            /// </summary>
            SUP_FACE_DETECTION = 10110//SUP_FACE_DETECTION
        }

        /// <summary>
        /// Alarm input, relay output and arming codes, 20001 to 20039.
        /// </summary>
        public enum AlarmAndRelayFeature
        {
            SupportAlarmInput = 20001,						//Support Alarm Input
            Support1AlarmChannel = 20002,						//Support 1 Alarm Channel
            Support2AlarmChannel = 20003,						//Support 2 Alarm Channel
            Support4AlarmChannel = 20004,						//	Support 4 Alarm Channel
            Support8AlarmChannel = 20005,						//Support 8 Alarm Channel
            Support16AlarmChannel = 20006,						//Support 16 Alarm Channel
            SupportArmDisArm = 20007,						//Support Arm/DisArm
            SupportPrePostAlarm = 20008,						//Support Pre/Post Alarm
            SupportPrePostAlarmDownloadByR = 20009,						//Support Pre/Post Alarm With R download
            SupportPrePostAlarmDownloadByG = 20010,						//	Support Pre/Post Alarm With G download
            SupportPrePostAlarmDownloadByPrecise = 20011,						//Support Pre/Post Alarm With Precise download
            SupportRelayControl = 20012,						// Support Relay Control
            Support1RelayChannel = 20013,						// Support 1 Relay Channel
            Support2RelayChannel = 20014,						// Support 2 Relay Channel
            Support4RelayChannel = 20015,						// Support 4 Relay Channel
            Support8RelayChannel = 20016,						// Support 8 Relay Channel
            Support16RelayChannel = 20017,						// Support 16 Relay Channel
            SupportBS8418 = 20018,						// Support BS8418
            SupportEntryAndExitDelay = 20019,						// Support Entry and Exit Delay
            SupportFireZone = 20020,						// Support Fire Zone
            SupportTamperDetect = 20021,						// Support Tamper Detect
            SupportBuiltInArmDisArmInput = 20022,					//Support Built-in Arm/Dis-Dis input
            SupportBuiltInSystemTamperInput = 20023,					//Support Built-in System Tamper input
            SupportBuiltInSecuritySwitch = 20024,					//Support Built-in Security Switch
            SupportBuiltInPowerFailureInput = 20025,					//Support Built-in Power Failure Input
            /// <summary>
            /// This is a separate code from Support16AlarmChannel (20006) even though the meaning
            /// looks the same. Both stay, because each value is checked on its own.
            /// </summary>
            Support16ChannelAlarm = 20026,						//Support 16 Alarm Channel
            SupportScheduledArmDisArm = 20027,						//Support Scheduled Arm/Disarm
            SupportMotionArmDisArm = 20028,						//Support Motion Arm/Disarm
            SupportExternalAlarm = 20029,						//Support External Alarm Board
            SupportExternalSwitch = 20030,						//Support External Switch Board
            Support9RelayChannel = 20031,						// Support 9 Relay Channel
            Support6RelayChannel = 20032,						// Support 6 Relay Channel
            Support12RelayChannel = 20033,						// Support 12 Relay Channel
            Support9ChannelAlarm = 20034,						//Support 9 Alarm Channel
            Support6ChannelAlarm = 20035,						//Support 6 Alarm Channel
            Support12ChannelAlarm = 20036,						//Support 12 Alarm Channel
            Support50AlarmSensorName = 20037,						// Support 50 Length of Alarm Sensor Name
            Support32ChannelAlarm = 20038,						//Support 32 Alarm Channel
            Support32RelayChannel = 20039,						// Support 32 Relay Channel
        }

        /// <summary>
        /// Serial, keypad, POS, access control and licence codes, 30001 to 30040.
        /// </summary>
        public enum InterfaceAndPeripheraFeature
        {
            SupportRS232AUX = 30001,							//Support RS232 AUX
            SupportRS232ModemConnect = 30002,							//Support RS232 Modem Connection
            SupportRS485Simplex = 30003,							//Support RS485 Simplex
            SupportRS485HalfDuplex = 30004,							//Support RS485 Half Duplex
            SupportPCMCIA = 30005,							//Support PCMCIA
            SupportEthernet = 30006,							//Support Ethernet
            SupportLocalKeypad = 30007,							//Support Local Keypad
            SupportTemperatureSensor = 30008,							//Support Temperature Sensor
            SupportBuzzer = 30009,							//Support Buzzer
            SupportBuiltInSD = 30010,							//Support Built-in SD
            SupportFixPTZDrive = 30011,							//Support fix PTZ driver
            NotSupportAlarmTamper = 30012,							//Not support Alarm Tamper
            SupportGuardManagement = 30013,							//Support Guard Management
            SupportPOSData16 = 30014,							//Support POS data of 16 chars per input
            SupportGPSData = 30015,							//Support GPS Data Transmission
            SupportAccessCtrlData16 = 30016,							//Support Access Control data of 16 chars per input
            SupportPOSData12 = 30017,							//Support POS data of 12 chars per input
            SupportPOSData8 = 30018,							//Support 8 chars POS input
            SupportPOSData4 = 30019,							//Support 4 chars input of POS data
            SupportAccessCtrlData12 = 30020,							//Support access of control data 12 chars input
            SupportAccessCtrlData8 = 30021,							//Support access of control data 8 chars input
            SupportAccessCtrlData4 = 30022,							//Support access of control data 4 chars input
            SupportRemoteDebugLog = 30023,							//Support remote system debug log transmission
            SupportPTZIDReadOnly = 30024,							//Supports read only, PTZ ID cannot be changed
            SupportPTZEnableReadOnly = 30025,							//Supports read only, PTZ enable cannot be changed
            SupportVideoCommentData4 = 30026,							//Support video comment data of 4 bytes
            SupportVideoCommentData8 = 30027,							//Support video comment data of 8 bytes
            SupportVideoCommentData12 = 30028,							//Support video comment data of 12 bytes
            SupportVideoCommentData16 = 30029,							//Support video comment data of 16 bytes
            SupportVideoCommentDataMax = 30030,							//Support video comment data max to 32 bytes
            SupportRemoteControl = 30031,							//Support remote device control
            SupportOnvifLicense = 30032,							//Support ONVIF License
            SupportHWArmDisarmUseAlarm1 = 30033,							//Support H/W Arm/Disarm using Alarm In 1 (DVR-304/504)
            SupportSecSwitchUseAlarm2 = 30034,							//Support Security Switch using Alarm In 2 (DVR-304/504)
            SupportPFUseAlarm3 = 30035,							//Support Power Failure using Alarm In 3 (DVR-304/504)
            SupportSTUseAlarm4 = 30036,							//Support System Tamper using Alarm In 4 (DVR-304/504)
            SupportRcaAudioSwitch = 30037,							//Support RCA Audio Switch
            SupportAX8License = 30038,							//Support AX8 License
            SupportDimExtAlarmType = 30039,							//Support DIM External Alarm Type
            SupportPosDataSearch = 30040,							//Support POS Data Search
        }

        /// <summary>
        /// Clock source codes, 60001 to 60003. This block is declared before the event block but
        /// keeps its own range.
        /// </summary>
        public enum ClockFeature
        {
            SupportHardwareClock = 60001,							//Support hardware clock
            SupportReceiverClock = 60002,							//Support receiving clock
            SupportInternetSyncClock = 60003,							//Support clock synchronisation from Internet
        }

        /// <summary>
        /// Event and action codes. These run from 50001 to 50036, then jump to 50050. The gap is
        /// left as is, because the numbers are the codes the device knows.
        /// </summary>
        public enum EventMatrixFeature
        {
            SupportAlarmEvent = 50001,						//Support alarm events
            SupportMotionEvent = 50002,						//Support motion events
            SupportVideoLossEvent = 50003,						//Support video loss events
            SupportDiskfullEvent = 50004,						//Support disk full events
            SupportSystemFailedEvent = 50005,						//Support system failed events
            SupportUserLogoutEvent = 50006,						//Support user logout events
            SupportRECAction = 50007,						//Support recording for actions
            SupportSwitchControlAction = 50008,						//Support switch control for actions
            SupportDialbackAction = 50009,						//Support dialback for actions
            SupportEmailAction = 50010,						//Support email for actions
            SupportSMSAction = 50011,						//Support SMS for actions
            SupportMMSAction = 50012,						//Support MMS for actions
            SupportPTZAction = 50013,						//Support PTZ for actions
            SupportPCMIACardEvent = 50014,						//Support PCMIA Card events
            SupportAlarmArmDisArmScheduler = 50015,						//Support Alarm Arm/DisArm scheduling
            SupportMotionArmDisArmScheduler = 50016,						//Support Motion Arm/DisArm scheduling
            SupportSystemTamperEvent = 50017,						//Support system tamper events
            SupportArmDisArmInputTamperEvent = 50018,						//Support ArmDisArm input tamper events
            SupportSecuritySwitchTamperEvent = 50019,						//Support security switch events
            SupportPowerFailureEvent = 50020,						//Support power failure events
            SupportSystemRestartEvent = 50021,						//Support system restart events
            SupportOverHeatEvent = 50022,						//Support overheat events
            SupportBuzzerEvent = 50023,						//Support buzzer events
            SupportEventImageFeature = 50024,						//Support event image event
            SupportEmailSenderSetting = 50025,						//Support email sender setting
            SupportHDDExistEvent = 50026,						//Support HDD Exist event
            SupportSMTPTimeoutSetting = 50027,						//Support SMTP Timeout Setting
            SupportSpotAlarmAction = 50028,						//Support spot alarm action
            NotSupportLEDAction = 50029,						//Not support LED events
            NotSupportLiveCameraAction = 50030,						//Not support live camera events
            Limit1DialbackEntry = 50031,						//Limit 1 Dialback Entry
            SupportGuardExpiryEvent = 50032,						//Support Guard Expiry Event
            SUP_ONLY_IP_DIALBACK = 50033,						//Support only IP dialback
            SUP_HDD_AVIL_AUTO_UPDATE = 50034,						//Support HDD available auto update
            SUP_JPG_ATTACHMENT = 50035,						//SUP_JPG_ATTACHMENT            */
            SUP_EVENT_IMAGE_FEATURE_CX = 50036,						//SUP_EVENT_IMAGE_FEATURE_CX    */
            /// <summary>
            /// This code sits apart from the rest of the block, so the next free value is not
            /// simply one past the previous line.
            /// </summary>
            SUP_NETWORK_LOSS_EVT = 50050,				                //SUP_NETWORK_LOSS_EVT    */
        }

        /// <summary>
        /// Recording, playback and extraction codes, 40001 to 40052.
        /// </summary>
        public enum RecordingFeature
        {
            SupportLocalREC = 40001,						//Support local recording
            SupportMotionDetectREC = 40002,						//Support motion detect recording
            SupportTimeLapseREC = 40003,						//Support time lapse recording
            SupportAlarmREC = 40004,						//Support alarm recording
            SupportProgrammableREC = 40005,						//Support programmable recording
            Support1HD = 40006,						//Support 1 HD
            Support2HD = 40007,						//Support 2 HDs
            SupportRemovableHD = 40008,						//Support removable HD
            SupportRECRetention = 40009,						//Support Recordings Retention Setting
            SupportMotionSearch = 40010,						//Support Motion Search
            SupportRECwithEventStatus = 40011,						//Support Recordings with Event Status
            SupportRECwithOverlayText = 40012,						//Support Recordings with Overlay Text
            SupportMultiPlaybackSearch = 40013,						//Support Multi Playback Search
            SupportImportExportSetting = 40014,						//Support Import Export Setting
            SupportFastVideoExtraction = 40015,						//Support Fast Video Extraction
            Support100fpsREC = 40016,						//Support 100fps recording
            SupportImportExportWithNoHD = 40017,						//Support Import Export with No HD
            SupportComportImportData = 40018,						//Support Com port import data
            SupportRecFpsProfile = 40019,						//Support REC FPS Profile
            Support400fpsREC = 40020,						//Support 400fps recording
            SupportRecRetentionProfile = 40021,						//Support Rec Retention Profile
            SupportRecExtract4700 = 40022,						//Support REC EXTRACT OF 4600
            SupportRec05x4xPB = 40023,						//Support REC Playback 0.5x & 4x
            SupportMixModeScheduleRec = 40024,						//Support MIX Mode Schedule Recording. High FPS & Low FPS Rec Mode flexible
            SupportNoTurboMode = 40025,						//Support No Turbo Mode
            SupportMax4CamPlayback = 40026,						//Support max 4 cameras playback
            SupportMax8CamPlayback = 40027,						//Support max 8 cameras playback
            SupportMax9CamPlayback = 40028,						//Support max 9 cameras playback
            SupportMax16CamPlayback = 40029,						//Support max 16 cameras playback
            SupportAllCamFootageExtraction = 40030,						//Support all cameras footage extraction
            SupportPlaybackFrameRateControl = 40031,						//Support playback frame rate control
            SupportDuplicateRecording = 40032,						//Support duplicate recording
            SupportAutoOnAudioRecording = 40033,						//Support auto on audio recording based on configuration
            SupportRemoteDataEncodingInfo = 40034,						//Support remote data encoding information
            SupportRecPlaybackHalfD1 = 40035,						//Support playback of half-d1 stream based on configuration
            SupportDisableHarddisk = 40036,						//Support disable harddisk function
            SupportSchRecNoCameras = 40037,						//Support schedule recording nunmber of cameras
            SupportSchRecNoFramerate = 40038,						//Support schedule recording number of framerates
            SupportPlaybackThumbnail = 40039,						//Support playback thumbnail
            SupportMax6CamPlayback = 40040,						//Support max 6 cameras playback
            SupportMax12CamPlayback = 40041,						//Support max 12 cameras playback
            Support_WD1_RECORDING = 40042,						//Support WD1 recording enable/disable control
            Support_SD_CARD_REC = 40043,						//Support SD card recording
            Support_EXTERNAL_REC = 40044,						//Support external recording
            SUP_NO_FIXED_REC_DISK_MODE = 40045,						//SDK to PS2559 and onwards. SUP_NO_FIXED_REC_DISK_MODE		
            SUP_CUSTOM_FPS_12_TO_25 = 40046,						//Support 12 to 25 custom FPS		
            SUP_CUSTOM_REC_RESOLUTION = 40047,						//Support custom rec resolution		
            SUP_CUSTOM_FPS_25 = 40048,						//Support 25 custom FPS		
            SUP_DUPLICATE_REC_PLAYBACK = 40049,						//Support playback for duplicate feature		
            SUP_DUPLICATE_REC_BACKUP = 40050,						//Support backup and extraction for duplicate feature		
            SUP_DUPLICATE_REC_LOG = 40051,						//Support logging for duplicate feature		
            SUP_PLAYBACK_FORWARD_5_SPEED = 40052,						//SDK to PS2559 and onwards. SUP_PLAYBACK_FORWARD_5_SPEED		
        }
        /// <summary>
        /// Log type codes, 70001 to 70014.
        /// </summary>
        public enum SystemLog
        {
            SupportAlarmLog = 70001,							//Support alarm log
            SupportMotionLog = 70002,							//Support motion log
            SupportVideoLossLog = 70003,							//Support video loss log
            SupportDiskFullLog = 70004,							//Support disk full log
            SupportSystemFailureLog = 70005,							//Support system failure log
            SupportSystemTamperLog = 70006,							//Support system tamper log
            SupportArmDisArmTamperLog = 70007,							//Support ArmDisArm tamper log
            SupportUnknownLog = 70008,							//Support unknown log
            SupportPowerFailureLog = 70009,							//Support power failure log
            SupportConnectionLog = 70010,							//Support connection log
            SupportSystemSettingLog = 70011,							//Support system setting log
            SupportOperationLog = 70012,							//Support operation log
            SupportExtHDDAvailableLog = 70013,							//Support external HDD available log
            SupportNetworkLossLog = 70014,							//Support network loss log
        }

        /// <summary>
        /// Link type and network codes, 80001 to 80017.
        /// </summary>
        public enum Connection
        {
            SupportLanConnection = 80001,							//Support LAN connection
            SupportBroadbandConnection = 80002,							//Support Broadband connection
            SupportNarrowbandConnection = 80003,							//Support narrowband connection
            SupportModemConnection = 80004,							//Support modem connection
            SupportNULLModemConnection = 80005,							//Support NULL modem connection
            SupportISDNConnection = 80006,							//Support ISDN connection
            SupportGPRSConnection = 80007,							//Support GPRS connection
            Support3GConnection = 80008,							//Support 3G connection
            SupportFixIP = 80009,							//Support fix IP connection
            SupportDHCP = 80010,							//Support DHCP connection
            SupportThroughPutCtrl = 80011,							//Support throughput control
            SupportUSB3GModem = 80012,							//Support USB 3G Modem
            SupportRecordingStream = 80013,							//Support seperate media type for recording
            SupportIPFiltering = 80014,							//Support IP Filtering
            SupportHDStream = 80015,							//Support HD Stream
            Support3GLogin = 80016,							    //Support 3G Login Control
            /// <summary>
            /// This member has no trailing comment, but its code follows on directly from
            /// Support3GLogin.
            /// </summary>
            SupportTempThroughput = 80017
        }

        /// <summary>
        /// Backup codes. This block starts at 100001, one digit longer than the others, and still
        /// fits comfortably in an int.
        /// </summary>
        public enum BackUp
        {
            SupportNetworkBackup = 100001,						//Support network backup
            SupportLocalDVDBackup = 100002,						//Support Local DVD backup
            SupportLocalCDBackup = 100003,						//Support Local CD backup
            SupportLocalHDBackup = 100004,						//Support Local HD backup
            SupportRemoteDVDBackup = 100005,						//Support remote DVD backup
            SupportRemoteCDBackup = 100006,						//Support Remote CD backup
            SupportRemoteHDBackup = 100007,						//Support remote HD backup
            SupportBackupProtection = 100008,						//Support backup protection
            SupportMaintenanceLog = 100009,						//Support maintenance log
            SupportFootageExtractionResume = 100010,						//Support footage extraction resume
            SupportQuickModeOption = 100011,						//Support quick mode option
            SprtedRemoteFootageExtractionCtrlMultiPlaybackCam = 100012,	//Support remote extraction of several playback cameras
        }

        /// <summary>
        /// Account codes, in an area of their own after the backup codes.
        /// </summary>
        public enum Accounts
        {
            SupportAccountPreview = 110001,						//Support camera rights of the site account
        }

        /// <summary>
        /// System-level codes. Because this nested enum is named System, inside FeatureList the
        /// bare name System refers to it rather than the System namespace. Any use of a namespace
        /// member that cannot be reached through the using directive has to be written as
        /// global::System.
        /// </summary>
        public enum System
        {
            SupportLocalFirmWareUpgrade = 90001,							//	Support local firmware upgrading
            SupportRemoteFirmWareUpgrade = 90002,							//	Support remote firmware upgrading
            SupportPTZUpload = 90003,							//	Support uploading PTZ protocol from local PC
            SupportPTZDownload = 90004,							//	Support downloading PTZ protocol from DVR
            SupportRX_SECompatibility = 90005,							//	Support 32mb Compatibility
            SupportFTPSetPath = 90006,							//	Support FTP setting by complete path
            SupportSureLinkTest = 90007,							//	Support sureLINK Test
            SupportEmailTest = 90008,							//	Support email Test
            SupportTimeSyncTest = 90009,							//	Support time Sync Test
            SupportDialBackTest = 90010,							//	Support dialback Test
            SupportRemoteUserRight = 90011,							//	Support remote user right
            SupportExternalKeyboard = 90012,							//	Support external keyboard control
            SupportAdvSurelinkSetting = 90013,							//	Support advance sureLINK setting
            SupportStorageExtension = 90014,							//	Support storage extension like MiCa for recording
            SupportUpgradeProgressCheck = 90015,							//	Support read on firmware upgrading progress status
            SupportUpgradeConsistencyCheck = 90016,							//	Support firmware upgrade consistency check
            SupportRX_SE = 90017,							//	Support RX-SE
            SupportModemInterface = 90018,							//	Support modem interface
            SupportSMS = 90019,							//	Support SMS
            SupportUserAccessRight = 90020,							//	Support user access right
            SupportBuiltInCameraBSC = 90021,							//	Support built in camera with shutter control
            SupportVGA = 90022,							//	Support VGA
            Support4RX_SE = 90023,							//	Support 4 RX-SE
            SupportRX_SEInformationMask = 90024,							//	Support RX-SE information mask
            /// <summary>
            /// This member and the one below share the value 90025, so both produce the same code.
            /// Enum.ToString on that value may give either name.
            /// </summary>
            SupportRemoteUpgradeNoHD = 90025,							//	No HD Information For IS2542 Remote Upgrade
            SupportExternalKeyboardBAUDrate = 90025,							//	External keyboard support different buad rate
            SupportNetworkSettingWithoutRestart = 90026,							//	Support network settings without dvr restart
            NotSupportLocalUser = 90027,							//	Not support local user login
            SupportWebJAVASetting = 90028,							//	Support Web JAVA Setting
            SupportMultiLanguage = 90029,							//	Support Multi Language
            /// <summary>
            /// Members up to 90048 are consecutive. After that the values skip to 90065, 90068 and
            /// 90093, so new entries must use the device's code rather than the next integer.
            /// </summary>
            SupportMissing = 90030,							//	Support Missing Channel
            SupportAESEncryption = 90031,                                                     //      SUP_AES_ENCRYPTION                  
            SupportModLicense = 90032,							//	Support Mod license
            SupportNoVGAFreqSetting = 90033,							//	Support no VGA Frequency Setting
            SupportPTZDriverList = 90034,							//	Support PTZ driver list
            SupportSureRecRecordingStatus = 90035,							//	Support recording status in sureREC
            SupportSureRecInfo = 90036,							//	Support recording information in sureREC
            SupportEventSuspension = 90037,							//	Support Event Suspension Timer
            SupportSelectHDDFormat = 90038,							//	Support individual format hdd
            SupportRAMobileStream = 90039,							//	Support RA Mobile Stream
            SupportAndDisabledDialBack = 90040,							//	SUP_AND_DISABLED_DIAL_BACK
            SupportSoftwareRebuildLog = 90041,							//	SUP_SW_REBUILD_LOG
            SupportPassiveLiveAssociation = 90042,							//	SUP_PASSIVE_LIVE_ASSOCIATION
            SupportResetPassword = 90043,							//	SUP_RESET_PASSWORD
            SupportHDDSmart = 90044,							//	SUP_HDD_SMART
            SupportExternalCameras = 90045,							//	SUP_EXTERNAL_CAMERAS
            Support3GNoSmsDialback = 90046,							//	SUP_3G_NO_SMS_DIALBACK
            SupportExternalCamFinishAck = 90047,							//	SUP_EXTERNAL_CAM_FINISH_ACK
            SupportCameraName50Chars = 90048,							//	SUP_CAMERA_NAME_50_CHARS
            SUP_BACKUP_ACCESS_RIGHT_CAM_MASK = 90065,					//SUP_BACKUP_ACCESS_RIGHT_CAM_MASK
            SUP_REMOTE_TIMEOUT = 90068,								//SUP_REMOTE_TIMEOUT
            SUP_LOG_FILTER					= 90093,															//SUP_LOG_FILTER
        }

        /// <summary>
        /// Returns the numeric code for a feature, to be sent when asking a device whether it
        /// supports that feature. There is one overload per area, so callers can only pass a member
        /// of one of these enums and not a bare int. Convert.ToInt32 on an int-backed enum returns
        /// its underlying value unchanged, for example SupportVideoInput gives 10001. A value cast
        /// from an int that names no member is passed through as-is, with no range check.
        /// </summary>
        public static int GetFeatureCode(VideoAndAudioFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the alarm block, for example SupportAlarmInput gives 20001.
        /// </summary>
        public static int GetFeatureCode(AlarmAndRelayFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the interface block, for example SupportEthernet gives 30006.
        /// </summary>
        public static int GetFeatureCode(InterfaceAndPeripheraFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the recording block, for example SupportLocalREC gives 40001.
        /// </summary>
        public static int GetFeatureCode(RecordingFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the event block, for example SUP_NETWORK_LOSS_EVT gives 50050.
        /// </summary>
        public static int GetFeatureCode(EventMatrixFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the clock block, for example SupportHardwareClock gives 60001.
        /// </summary>
        public static int GetFeatureCode(ClockFeature feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the log block, for example SupportAlarmLog gives 70001.
        /// </summary>
        public static int GetFeatureCode(SystemLog feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the connection block, for example SupportDHCP gives 80010.
        /// </summary>
        public static int GetFeatureCode(Connection feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// The parameter type is fully qualified to point plainly at the nested System enum. For
        /// example, SUP_LOG_FILTER gives 90093, and both members valued 90025 give 90025.
        /// </summary>
        public static int GetFeatureCode(VV.FeatureList.System feature)
        {
            return Convert.ToInt32(feature);
        }

        /// <summary>
        /// Same conversion for the backup block, for example SupportNetworkBackup gives 100001.
        /// </summary>
        public static int GetFeatureCode(BackUp feature)
        {
            return Convert.ToInt32(feature);
        }

        public static int GetFeatureCode(Accounts feature)
        {
            return Convert.ToInt32(feature);
        }
    }
}
