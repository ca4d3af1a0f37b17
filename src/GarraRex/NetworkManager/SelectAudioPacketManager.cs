using System;
using GarraRex.NetworkManager;

namespace GarraRex.NetworkManager
{
	/// <summary>
	/// Class for select audio packet manager.
	/// </summary>
  public sealed class SelectAudioPacketManager : PacketManager, IDisposable
  {
    /// <summary>
    /// A mask of zero means no audio channel is selected. Each bit of the ushort stands for one
    /// channel.
    /// </summary>
    public const ushort DEFAULT_SELECT_AUDIO_MASK = 0x0000;

    // Two events: OnSelectAudioPacketDataRecieveEvent should be used by
    // classes in client library, classes outside of client library should
    // subscribe OnDecodedDataReceiveEvent, which passes the received packet
    // buffer. Both are triggered when a valid select audio packet is received.
    public delegate void SelectAudioPacketDataRecieveEvent(object sender,
      ushort channelMask, Boolean IsLiveAudio);
    public delegate void DecodedDataReceiveEvent(object sender, byte[] buffer);
    
    
    #region class private
    private SelectAudioPacketDataRecieveEvent m_onSelectAudioPacketDataRecieveEvent;
    private DecodedDataReceiveEvent m_onDecodedDataReceiveEvent;
    private ushort m_selectedAudioMask;
    // Default will always live audio
    private Boolean m_isLiveAudio = true;
    #endregion class private

    #region public event
    /// <summary>
    /// Event for used by client library for notification
    /// </summary>
    public event SelectAudioPacketDataRecieveEvent OnSelectAudioPacketDataRecieveEvent
    {
      // The explicit accessors keep the delegate fields private, so only this class can raise the
      // events.
      add { m_onSelectAudioPacketDataRecieveEvent += value; }
      remove { m_onSelectAudioPacketDataRecieveEvent -= value; }
    }
    /// <summary>
    /// Event for used by external class for notification
    /// </summary>
    public event DecodedDataReceiveEvent OnDecodedDataReceiveEvent
    {
      add { m_onDecodedDataReceiveEvent += value; }
      remove { m_onDecodedDataReceiveEvent -= value; }
    }
    #endregion public event

    #region constructor/destructor
    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="socketClient"></param>
    /// <param name="packetSender"></param>
    /// <param name="packetRouter"></param>
    public SelectAudioPacketManager(SocketClient socketClient, PacketSender packetSender,
      PacketRouter packetRouter) : 
      base(socketClient, packetSender, packetRouter)
    {
	    // The router subscription is made here and removed in Dispose. Without Dispose, the router
	    // keeps this manager alive.
	    packetRouter.OnSelectAudioPacketDataRecieveEvent +=
	      new PacketRouter.SelectAudioPacketDataRecieveEvent(
          packetRouter_OnSelectAudioPacketDataRecieveEvent);
    }
    #endregion constructor/destructor
    #region public method
    /// <summary>
    /// Only the mask is reset. m_isLiveAudio keeps its last received value.
    /// </summary>
    public void Reset()
    {
      m_selectedAudioMask = DEFAULT_SELECT_AUDIO_MASK;
    }

    /// <summary>
    /// Dispose class object.
    /// </summary>
    public void Dispose()
    {
	    // Removing a new delegate instance works because delegates with the same target and method
	    // compare equal.
	    m_packetRouter.OnSelectAudioPacketDataRecieveEvent -= 
        new PacketRouter.SelectAudioPacketDataRecieveEvent(
          packetRouter_OnSelectAudioPacketDataRecieveEvent);
    }
    #endregion public method

    #region binding event
    /// <summary>
    /// This method will be bind from the OnSelectAudioPacketDataRecieveEvent
    /// in PacketRouter
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="buffer"></param>
    private void packetRouter_OnSelectAudioPacketDataRecieveEvent(object sender, 
			byte[] buffer)
    {
      try
      {	  
	      // The buffer is parsed from offset 0 over its full length, so it must hold exactly one
	      // packet.
	      SelectAudioPacket selectAudioPacket = 
          new SelectAudioPacket(buffer, 0, buffer.Length);
		
        // Invalid packets are dropped silently. The stored mask and both events stay unchanged.
        if(selectAudioPacket.IsValidPacket() == Packet.VALID_PACKET)
        {
          m_selectedAudioMask = selectAudioPacket.GetSelectedAudioChannel();
          m_isLiveAudio = selectAudioPacket.GetIsLiveAudio();

          MelveTix.AsyncLogWriter.logMessage(this,
            "Select audio packet is received: " + m_selectedAudioMask);

          // Notify all, selection of audio have been changed
          if(m_onSelectAudioPacketDataRecieveEvent != null)
          {
            // The internal listeners run first and get the decoded values. External listeners then
            // get the raw buffer.
            m_onSelectAudioPacketDataRecieveEvent(this, m_selectedAudioMask,
              m_isLiveAudio);
          }

          if( m_onDecodedDataReceiveEvent != null )
          {
            m_onDecodedDataReceiveEvent(this, buffer);
          }
        }
      }
		  catch(Exception ex)
      {
        // Exceptions from parsing or from any listener are logged here. A failing listener
        // therefore stops the listeners after it.
        MelveTix.AsyncLogWriter.logCatch(this, ex);
      }
    }
    #endregion binding event
  }
}
