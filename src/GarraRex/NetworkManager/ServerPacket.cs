using System;
using System.Text;

using GarraRex.NetworkManager;

namespace GarraRex.NetworkManager
{
  /// <summary>
  /// Class for Server packet.
  /// </summary>
  public sealed class ServerPacket : Packet
  {
    /// <summary>
    /// Every packet built by this class carries this PID, and IsValidPacket rejects any packet
    /// whose PID differs. The constants below are packet types stored in mc[0], not PIDs.
    /// </summary>
    public const byte SERVER_PACKET_PID = 71;
	  public const byte PHONE_COUNT_PACKET = 0;
	  public const byte PHONE_ENTRY_PACKET = 1;
	  public const byte CONNECTION_STATUS_PACKET = 2;
	  public const byte REMOTE_CONNECT_PACKET = 3;
	  public const byte REMOTE_DISCONNECT_PACKET = 4;
	  public const byte ACCESS_LEVEL_PACKET = 5;
	  public const byte DEVICE_COUNT_PACKET = 6;
	  public const byte DEVICE_ENTRY_PACKET = 7;
	  public const byte CONNECTION_MODE_PACKET = 8;
	  public const byte ALARM_STANDBY_PACKET = 9;
	  public const byte SERVER_TYPE_PACKET = 10;
	  public const byte PLAY_FOLDER_ITEMS_PACKET = 11;
	  public const byte PLAY_LOG_ITEMS_PACKET = 12;
	  public const byte PLAY_LOCATION_ITEMS_PACKET = 13;
	  public const byte PLAY_PHONE_ITEMS_PACKET = 14;
	  public const byte PLAY_NAME_ITEMS_PACKET = 15;
	  public const byte PLAY_ACTIVE_FOLDER_PACKET = 16;
	  public const byte PLAY_SEARCH_FIELD_PACKET = 17;
	  public const byte PLAY_SEARCH_RESULT_PACKET = 18;
	  public const byte PLAY_PLAYBACK_CONTROL_PACKET = 19;
	  public const byte REC_FOLDER_ITEMS_PACKET = 20;
	  public const byte REC_ACTIVE_FOLDER_PACKET = 21;
	  public const byte REC_ENABLE_STATUS_PACKET = 22;
	  public const byte REC_MODE_PACKET = 23;
	  public const byte REC_ALARM_PERIOD_PACKET = 24;
	  public const byte REC_CLEAR_ALL_INFO_PACKET = 25;
	  public const byte REALTIME_CONTROL_PACKET = 26;
	  public const byte REC_CAMERAS_PACKET = 27;
	  public const byte PLAYBACK_BUSY_PACKET = 28;
	  public const byte PROG_REC_ITEMS_PACKET = 29;
    public const byte PROG_REC_CONTROL_PACKET = 30;
    public const byte PROG_REC_STATUS_PACKET = 31;
	  public const byte LOCAL_MONITORING_PACKET = 32;
    public const byte SERVER_LOG_DATA = 33;
	  public const byte REC_RECORD_SIZE_PACKET = 34;
    public const byte REC_RECORD_TIME_PACKET = 35;
    public const byte REC_DRIVES_PACKET = 36;
    public const byte REC_STATUS_PACKET = 37;
    public const byte PREALARM_CAMERA_PACKET = 38;
    public const byte PREALARM_DURATION_PACKET = 39;
    public const byte PREALARM_ENABLE_PACKET = 40;
    public const byte MD_CAM_ENABLED_PACKET = 41;
    public const byte MD_LUMINOUS_LEVEL_PACKET = 42;
    public const byte MD_AREA_LEVEL_PACKET = 43;
    public const byte MD_RECORDING_DURATION_PACKET = 44;
    public const byte MD_BLOCK_SELECT_PACKET = 45;
    public const byte MD_BLOCK_CHANGED_PACKET = 46;
    public const byte MD_CONTROL_PACKET = 47;
    public const byte MD_SENSITIVITY_PACKET = 48;
    public const byte BACKUP_CONTROL_PACKET = 49;
    public const byte SIZE_OF_RETRIEVAL_PACKET = 50;
    /// <summary>
    /// START_BACKUP and CANCEL_BACKUP are sub-command values for a payload byte, so they may repeat
    /// packet type numbers without clashing.
    /// </summary>
    public const byte START_BACKUP = 0;
    public const byte CANCEL_BACKUP = 1;
		public const byte VRT_PRE_ALARM_REC_PACKET = 51;

		public const byte REC_USE_PASSWORD_PACKET = 53;
    public const byte PLAY_FOLDER_ITEMS_EXT_PACKET = 54;
    public const byte REC_FOLDER_ITEMS_EXT_PACKET = 55;
    public const byte REC_RECORD_SIZE_EXT_PACKET = 56;
		public const byte REC_QUALITY_PACKET = 57;
		public const byte REC_RESOLUTION_PACKET = 58;

    /// <summary>
    /// PREALARM_CAMERA_EXT_PACKET and LOGITEMS_QUANTITY share the value 60, so a switch on packet
    /// type cannot list both as cases.
    /// </summary>
    public const byte PREALARM_CAMERA_EXT_PACKET = 60;

    public const byte PLAY_PLAYBACK_SPEED_PACKET = 59; 
	  /// <summary>
	  /// Speed values with the high bit set (0x81, 0x82) are the slow speeds, and values without it
	  /// are normal or fast.
	  /// </summary>
	  public const byte PLAYBACK_SPEED_NORMAL = 0x00;
	  public const byte PLAYBACK_SPEED_FAST = 0x01;
	  public const byte PLAYBACK_SPEED_FASTER = 0x02;
    public const byte PLAYBACK_SPEED_SLOW = 0x81;
    public const byte PLAYBACK_SPEED_SLOWER = 0x82;

    public const byte LOGITEMS_QUANTITY = 60;

    public const byte AUDIO_RECORDING_PACKET = 61;

	  // Version 2.3 VideoServer Site ID Query
	  public const byte VIDEOSERVER_SITEID_PKT = 71;

    /// <summary>
    /// CLEAR_ALARM_PACKET is 77, the same value as the 0x4D sync byte some servers use, but here it
    /// only ever appears in mc[0].
    /// </summary>
    public const byte CLEAR_ALARM_PACKET = 77;
    public const byte RECORDING_LOG_PACKET = 79;

	  public const byte AV_DATA_CTRL_PACKET = 80;
	  public const byte REQUEST_EVENT_IMAGE_PACKET = 87;
	  public const byte REQUEST_EVENT_IMAGE_BUSY_PACKET = 88;

	  public const byte SET_STARTUP_VIDEO_TYPE_PACKET = 89;

	  public const byte HDD_FORMAT_STATUS_PACKET = 83;
	  public const byte HDD_FORMAT_PACKET = 84;
	  public const byte REC_LOG_RANGE_PACKET = 85;

    // Data query protocol, include seq no, small size query.
    public const byte DATA_STORAGE_PROTOCOL = 131;

	  // Macro for hdd package
    public const byte HDD_START = 0x00;
    /// <summary>
    /// Start/stop and the operation codes both begin at zero, so what a byte means depends on its
    /// position in the HDD packet.
    /// </summary>
    public const byte HDD_STOP = 0x01;
    public const byte HDD_FORMAT = 0x00;
    public const byte HDD_SCAN = 0x01;
    public const byte HDD_READ_WRITE = 0x02;
    public const byte HDD_NONE = 0x03;  

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="src"></param>
    /// <param name="offset"></param>
    /// <param name="packetLength"></param>
    public ServerPacket(byte[] src, int offset, int packetLength) :
      base(src, offset, packetLength) 
    { 
    }

    /// <summary>
    /// Constructor
    /// </summary>
    public ServerPacket() 
    {
	    pid = SERVER_PACKET_PID;
	    // No message is set here, so only the header checksum is computed; the MLRC is left as it
	    // was.
	    hlrc = CalculateHLRC();			
    }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="cMC0"></param>
    public ServerPacket(byte cMC0) 
    {
      pid = SERVER_PACKET_PID;
      // A one-byte message holding only the packet type, as used for plain queries.
      mc[0] = cMC0;
      ml = 1;
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

	  /// <summary>
	  /// Test whether server packet is valid.
	  /// </summary>
	  /// <returns></returns>
    public int IsValidPacket()
    {
		  // Returns 3 for a wrong PID and 4 for an empty message, and otherwise the result of the
		  // base checks. Callers treat 0 as valid.
		  if(pid != SERVER_PACKET_PID)
			  return 3;
		  else if(GetAbsML() == 0)
			  return 4;
		  else
			  return base.IsValidPacket();
  	}

    /// <summary>
    /// Return packet type.
    /// </summary>
    /// <returns></returns>
    public byte GetPacketType() 
    {
	    // An empty message returns 0. That is also PHONE_COUNT_PACKET, so a caller cannot tell "no
	    // type" from type 0.
	    if( GetAbsML() < 1 )
		    return 0;
	    else 
		    return mc[0]; 
    }

    public void SetStartupVideoType(int type)
    {
	    pid = SERVER_PACKET_PID;
	    ml = 2;
	    mc[0] = SET_STARTUP_VIDEO_TYPE_PACKET;
	    mc[1] = (byte)type;
	    hlrc = CalculateHLRC();
	    mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Get Video Server Site ID
    /// </summary>
    /// <returns>string: Site ID of Video Server</returns>
    public string GetVideoServerSiteID()
    {
      try
      {
        // Packet contains this packet header(1 byte), 8 bytes site ID
        // and 8 bytes user ID
        // Therefore, total length: 1 + 8 + 8 = 17
        if (GetAbsML() == (1 + 8 + 8))
        {
          byte[] siteID = new byte[8];
          Array.Copy(mc, 1, siteID, 0, 8);
          // Encoding.Default is the system ANSI code page, so non-ASCII IDs decode differently
          // from machine to machine. Trailing padding bytes are kept in the string.
          return Encoding.Default.GetString(siteID);
        }
        else
        {
          // Any other length is logged, and an empty string is returned rather than a partial ID.
          MelveTix.AsyncLogWriter.logError(this,"GetVideoServerSiteID's len is not correct, it is " + GetAbsML());
        }
      }
      catch(Exception ex)
      {
        MelveTix.AsyncLogWriter.logCatch(this, ex);
      }

      return string.Empty;
    }

    /// <summary>
    /// Get Recording Status of 16 cameras
    /// </summary>
    /// <returns>bool[]: recording status for each camera</returns>
    public bool[] GetRecordingStatus()
    {
      // Fixed at 16 cameras. A shorter message leaves every entry false instead of failing.
      bool[] recStatus = new bool[16];
      // First position is this packet header REC_STATUS_PACKET, Others are recording status
      // Therefore, total length will be: 1 + 16 = 17
      if( GetAbsML() >= (1 + 16) )
      {
        for (int i=0; i<recStatus.Length; i++)
        {
          // starting from mc[1]
          if (mc[i + 1] == 1)
            recStatus[i] = true;
        }
      }

      return recStatus;
    }

    /// <summary>
    /// Get Recording Enable Status
    /// </summary>
    /// <returns>bool: recording status enabled</returns>
    public bool GetRecordingEnabled()
    {
      // A message of one byte or none has no flag byte and reads as disabled.
      if (GetAbsML() > 1)
      {
        if (mc[1] == 0)
          return false;
        else
          return true;
      }
      return false;
    }

    /// <summary>
    /// Get Event Image Info
    /// </summary>
    /// <param name="eventType">ref: type of event</param>
    /// <param name="eventSource">ref: source of event</param>
    /// <param name="eventDateTime">ref: event date time</param>
    /// <param name="eventImageMask">out: event camera image mask</param>
    public void GetEventImageInfo(ref byte eventType, ref byte eventSource,
      ref DateTime eventDateTime, byte[] eventImageMask)
    {
      // This read depends on mc[0], so the packet must already hold a received
      // REQUEST_EVENT_IMAGE_PACKET. Otherwise the ref arguments are left unchanged.
      if (mc[0] != REQUEST_EVENT_IMAGE_PACKET)
      {
        return;
      }      

      byte imageMaskSize;
      // The mask width follows the message length. For example, ml 17..24 gives an 8-byte mask
      // that starts at mc[9]. Any ml of 12 or less returns before the ref values are written.
      if(ml > 24)
      {
        imageMaskSize = 16; 
      }
      else if(ml > 16)
      {
        imageMaskSize = 8;
      }
      else if(ml > 12)
      {
        imageMaskSize = 4;
      }
      else
      {
        return;
      }      
      
      eventType = mc[1];
      eventSource = mc[2];	
      ushort sec = mc[3];     
      ushort min = mc[4];     
      ushort hour = mc[5];    
      ushort day = mc[6];     
      ushort month = mc[7];
      // The year is sent as an offset from 2000, so a byte of 24 becomes 2024.
      ushort year = (ushort)(mc[8] + 2000);

      // The DateTime constructor throws on out-of-range fields, such as month 0. No catch exists
      // here, so the exception reaches the caller.
      eventDateTime = new DateTime(year, month, day, hour, min, sec);

      // eventImageMask must be supplied by the caller with at least imageMaskSize bytes, or
      // Array.Copy throws.
      for(int i = 0; i < imageMaskSize; i++)
      {
        Array.Copy(mc, 9+i, eventImageMask, i, 1);
      }
    }

    /// <summary>
    /// Request Event Image Info
    /// </summary>
    /// <param name="eventType">in: type of event</param>
    /// <param name="eventSource">in: source of event</param>
    /// <param name="eventDateTime">in: event date time</param>
    public void RequestEventImageInfo(byte eventType, byte eventSource, 
                            DateTime eventDateTime)
    {
      pid = SERVER_PACKET_PID;
      // Nine bytes: the type, event type, event source, and six date fields in the order second,
      // minute, hour, day, month, year-2000.
      ml = 9;
      mc[0] = REQUEST_EVENT_IMAGE_PACKET;
      mc[1] = eventType;
      mc[2] = eventSource;
	    mc[3] = (byte)eventDateTime.Second;
	    mc[4] = (byte)eventDateTime.Minute;
	    mc[5] = (byte)eventDateTime.Hour;
	    mc[6] = (byte)eventDateTime.Day;
	    mc[7] = (byte)eventDateTime.Month;
	    // Only years 2000..2255 fit in one byte. Other years wrap because of the byte cast.
	    mc[8] = (byte)(eventDateTime.Year - 2000);
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Request AV Data
    /// </summary>
    /// <param name="eventDateTime">Event date time</param>
    /// <param name="eventType">Event type</param>
    /// <param name="eventSource">Event source</param>
    /// <param name="eventImageMask">Event camera image mask</param>
    /// <param name="eventCamera">Event camera</param>
    public void RequestAVData(DateTime eventDateTime, int eventType, int eventSource,
                                               int eventImageMask, int eventCamera)
    {
      pid = SERVER_PACKET_PID;
      ml = 14;
      mc[0] = AV_DATA_CTRL_PACKET;
      // mc[1] and mc[2] are fixed header values shared with StopAVData. mc[7] is 0 here to start
      // the stream and 1 in StopAVData to stop it.
      mc[1] = 0x01;
      mc[2] = 0x02;
      mc[3] = (byte)eventType;
      mc[4] = (byte)eventSource;
      // The mask and camera are cast from int to byte, so only the low 8 bits are sent.
      mc[5] = (byte)eventImageMask;
      mc[6] = (byte)eventCamera;
      mc[7] = 0x00;
	    mc[8] = (byte)eventDateTime.Second;
	    mc[9] = (byte)eventDateTime.Minute;
	    mc[10] = (byte)eventDateTime.Hour;
	    mc[11] = (byte)eventDateTime.Day;
	    mc[12] = (byte)eventDateTime.Month;
	    mc[13] = (byte)(eventDateTime.Year - 2000);
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Stop AV Data
    /// </summary>
    public void StopAVData()
    {
      pid = SERVER_PACKET_PID;
      // Stop sends only the 8 control bytes, with no date fields.
      ml = 8;
      mc[0] = AV_DATA_CTRL_PACKET;
      mc[1] = 0x01;
      mc[2] = 0x02;
      mc[3] = 0x00;
      mc[4] = 0x00;
      mc[5] = 0x00;
      mc[6] = 0x00;
      mc[7] = 0x01;      
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Get Video Server User ID
    /// </summary>
    /// <returns>string: User ID of Site</returns>
    public string GetVideoServerUserID()
    {
      try
      {
        // User ID length is 8 bytes, packet contains this packet header(1 byte)
        //                                          8 bytes site ID
        //                                          8 bytes user ID
        // Therefore, total length: 1 + 8 + 8 = 17
        if (GetAbsML() == (1 + 8 + 8))
        {
          byte[] userID = new byte[8];
          // The user ID follows the 8-byte site ID, so it starts at mc[9].
          Array.Copy(mc, 9, userID, 0, 8);
          return Encoding.Default.GetString(userID);
        }
        else
        {
          MelveTix.AsyncLogWriter.logError(this,"GetVideoServerUserID's len is not correct, it is " + GetAbsML());
        }
      }
      catch (Exception ex)
      {
        MelveTix.AsyncLogWriter.logCatch(this, ex);
      }

      return string.Empty;
    }

    /// <summary>
    /// pid is not set here, so this relies on a constructor having already set SERVER_PACKET_PID.
    /// The same applies to the other Make methods and to StartLivePacket.
    /// </summary>
    public void MakePlaybackSearchResult( bool isSucess )
    {
      ml = 2;
      mc[0] = PLAY_SEARCH_RESULT_PACKET;

      // 1 - VIDEO_SERVER_SEARCH_SUCESS(1)
      // 2 - VIDEO_SERVER_SEARCH_FAILED(2)
      mc[1] = ( isSucess ) ? (byte)1 : (byte)2;
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    public void MakePlaybackControlCommand(
      ServerPacketManager.PlaybackControlCommand playbackControlCommand)
    {
      ml = 2;
      mc[0] = PLAY_PLAYBACK_CONTROL_PACKET;
      mc[1] = (byte)playbackControlCommand;
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Clear all event status.
    /// </summary>
    public void ClearEventStatusPacket()
    {
      ml = 2;
      mc[0] = CLEAR_ALARM_PACKET;
      // 0xFF is sent as the "all" selector, clearing every event rather than one.
      mc[1] = 0xFF;
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    public void StartLivePacket(bool isStartLive)
    {
      // Payload size always 2
      ml = 2;
      mc[0] = REALTIME_CONTROL_PACKET;
      // The value is inverted: 0 starts live video and 1 stops it.
      mc[1] = isStartLive ? (byte)0 : (byte)1;
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Make data storage protocol packet.
    /// </summary>
    /// <param name="dataStorageProtocol"></param>
    public void MakeDataStorageProtocol(
      ServerPacketManager.DataStorageProtocol dataStorageProtocol)
    {
      // ml counts a 3-byte header, 9 date bytes and the encoded data. For example, 4 ASCII
      // characters give ml = 16.
      ml = 1 + 1 + 1 + // Protocol type, search data info type, cam index
        9 + // date time
        dataStorageProtocol.DataEncoding.GetByteCount
          (dataStorageProtocol.Data);

      mc[0] = DATA_STORAGE_PROTOCOL;
      mc[1] = (byte)dataStorageProtocol.SearchDataInfoType;
      mc[2] = (byte)dataStorageProtocol.CamIndex;

      // Date time - Time first follow by Date
      mc[3] = (byte)dataStorageProtocol.SiteDateTime.Hour;
      mc[4] = (byte)dataStorageProtocol.SiteDateTime.Minute;
      mc[5] = (byte)dataStorageProtocol.SiteDateTime.Second;
      // Milli-second can be more than byte-value, so, split it into 2 bytes
      // Store high byte on first position and low byte on second position
      mc[6] = (byte)(
        (dataStorageProtocol.SiteDateTime.Millisecond & 0xFF00) >> 8);
      mc[7] = (byte)(
        dataStorageProtocol.SiteDateTime.Millisecond & 0x00FF);
      mc[8] = (byte)dataStorageProtocol.SiteDateTime.Day;
      mc[9] = (byte)dataStorageProtocol.SiteDateTime.Month;
      // Year can be more than byte-value, so, split it into 2 bytes
      // Store high byte on first position and low byte on second position
      mc[10] = (byte)(
        (dataStorageProtocol.SiteDateTime.Year & 0xFF00) >> 8);
      mc[11] = (byte)(dataStorageProtocol.SiteDateTime.Year & 0x00FF);

      // The data is encoded twice, once for ml and once for the copy. Both must give the same
      // length, or ml and the payload will disagree.
      Array.Copy(
        dataStorageProtocol.DataEncoding.GetBytes(
        dataStorageProtocol.Data), 0, mc, 12, 
        dataStorageProtocol.DataEncoding.GetByteCount(
          dataStorageProtocol.Data));

      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }
  }
}
