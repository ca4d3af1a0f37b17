using GarraRex.NetworkManager;

namespace GarraRex.NetworkManager
{
  /// <summary>
  /// Class for audio enable packet.
  /// </summary>
  public sealed class AudioEnablePacket : Packet
  {
    /// <summary>
    /// The TE_* values are commands for mc[0], not PIDs.
    /// </summary>
    public const byte TE_ENABLE_PACKET_PID = 113;
    public const byte TE_DISABLE_ALL = 0x00;
    public const byte TE_ENABLE_ENCODING = 0x01;
    public const byte TE_ENABLE_DECODING = 0x02;
    public const byte TE_ENABLE_ALL = 0x03;    
    public const byte TE_ON = 0x04;
    public const byte TE_OFF = 0x05;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="src"></param>
    /// <param name="offset"></param>
    /// <param name="packetLength"></param>
    public AudioEnablePacket(byte[] src, int offset, int packetLength) :
      base(src, offset, packetLength)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    public AudioEnablePacket()
    {
	    pid = TE_ENABLE_PACKET_PID;
	    hlrc = CalculateHLRC();
    }

    #region public method

    /// <summary>
    /// Set Audio Enable
    /// </summary>
    /// <param name="command"></param>
    public void SetAudioEnable(byte command)
    {
      pid = TE_ENABLE_PACKET_PID;
      // The message holds only the command byte. Any byte value is accepted, even one outside the
      // TE_* constants.
      ml = 1;
      mc[0] = command;      
      hlrc = CalculateHLRC();
      mlrc = CalculateMLRC();
    }

    /// <summary>
    /// Test whether audio enable packet is valid.
    /// </summary>
    /// <returns></returns>
    public int IsValidPacket()
    {
      // Return codes follow ServerPacket.IsValidPacket: 3 for a wrong PID, 4 for an empty message,
      // and otherwise the base result.
      if(pid != TE_ENABLE_PACKET_PID)
      {
        return 3;
      }
		  else if(GetAbsML() == 0)
      {
        return 4;
      }
		  else
      {
        return base.IsValidPacket();
      }
    }
    #endregion
  }
}
