/*
 * Provides a user control that reads bytes from a serial port, picks DM2 and Pelco D PTZ frames
 * out of them and hands them to subscribers. The serial DataReceived handler appends incoming
 * bytes to a shared buffer. A background worker wakes every 250 ms, takes the same lock and scans
 * that buffer for frames. For each valid frame it lets the GetActualPTZID subscriber rewrite the
 * address byte, then raises DataReceived with the decoded bytes in chunks of at most 200. In
 * pass-through mode the worker forwards whatever is buffered without decoding. Settings reach the
 * SerialPort only when UpdateAuxPortSettings runs, and a timer started by OpenPort reports Closed
 * when an enabled port is found closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using LangTranslationLib;

namespace QuariRo
{
    /// <summary>
    /// Holds the serial port, the shared receive buffer and the worker that decodes it. The buffer
    /// is allocated in OpenPort just before the port is opened, so the serial handler, which only
    /// fires on an open port, never writes into a null buffer.
    /// </summary>
    public class QuariRo : UserControl, IDisposable
    {
        #region Other type declarations

        public enum GarraRexAuxPortStatus
        {
            Opened = 0,
            Closed = 1
        } ;

        /// <summary>
        /// The values double as item indexes of protocolModeComboBox, so 0 must stay the GarraRex
        /// entry and 1 the Others entry; Desk shares value 0 and selects the same item and the same
        /// DM2 decoding.
        /// </summary>
        public enum KeyboardTypes
        {
            GarraRexKBSeries = 0,
            Others = 1,
            // the name VV gives the desk keyboard series in its settings
            Desk = GarraRexKBSeries
        } ;

        /// <summary>
        /// NotSpecified selects pass-through and DM2 and PelcoD are decoded; PelcoP gets a header
        /// byte and the default length of 5, but IsCheckSumCorrect never accepts it.
        /// </summary>
        public enum PTZProtocol
        {
            NotSpecified = 0,
            DM2 = 1,
            PelcoD = 2,
            PelcoP = 3
        } ;

        #endregion

        #region Constant / Readonly variables

        public const string DEFAULT_COM_PORT_NAME = "Com1"; //this has to be in "Com(x)" format
        /// <summary>
        /// Capacity of m_dataBuffer; the serial handler discards the buffered bytes rather than let
        /// the length reach this value.
        /// </summary>
        private const int DEFAULT_BUFFER_SIZE = 4096;

        /// <summary>
        /// Largest chunk passed to one DataReceived call; a decoded run of 450 bytes goes out as
        /// 200, 200 and 50.
        /// </summary>
        private const int DEFAULT_MAX_PACKET_SIZE = 200;
        //maximum packet size, note that the maximum data bytes for one packet of DM2 is 80 bytes. Change this before raising this up to 80. It is used for vail the data received is a valid packet or not
        private const int DEFAULT_SAMPLING_TIME_IN_MIN_SECOND = 250; //250 mSec

        #endregion

        #region Private / Public variables

        public delegate void AuxPortStatusChangedEvent(object sender, GarraRexAuxPortStatus status);

        /// <summary>
        /// timeDifferentInMinSecond carries stopwatch milliseconds, 0 for the first chunk; siteID
        /// is whatever the GetActualPTZID subscriber last wrote during the pass, or empty.
        /// </summary>
        public delegate void DataReceivedEvent(
            object sender,
            string siteID,
            byte[] readBytes,
            double timeDifferentInMinSecond);


        //siteID is 5 bytes length ONLY  (1 byte for each char)
        public delegate void GetActualPTZIDEvent(object sender, byte addressValue, ref string siteID, ref byte actualPTZID);

        /// <summary>
        /// Times the gap between chunk deliveries: stopped when a pass has data to send, read once
        /// per chunk, then reset and restarted.
        /// </summary>
        private readonly Stopwatch m_stopWatch = new Stopwatch();

        private AuxPortStatusChangedEvent m_auxPortStatusChanged;


        private DataReceivedEvent m_dataReceived;
        /// <summary>
        /// Mirrors the enable check box; it decides whether UpdateAuxPortSettings opens the port
        /// and whether the disconnect timer reports Closed.
        /// </summary>
        private bool m_currentAuxPortEnabled;
        private AdvancedSettingsForm.StopBitSettings m_currentAuxPortStopBitSetting;

        private GetActualPTZIDEvent m_getActualPTZID;
        /// <summary>
        /// Read by every decode helper to pick the header, length and checksum rules. The combo
        /// sets it, but the worker overwrites it with DM2 and PelcoD while it tries both, so after
        /// a decoding pass it holds one of those two until the combo sets it again.
        /// </summary>
        private PTZProtocol m_currentPTZProtocol = PTZProtocol.DM2;
        private KeyboardTypes m_keyboardType = KeyboardTypes.GarraRexKBSeries;

        private SerialPort m_serialPort = new SerialPort();

        /// <summary>
        /// Receive buffer shared by the serial thread and the worker; allocated once by the first
        /// OpenPort and reused after that.
        /// </summary>
        private byte[] m_dataBuffer;
        /// <summary>
        /// Count of valid bytes at the start of m_dataBuffer; anything at or past this index is
        /// stale.
        /// </summary>
        private int m_dataBufferLen;
        /// <summary>
        /// Cleared after the first chunk is delivered and never set back to true.
        /// </summary>
        private bool m_isFirstData = true;
        private string m_currentAuxPortName = DEFAULT_COM_PORT_NAME;
        /// <summary>
        /// Defaults of 4800 baud, no parity and 8 data bits; they reach the port only through
        /// UpdateAuxPortSettings.
        /// </summary>
        private AdvancedSettingsForm.BaudRateSettings m_currentAuxPortBaudRateSetting = AdvancedSettingsForm.BaudRateSettings.B4800bps;
        private AdvancedSettingsForm.ParitySettings m_currentAuxPortParitySetting = AdvancedSettingsForm.ParitySettings.None;
        private AdvancedSettingsForm.DataLenSettings m_currentAuxPortDataLenSetting = AdvancedSettingsForm.DataLenSettings.Eight;

        /// <summary>
        /// Volatile so the worker loop sees the stop request from Dispose without taking the lock.
        /// </summary>
        private volatile bool _isStoppingReadDataBufferThread;
        private readonly BackgroundWorker m_readDataBufferThread = new BackgroundWorker();
        /// <summary>
        /// Guards m_dataBuffer and m_dataBufferLen. It is held for a whole worker pass, subscriber
        /// callbacks included, so serial reads wait until the pass ends.
        /// </summary>
        private readonly object m_lockReadWriteDataBuffer = new object();
        #endregion

        #region Public Event Handler declaration

        /// <summary>
        /// Raised with Opened from OpenPort and with Closed from the disconnect timer; ClosePort
        /// raises neither.
        /// </summary>
        [Browsable(true)]
        public event AuxPortStatusChangedEvent OnAuxPortStatusChangedEvent
        {
            add { m_auxPortStatusChanged += value; }
            remove { m_auxPortStatusChanged -= value; }
        }

        /// <summary>
        /// Raised on the worker thread, not the UI thread, while the buffer lock is held.
        /// </summary>
        [Browsable(true)]
        public event DataReceivedEvent OnDataReceivedEvent
        {
            add { m_dataReceived += value; }
            remove { m_dataReceived -= value; }
        }

        /// <summary>
        /// Raised on the worker thread once for each frame whose checksum is correct, before that
        /// frame is delivered.
        /// </summary>
        [Browsable(true)]
        public event GetActualPTZIDEvent OnGetActualPTZIDEvent
        {
            add { m_getActualPTZID += value; }
            remove { m_getActualPTZID -= value; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Plain field accessors; none of these properties touch the SerialPort or the controls
        /// until UpdateAuxPortSettings is called.
        /// </summary>
        public string CurrentPortName
        {
            get { return m_currentAuxPortName; }
            set { m_currentAuxPortName = value; }
        }

        public bool CurrentPortEnabled
        {
            get { return m_currentAuxPortEnabled; }
            set { m_currentAuxPortEnabled = value; }
        }

        /// <summary>
        /// Setting this does not change m_currentPTZProtocol; the protocol follows only when
        /// UpdateAuxPortSettings changes the combo index and the combo's handler runs.
        /// </summary>
        public KeyboardTypes KeyboardType
        {
            get { return m_keyboardType; }
            set { m_keyboardType = value; }
        }

        public AdvancedSettingsForm.BaudRateSettings CurrentAuxPortBaudRateSetting
        {
            get { return m_currentAuxPortBaudRateSetting; }
            set { m_currentAuxPortBaudRateSetting = value; }
        }

        public AdvancedSettingsForm.ParitySettings CurrentAuxPortParitySetting
        {
            get { return m_currentAuxPortParitySetting; }
            set { m_currentAuxPortParitySetting = value; }
        }

        public AdvancedSettingsForm.DataLenSettings CurrentAuxPortDataLenSetting
        {
            get { return m_currentAuxPortDataLenSetting; }
            set { m_currentAuxPortDataLenSetting = value; }
        }

        public AdvancedSettingsForm.StopBitSettings CurrentAuxPortStopBitSetting
        {
            get { return m_currentAuxPortStopBitSetting; }
            set { m_currentAuxPortStopBitSetting = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Wires up the worker and serial handlers only; creating the buffer and starting the
        /// worker are left to OpenPort.
        /// </summary>
        public QuariRo()
        {
            InitializeComponent();

            m_readDataBufferThread.DoWork += m_readDataBufferThread_DoWork;
            m_serialPort.DataReceived += m_serialPort_DataReceived;
        }

        #endregion

        #region Private Functions

        /// <summary>
        /// Looks for one complete frame of the current protocol at or after startPos. On a matching
        /// checksum it lets the GetActualPTZID subscriber replace the address byte, rebuilds the
        /// checksum, sets lastPos one past the frame and returns true. On a bad checksum it sets
        /// checkSumError, puts lastPos past the frame and returns false. With no header or too few
        /// bytes it leaves lastPos at -1; headerPos is -1 only when no header was found.
        /// </summary>
        private bool DecodeData(int startPos, ref string siteID, ref int lastPos, ref bool checkSumError, ref int headerPos)
        {
            lastPos = -1;
            int addressValue;
            byte actualPTZID;
            int protocolLen = -1;
            int checkSumPos;

            //find the first header byte index
            headerPos = IndexOfFirstHeader(startPos);
            // No header byte is left, so there is nothing to decode until more data arrives.
            if (headerPos < 0) return false;

            //find the index of address byte
            int addressPos = IndexOfAddress(headerPos);
            // The frame is still arriving; lastPos stays -1, which makes the worker stop scanning
            // and wait for more bytes.
            if (addressPos < 0) return false;

            //get command position
            int commandPos = IndexOfCommand(headerPos);
            //find the protocol length
            if (commandPos < 0) return false;
            // The length counts from the header through the checksum byte, so a DM2 header at 3
            // with command 0x05 puts the checksum at 3 + 5 - 1 = 7.
            protocolLen = GetProtocolLen(commandPos);
            if (protocolLen < 0) return false;

            checkSumPos = IndexOfCheckSum(headerPos, protocolLen);
            if (checkSumPos < 0) return false;

            //vail the checkSum bit

            if (IsCheckSumCorrect(headerPos, checkSumPos))
            {
                //call the translate custom PTZID event
                addressValue = m_dataBuffer[addressPos];
                // Defaults to the received address, so the byte stays unchanged when nobody
                // subscribes.
                actualPTZID = (byte) addressValue;
                if (m_getActualPTZID != null)
                    m_getActualPTZID(this, (byte) addressValue, ref siteID, ref actualPTZID);

                // The subscriber's value replaces the address in place, which is why the checksum
                // is rebuilt right after.
                m_dataBuffer[addressPos] = actualPTZID;

                //recalculate the checkSum
                ResetProtocolCheckSum(headerPos, checkSumPos);

                lastPos = checkSumPos + 1;
                return true;
            }

            // Skips past the whole bad frame so the caller can either continue behind it or drop
            // it.
            lastPos = checkSumPos + 1;
            checkSumError = true;
            return false;
        }

        /// <summary>
        /// Writes the same sum that IsCheckSumCorrect checks into the checksum byte, so a frame
        /// with a replaced address still passes that check; other protocols are left untouched.
        /// </summary>
        private void ResetProtocolCheckSum(int headerPos, int checkSumPos)
        {
            int checkSum = 0;
            switch (m_currentPTZProtocol)
            {
                case PTZProtocol.DM2:
                    // DM2 sums from the header through the byte before the checksum and keeps the
                    // low 8 bits, so 02 01 05 00 gives 0x08.
                    for (int i = headerPos; i < checkSumPos; i++)
                    {
                        checkSum += m_dataBuffer[i];
                    }
                    m_dataBuffer[checkSumPos] = (byte) (checkSum% 0x100);
                    break;
                case PTZProtocol.PelcoD:
                    // Pelco D leaves the 0xFF header out of the sum, so FF 01 00 04 20 00 gives
                    // 0x25.
                    for (int i = headerPos + 1; i < checkSumPos; i++)
                    {
                        checkSum += m_dataBuffer[i];
                    }
                    m_dataBuffer[checkSumPos] = (byte) (checkSum% 0x100);
                    break;
                default:
                    return;
            }
        }


        //move the data to the begin of the buffer because all data before this position is not used
        private void MoveDataBufferToBegin(int startPos)
        {
            // Copies through a temporary array. With m_dataBufferLen 10 and startPos 3, the 7
            // bytes from index 3 land at 0 and the length becomes 7; a startPos above the length
            // gives a negative array size and throws.
            var srcBuffer = new byte[m_dataBufferLen - startPos];
            Array.Copy(m_dataBuffer, startPos, srcBuffer, 0, srcBuffer.Length);
            Array.Copy(srcBuffer, 0, m_dataBuffer, 0, srcBuffer.Length);
            m_dataBufferLen = srcBuffer.Length;
        }

        /// <summary>
        /// Recomputes the sum for the current protocol and compares it with the stored byte;
        /// PelcoP, NotSpecified and any exception all give false.
        /// </summary>
        private bool IsCheckSumCorrect(int headerPos, int checkSumPos)
        {
            try
            {
                var gotCheckSum = (int) m_dataBuffer[checkSumPos];
                int calCheckSum = 0;
                switch (m_currentPTZProtocol)
                {
                    case PTZProtocol.DM2:
                        for (int i = headerPos; i < checkSumPos; i++)
                        {
                            calCheckSum += m_dataBuffer[i];
                        }

                        if (gotCheckSum == (calCheckSum% 0x100))
                        {
                            return true;
                        }
                        break;
                    case PTZProtocol.PelcoD:
                        for (int i = headerPos + 1; i < checkSumPos; i++)
                        {
                            calCheckSum += m_dataBuffer[i];
                        }

                        if (gotCheckSum == (calCheckSum% 0x100))
                        {
                            return true;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// The worker scans for this byte to start a frame, so any 0x02 or 0xFF in the stream opens
        /// a candidate frame that the checksum then accepts or rejects.
        /// </summary>
        private byte GetProtocolHeaderByte()
        {
            switch (m_currentPTZProtocol)
            {
                case PTZProtocol.DM2:
                    return 0x02;
                case PTZProtocol.PelcoD:
                    return 0xFF;
                case PTZProtocol.PelcoP:
                    return 0xFF;
                default:
                    break;
            }
            return 0x02;
        }

        /// <summary>
        /// Every protocol puts the address right after the header.
        /// </summary>
        private int GetProtocolAddressPositionAfterHeader()
        {
            switch (m_currentPTZProtocol)
            {
                case PTZProtocol.DM2:
                    return 1;
                case PTZProtocol.PelcoD:
                    return 1;
                case PTZProtocol.PelcoP:
                    return 1;
                default:
                    break;
            }
            return 1;
        }

        /// <summary>
        /// Every protocol puts the command two bytes after the header; DM2 uses that byte to pick
        /// its frame length.
        /// </summary>
        private int GetProtocolCommandPositionAfterHeader()
        {
            switch (m_currentPTZProtocol)
            {
                case PTZProtocol.DM2:
                    return 2;
                case PTZProtocol.PelcoD:
                    return 2;
                case PTZProtocol.PelcoP:
                    return 2;
                default:
                    break;
            }
            return 2;
        }

        /// <summary>
        /// protocolLenPos must lie inside the buffered bytes, which IndexOfCommand ensures. DM2
        /// commands 0x02 to 0x0B and 0x13 to 0x16 give 5 bytes and any other command gives 6, so
        /// 0x0C gives 6. Pelco D is always 7, and any other protocol falls back to 5.
        /// </summary>
        private int GetProtocolLen(int protocolLenPos)
        {
            switch (m_currentPTZProtocol)
            {
                case PTZProtocol.DM2:
                    if (((m_dataBuffer[protocolLenPos] >= 0x02) && (m_dataBuffer[protocolLenPos] <= 0x0B)) ||
                        ((m_dataBuffer[protocolLenPos] >= 0x13) && (m_dataBuffer[protocolLenPos] <= 0x16)))
                    {
                        return 5;
                    }
                    return 6;
                case PTZProtocol.PelcoD:
                    return 7;
            }
            return 5;
        }

        /// <summary>
        /// Scans linearly from the given index, so a start at or past m_dataBufferLen returns -1.
        /// </summary>
        private int IndexOfFirstHeader(int headerPos)
        {
            for (int i = headerPos; i < m_dataBufferLen; i++)
            {
                if (m_dataBuffer[i] == GetProtocolHeaderByte())
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Returns -1 when the address byte has not arrived yet.
        /// </summary>
        private int IndexOfAddress(int headerPos)
        {
            if ((headerPos + GetProtocolAddressPositionAfterHeader()) < m_dataBufferLen)
            {
                return (headerPos + GetProtocolAddressPositionAfterHeader());
            }
            return -1;
        }

        private int IndexOfCommand(int headerPos)
        {
            if ((headerPos + GetProtocolCommandPositionAfterHeader()) < m_dataBufferLen)
            {
                return (headerPos + GetProtocolCommandPositionAfterHeader());
            }
            return -1;
        }

        /// <summary>
        /// For example, a header at 10 with length 7 and 16 buffered bytes gives index 16, which is
        /// out of range, so -1 is returned and the frame waits for one more byte.
        /// </summary>
        private int IndexOfCheckSum(int headerPos, int protocolLen)
        {
            if ((headerPos + protocolLen - 1) < m_dataBufferLen)
                return (headerPos + protocolLen - 1);
            return -1;
        }

        /// <summary>
        /// Runs on the BackgroundWorker thread until the stop flag is set. Each pass holds the
        /// buffer lock, decodes as many frames as it can from the front and delivers the decoded
        /// region to DataReceived. It then shifts the unread tail to index 0 and sleeps outside the
        /// lock, so the serial handler can append meanwhile.
        /// </summary>
        private void m_readDataBufferThread_DoWork(object sender, DoWorkEventArgs e)
        {


            while (!_isStoppingReadDataBufferThread)
            {
                Monitor.Enter(m_lockReadWriteDataBuffer);
                try
                {
                    if (m_dataBufferLen > 0)
                    {
                        // packet counts the frames decoded in this pass; decodePos marks the end
                        // of the region that will be delivered and trimmed.
                        int packet = 0;
                        int lastPos = m_dataBufferLen;
                        string siteID = "";
                        int decodePos = 0;
                        //pass-through mode

                        if (m_currentPTZProtocol != PTZProtocol.NotSpecified)
                        {
                            int tempPos = 0;
                            // lastPos is where the next scan starts; it only moves past frames
                            // that were decoded or skipped, so the bytes in front of it are kept.
                            lastPos = 0;
                            bool checkSumError, checkSumError2;

                            int headerPos = -1;
                            int headerPos2 = -1;

                            try
                            {
                                do
                                {
                                    checkSumError = false;
                                    checkSumError2 = false;

                                    // At each scan point DM2 is tried first and Pelco D only if
                                    // DM2 does not decode; each attempt sets the shared protocol
                                    // field that the helpers read.
                                    m_currentPTZProtocol = PTZProtocol.DM2;
                                    if (DecodeData(lastPos, ref siteID, ref tempPos, ref checkSumError, ref headerPos))
                                    {
                                        packet++;

                                        //for current packet: move the data to the begin of the buffer because all data before this position is not used

                                        if (headerPos != lastPos)
                                        {
                                            // Bytes between lastPos and the header are cut out by
                                            // sliding the rest down to lastPos. With lastPos 0,
                                            // header 3 and a 5-byte frame, tempPos 8 becomes 8 - 3
                                            // = 5, and the frame now spans 0 to 4.
                                            var srcBuffer = new byte[m_dataBufferLen - headerPos];
                                            Array.Copy(m_dataBuffer, headerPos, srcBuffer, 0, srcBuffer.Length);
                                            Array.Copy(srcBuffer, 0, m_dataBuffer, lastPos, srcBuffer.Length);
                                            m_dataBufferLen = lastPos + srcBuffer.Length;

                                            tempPos = tempPos - (headerPos - lastPos);
                                        }

                                        // Everything before decodePos is a finished frame ready
                                        // for delivery.
                                        decodePos = tempPos;
                                    }
                                    else
                                    {
                                        // Reset so the loop ends if Pelco D also finds nothing
                                        // complete.
                                        tempPos = -1;
                                        m_currentPTZProtocol = PTZProtocol.PelcoD;
                                        headerPos2 = -1;
                                        if (DecodeData(lastPos, ref siteID, ref tempPos, ref checkSumError2, ref headerPos2))
                                        {
                                            packet++;

                                            //for current packet: move the data to the begin of the buffer because all data before this position is not used

                                            if (headerPos2 != lastPos)
                                            {
                                                var srcBuffer = new byte[m_dataBufferLen - headerPos2];
                                                Array.Copy(m_dataBuffer, headerPos2, srcBuffer, 0, srcBuffer.Length);
                                                Array.Copy(srcBuffer, 0, m_dataBuffer, lastPos, srcBuffer.Length);
                                                m_dataBufferLen = lastPos + srcBuffer.Length;
                                                tempPos = tempPos - (headerPos2 - lastPos);
                                            }

                                            decodePos = tempPos;
                                        }
                                    }

                                    // Both protocols found a complete frame with a bad checksum,
                                    // so bytes up to one past the earlier header are dropped and
                                    // the scan restarts at lastPos. With lastPos 0, a DM2 header
                                    // at 4 and a Pelco D header at 2, p = min(5, 3) = 3, so three
                                    // bytes go, the Pelco D 0xFF among them.
                                    if (checkSumError && checkSumError2)
                                    {
                                        int p = 0;
                                        headerPos++;
                                        headerPos2++;
                                        if (headerPos <= headerPos2) p = headerPos;
                                        else p = headerPos2;
                                        var srcBuffer = new byte[m_dataBufferLen - p];
                                        Array.Copy(m_dataBuffer, p, srcBuffer, 0, srcBuffer.Length);
                                        Array.Copy(srcBuffer, 0, m_dataBuffer, lastPos, srcBuffer.Length);
                                        m_dataBufferLen = lastPos + srcBuffer.Length;
                                        tempPos = 0;
                                    }
                                    else if (checkSumError && (!checkSumError2))
                                    {
                                        // The DM2 frame failed its checksum and Pelco D found no
                                        // header, so everything through the DM2 header byte is
                                        // dropped and the next scan starts one byte later.
                                        if (headerPos2 == -1)
                                        {
                                            int p = 0;
                                            headerPos++;
                                            p = headerPos;
                                            var srcBuffer = new byte[m_dataBufferLen - p];
                                            Array.Copy(m_dataBuffer, p, srcBuffer, 0, srcBuffer.Length);
                                            Array.Copy(srcBuffer, 0, m_dataBuffer, lastPos, srcBuffer.Length);
                                            m_dataBufferLen = lastPos + srcBuffer.Length;
                                            tempPos = 0;
                                        }
                                        else
                                        {
                                            // Pelco D either decoded, which moves lastPos past its
                                            // frame, or is incomplete, which leaves tempPos at -1
                                            // and ends the loop.
                                            if (tempPos >= 0)
                                                lastPos = tempPos;
                                        }
                                    }
                                    else
                                    {

                                        // DM2 decoded, or DM2 was incomplete and Pelco D decoded,
                                        // failed or was incomplete; any non-negative tempPos
                                        // becomes the next scan start.
                                        if (tempPos >= 0)
                                            lastPos = tempPos;
                                    }

                                } while ((tempPos >= 0) && (tempPos < m_dataBufferLen));
                            }
                            catch (Exception ex)
                            {
                                // Any exception drops the whole buffer and cancels delivery for
                                // this pass, so the next pass starts from an empty buffer.
                                Console.WriteLine(ex.Message);
                                m_dataBufferLen = 0;
                                packet = 0;
                            }
                        }

                        // In decoding mode nothing is delivered or trimmed until a frame decodes,
                        // so partial frames wait for more bytes; pass-through delivers on every
                        // pass that finds data.
                        if ((packet > 0) || (m_currentPTZProtocol == PTZProtocol.NotSpecified))
                        {
                            //stop the timer, this will return the elapsed time
                            m_stopWatch.Stop();
                            //pass-through mode
                            if (m_currentPTZProtocol == PTZProtocol.NotSpecified)
                            {
                                // Pass-through hands out every buffered byte.
                                decodePos = m_dataBufferLen;
                            }

                            int readDataStartPos = 0;
                            // For example, decodePos 450 gives chunks of 200, 200 and 50, each
                            // sent with the same siteID.
                            while (readDataStartPos < decodePos)
                            {
                                int readDataCount = decodePos - readDataStartPos;
                                if (readDataCount > DEFAULT_MAX_PACKET_SIZE)
                                {
                                    //(if packet block size > DEFAULT_MAX_PACKET_SIZE (buffer size) it might causes the python-put-overflow problem : bad pointer processing)
                                    readDataCount = DEFAULT_MAX_PACKET_SIZE;
                                }

                                byte[] readBytes = new byte[readDataCount];
                                Array.Copy(m_dataBuffer, readDataStartPos, readBytes, 0, readBytes.Length);

                                readDataStartPos += readDataCount;

                                // The first chunk since construction reports 0. After OpenPort the
                                // stopwatch has been reset and not started, so the first reading
                                // then is 0 as well.
                                if (m_isFirstData)
                                {
                                    m_isFirstData = false;

                                    if (m_dataReceived != null)
                                        m_dataReceived(this, siteID, readBytes, 0);
                                }
                                else
                                {
                                    // Milliseconds since the previous chunk was handed out; later
                                    // chunks in the same pass report about 0, because the
                                    // stopwatch restarts after each chunk.
                                    double timeInMinSecond = m_stopWatch.ElapsedMilliseconds;

                                    if (m_dataReceived != null)
                                        m_dataReceived(this, siteID, readBytes, timeInMinSecond);
                                }

                                //restart the timer
                                m_stopWatch.Reset();
                                m_stopWatch.Start();
                            }

                            //move the data to the begin of the buffer because all data before this position is not used
                            var srcBuffer = new byte[m_dataBufferLen - decodePos];
                            // Only the undelivered tail is kept: with 460 bytes buffered and
                            // decodePos 450, the last 10 bytes move to index 0.
                            Array.Copy(m_dataBuffer, decodePos, srcBuffer, 0, srcBuffer.Length);
                            Array.Copy(srcBuffer, 0, m_dataBuffer, 0, srcBuffer.Length);
                            m_dataBufferLen = srcBuffer.Length;
                        }
                    }
                }
                finally
                {
                    // Released before the sleep so the serial handler can append during the 250 ms
                    // pause.
                    Monitor.Exit(m_lockReadWriteDataBuffer);
                }
                Thread.Sleep(DEFAULT_SAMPLING_TIME_IN_MIN_SECOND);
            }
        }

        #endregion

        #region UI handling

        /// <summary>
        /// Runs on the SerialPort event thread and appends whatever has arrived to the shared
        /// buffer under the lock.
        /// </summary>
        private void m_serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            bool acquiredLock = false;
            try
            {
                Monitor.Enter(m_lockReadWriteDataBuffer, ref acquiredLock);
                int bytesToRead = m_serialPort.BytesToRead;
                // The strict less-than keeps at least one byte free. For example, 4000 buffered
                // plus 100 new is 4100, so the old 4000 bytes are discarded and the new 100 are
                // stored from index 0.
                if ((m_dataBufferLen + bytesToRead) < DEFAULT_BUFFER_SIZE)
                {
                    m_serialPort.Read(m_dataBuffer, m_dataBufferLen, bytesToRead);
                    m_dataBufferLen += bytesToRead;
                }
                else
                {
                    m_dataBufferLen = 0;
                    m_serialPort.Read(m_dataBuffer, m_dataBufferLen, bytesToRead);
                    m_dataBufferLen += bytesToRead;
                }
            }
            finally
            {
                if (acquiredLock) Monitor.Exit(m_lockReadWriteDataBuffer);
            }
        }

        /// <summary>
        /// Clears and refills the port combo from SerialPort.GetPortNames; the previous selection
        /// is lost, so callers reselect by name afterwards.
        /// </summary>
        private void UpdateComPortList()
        {
            //update the COM port list (left panel)
            try
            {
                auxPortListComboBox.Items.Clear();

                foreach (string s in SerialPort.GetPortNames())
                {
                    auxPortListComboBox.Items.Add(s);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Fills the port list and selects the saved port name, falling back to the first port when
        /// that name is absent. Selecting raises auxPortListComboBox_SelectedIndexChanged, which
        /// overwrites m_currentAuxPortName with the chosen entry.
        /// </summary>
        private void QuariRo_Load(object sender, EventArgs e)
        {
            try
            {
                //update the COM port list (left panel)
                UpdateComPortList();

                for (int i = 0; i < auxPortListComboBox.Items.Count; i++)
                {
                    if (auxPortListComboBox.Items[i].ToString() == m_currentAuxPortName)
                    {
                        auxPortListComboBox.SelectedIndex = i;
                        break;
                    }
                }

                if ((auxPortListComboBox.SelectedIndex < 0) && (auxPortListComboBox.Items.Count > 0))
                {
                    //when the COM port is not found, select the first com port
                    auxPortListComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            //Translating the control for different languages
            Text = LangTranslator.Translate(Text);
            // The control's own text is translated first, then every child control through the
            // translation library.
            LangTranslator.TranslateAllControls(Controls);
        }

        /// <summary>
        /// Keeps the saved port name in step with the combo; SelectedIndex must be 0 or more when
        /// this runs.
        /// </summary>
        private void auxPortListComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_currentAuxPortName = auxPortListComboBox.Items[auxPortListComboBox.SelectedIndex].ToString();
        }

        #endregion

        #region Public interface function

        /// <summary>
        /// Returns true only when it opened a closed port; if the port is already open it does
        /// nothing and returns false. Open failures are rethrown to the caller after the buffer has
        /// been emptied.
        /// </summary>
        public bool OpenPort()
        {
            try
            {
                if (!m_serialPort.IsOpen)
                {
                    // The buffer is created before Open so the serial handler never writes into
                    // null; a reopen reuses it and just empties it.
                    if (m_dataBuffer == null)
                    {
                        m_dataBufferLen = 0;
                        m_dataBuffer = new byte[DEFAULT_BUFFER_SIZE];
                    }
                    else
                    {
                        m_dataBufferLen = 0;
                    }

                    // Zeroed and left stopped, so the first delivery after opening reports 0 ms.
                    m_stopWatch.Stop();
                    m_stopWatch.Reset();

                    m_serialPort.Open();

                    detectDisconnectedTimer.Start();

                    // Starts the worker only if it is not already looping; ClosePort does not stop
                    // it, so a reopen keeps the same worker.
                    if (m_readDataBufferThread != null && !m_readDataBufferThread.IsBusy)
                    {
                        m_readDataBufferThread.RunWorkerAsync();
                    }

                    if (m_auxPortStatusChanged != null)
                        m_auxPortStatusChanged(this, GarraRexAuxPortStatus.Opened);

                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return false;
        }

        /// <summary>
        /// Stops the disconnect timer first, so a deliberate close does not raise Closed. Buffered
        /// bytes are discarded, and the worker keeps polling an empty buffer.
        /// </summary>
        public void ClosePort()
        {
            try
            {
                detectDisconnectedTimer.Stop();
                m_dataBufferLen = 0;
                m_serialPort.Close();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Event Handler

        /// <summary>
        /// Only records the flag and enables or disables the related controls;
        /// UpdateAuxPortSettings is what opens or closes the port.
        /// </summary>
        private void enableAuxPortCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            auxPortListComboBox.Enabled = enableAuxPortCheckBox.Checked;
            advSettingBtn.Enabled = enableAuxPortCheckBox.Checked;
            protocolModeComboBox.Enabled = enableAuxPortCheckBox.Checked;

            m_currentAuxPortEnabled = enableAuxPortCheckBox.Checked;
        }

        /// <summary>
        /// Settings are copied back only when the dialog returns OK, and they reach the port only
        /// on the next UpdateAuxPortSettings.
        /// </summary>
        private void advSettingBtn_Click(object sender, EventArgs e)
        {
            using (var advSettingDialog = new AdvancedSettingsForm())
            {
                advSettingDialog.CurrentBaudRateSetting = m_currentAuxPortBaudRateSetting;
                advSettingDialog.CurrentDataLenSetting = m_currentAuxPortDataLenSetting;
                advSettingDialog.CurrentParitySetting = m_currentAuxPortParitySetting;
                advSettingDialog.CurrentStopBitSetting = m_currentAuxPortStopBitSetting;

                if (advSettingDialog.ShowDialog() == DialogResult.OK)
                {
                    //save the advanced setting dialog info
                    m_currentAuxPortBaudRateSetting = advSettingDialog.CurrentBaudRateSetting;
                    m_currentAuxPortDataLenSetting = advSettingDialog.CurrentDataLenSetting;
                    m_currentAuxPortParitySetting = advSettingDialog.CurrentParitySetting;
                    m_currentAuxPortStopBitSetting = advSettingDialog.CurrentStopBitSetting;
                }
            }
        }

        /// <summary>
        /// Pushes the stored settings into the controls, then into the SerialPort. If the port name
        /// is missing from the current list, it returns false when the port is enabled and true
        /// when it is disabled, and either way leaves the port untouched. Errors while closing,
        /// configuring or opening are swallowed, and true is still returned.
        /// </summary>
        public bool UpdateAuxPortSettings()
        {
            // Setting Checked raises CheckedChanged when the value differs, which enables or
            // disables the related controls to match.
            enableAuxPortCheckBox.Checked = m_currentAuxPortEnabled;

            //update the COM port list (left panel)
            UpdateComPortList();

            //update the the selected COM port base on the port name setting
            bool portPopulated = false;
            // Matching is an exact, case-sensitive string comparison, so a stored Com1 does not
            // match a listed COM1.
            for (int i = 0; i < auxPortListComboBox.Items.Count; i++)
            {
                if (auxPortListComboBox.Items[i].ToString() == m_currentAuxPortName)
                {
                    auxPortListComboBox.SelectedIndex = i;
                    portPopulated = true;
                    break;
                }
            }

            if (!portPopulated)
            {
                if (m_currentAuxPortEnabled)
                {
                    //old comm port name is not found in the current com port list, all control of reconfiguration of pss is disabled
                    //which means user CANNOT change the pss configuration by pressing OK button!!
                    return false;
                }
                else
                {
                    //old comm port name is not found in the current com port list is fine because the auxiliary port is disabled
                    return true;
                }
            }

            // KeyboardTypes values serve as combo indexes; when the index changes, the combo
            // handler sets m_currentPTZProtocol.
            protocolModeComboBox.SelectedIndex = Convert.ToInt32(m_keyboardType);

            //fist try to close the port if opened
            try
            {
                // The port is closed first because SerialPort refuses a new PortName while it is
                // open.
                if (m_serialPort.IsOpen)
                    m_serialPort.Close();
            }
            catch
            {
            }

            //open the com port
            try
            {
                m_serialPort.PortName = m_currentAuxPortName;
                // A value with no case keeps the port's previous setting; the same holds for the
                // three switches below.
                switch (m_currentAuxPortBaudRateSetting)
                {
                    case AdvancedSettingsForm.BaudRateSettings.B2400bps:
                        m_serialPort.BaudRate = 2400;
                        break;
                    case AdvancedSettingsForm.BaudRateSettings.B4800bps:
                        m_serialPort.BaudRate = 4800;
                        break;
                    case AdvancedSettingsForm.BaudRateSettings.B9600bps:
                        m_serialPort.BaudRate = 9600;
                        break;
                    case AdvancedSettingsForm.BaudRateSettings.B19200bps:
                        m_serialPort.BaudRate = 19200;
                        break;
                    default:
                        break;
                }

                switch (m_currentAuxPortDataLenSetting)
                {
                    case AdvancedSettingsForm.DataLenSettings.Eight:
                        m_serialPort.DataBits = 8;
                        break;
                    case AdvancedSettingsForm.DataLenSettings.Seven:
                        m_serialPort.DataBits = 7;
                        break;
                    default:
                        break;
                }

                switch (m_currentAuxPortParitySetting)
                {
                    case AdvancedSettingsForm.ParitySettings.Even:
                        m_serialPort.Parity = Parity.Even;
                        break;
                    case AdvancedSettingsForm.ParitySettings.Odd:
                        m_serialPort.Parity = Parity.Odd;
                        break;
                    case AdvancedSettingsForm.ParitySettings.None:
                        m_serialPort.Parity = Parity.None;
                        break;
                    default:
                        break;
                }

                switch (m_currentAuxPortStopBitSetting)
                {
                    case AdvancedSettingsForm.StopBitSettings.One:
                        m_serialPort.StopBits = StopBits.One;
                        break;
                    case AdvancedSettingsForm.StopBitSettings.Two:
                        m_serialPort.StopBits = StopBits.Two;
                        break;
                    default:
                        break;
                }

                // RTS and DTR are raised on every configure, before the port is opened.
                m_serialPort.RtsEnable = true;
                m_serialPort.DtrEnable = true;

                if (m_currentAuxPortEnabled)
                {
                    // A disabled port stays closed after the close above.
                    OpenPort();
                }
            }
            catch
            {
            }

            return true;
        }

        /// <summary>
        /// Stores all settings at once without touching the controls or the port; call
        /// UpdateAuxPortSettings afterwards to apply them.
        /// </summary>
        public void SetPortSettings(bool enabled, string portName, KeyboardTypes keyboardType, AdvancedSettingsForm.BaudRateSettings baudRateSetting, AdvancedSettingsForm.ParitySettings paritySetting, AdvancedSettingsForm.DataLenSettings dataLenSetting, AdvancedSettingsForm.StopBitSettings stopBitSetting)
        {
            m_currentAuxPortEnabled = enabled;
            m_currentAuxPortName = portName;
            m_keyboardType = keyboardType;
            m_currentAuxPortBaudRateSetting = baudRateSetting;
            m_currentAuxPortParitySetting = paritySetting;
            m_currentAuxPortDataLenSetting = dataLenSetting;
            m_currentAuxPortStopBitSetting = stopBitSetting;
        }

        /// <summary>
        /// Calls made through an IDisposable reference, such as a using block, land here and only
        /// raise the worker stop flag. Calling Dispose on the control itself goes through
        /// Dispose(bool), which also releases the port and the components.
        /// </summary>
        void IDisposable.Dispose()
        {
            _isStoppingReadDataBufferThread = true;
        }

        /// <summary>
        /// Fires every 5000 ms while running. Once it reports Closed it stops itself, so the event
        /// fires once until OpenPort starts the timer again; otherwise calling Start on the running
        /// timer changes nothing.
        /// </summary>
        private void detectDisconnectedTimer_Tick(object sender, EventArgs e)
        {
            if ((!m_serialPort.IsOpen) && (m_currentAuxPortEnabled))
            {
                if (m_auxPortStatusChanged != null)
                    m_auxPortStatusChanged(this, GarraRexAuxPortStatus.Closed);

                //stop the timer and wait user to retry again
                detectDisconnectedTimer.Stop();
            }
            else
            {
                detectDisconnectedTimer.Start();
            }
        }

        private void protocolModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (protocolModeComboBox.SelectedIndex >= 0)
            {
                // The combo index is cast straight to KeyboardTypes, so item order must match the
                // enum. Any type except GarraRexKBSeries switches to pass-through.
                m_keyboardType = (KeyboardTypes) protocolModeComboBox.SelectedIndex;

                switch (m_keyboardType)
                {
                    case KeyboardTypes.GarraRexKBSeries:
                        // DM2 here only switches decoding on; the worker itself tries both DM2 and
                        // Pelco D at every scan point.
                        m_currentPTZProtocol = PTZProtocol.DM2;
                        break;
                    default:
                        m_currentPTZProtocol = PTZProtocol.NotSpecified;
                        break;
                }
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The stop flag is raised first, so the worker leaves its loop at its next check after
            // the current sleep.
            _isStoppingReadDataBufferThread = true;
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                // The serial port is disposed only on the managed path; the finalizer path only
                // sets the flag.
                m_serialPort.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.enableAuxPortCheckBox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.auxPortListComboBox = new System.Windows.Forms.ComboBox();
            this.advSettingBtn = new System.Windows.Forms.Button();
            this.detectDisconnectedTimer = new System.Windows.Forms.Timer(this.components);
            this.protocolModeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // enableAuxPortCheckBox
            // 
            this.enableAuxPortCheckBox.AutoSize = true;
            this.enableAuxPortCheckBox.Checked = true;
            this.enableAuxPortCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.enableAuxPortCheckBox.Location = new System.Drawing.Point(18, 17);
            this.enableAuxPortCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.enableAuxPortCheckBox.Name = "enableAuxPortCheckBox";
            this.enableAuxPortCheckBox.Size = new System.Drawing.Size(167, 19);
            this.enableAuxPortCheckBox.TabIndex = 1;
            this.enableAuxPortCheckBox.Text = "Enable computer aux port";
            this.enableAuxPortCheckBox.UseVisualStyleBackColor = true;
            this.enableAuxPortCheckBox.CheckedChanged += new System.EventHandler(this.enableAuxPortCheckBox_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Connect using:";
            // 
            // auxPortListComboBox
            // 
            this.auxPortListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.auxPortListComboBox.FormattingEnabled = true;
            this.auxPortListComboBox.Location = new System.Drawing.Point(133, 43);
            this.auxPortListComboBox.Name = "auxPortListComboBox";
            this.auxPortListComboBox.Size = new System.Drawing.Size(191, 23);
            this.auxPortListComboBox.TabIndex = 3;
            this.auxPortListComboBox.SelectedIndexChanged += new System.EventHandler(this.auxPortListComboBox_SelectedIndexChanged);
            // 
            // advSettingBtn
            // 
            this.advSettingBtn.Location = new System.Drawing.Point(198, 101);
            this.advSettingBtn.Name = "advSettingBtn";
            this.advSettingBtn.Size = new System.Drawing.Size(126, 28);
            this.advSettingBtn.TabIndex = 4;
            this.advSettingBtn.Text = "Advanced settings...";
            this.advSettingBtn.UseVisualStyleBackColor = true;
            this.advSettingBtn.Click += new System.EventHandler(this.advSettingBtn_Click);
            // 
            // detectDisconnectedTimer
            // 
            this.detectDisconnectedTimer.Interval = 5000;
            this.detectDisconnectedTimer.Tick += new System.EventHandler(this.detectDisconnectedTimer_Tick);
            // 
            // protocolModeComboBox
            // 
            this.protocolModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.protocolModeComboBox.FormattingEnabled = true;
            this.protocolModeComboBox.Items.AddRange(new object[] {
            LangTranslator.Translate("GarraRex KB series"),
            LangTranslator.Translate("Others")});
            this.protocolModeComboBox.Location = new System.Drawing.Point(133, 72);
            this.protocolModeComboBox.Name = "protocolModeComboBox";
            this.protocolModeComboBox.Size = new System.Drawing.Size(191, 23);
            this.protocolModeComboBox.TabIndex = 5;
            this.protocolModeComboBox.SelectedIndexChanged += new System.EventHandler(this.protocolModeComboBox_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 15);
            this.label2.TabIndex = 6;
            this.label2.Text = "Keyboard types:";
            // 
            // QuariRo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.protocolModeComboBox);
            this.Controls.Add(this.auxPortListComboBox);
            this.Controls.Add(this.advSettingBtn);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.enableAuxPortCheckBox);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "QuariRo";
            this.Size = new System.Drawing.Size(345, 148);
            this.Load += new System.EventHandler(this.QuariRo_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox enableAuxPortCheckBox;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Filled from the system port names at load and again in UpdateAuxPortSettings.
        /// </summary>
        private System.Windows.Forms.ComboBox auxPortListComboBox;
        private System.Windows.Forms.Button advSettingBtn;
        /// <summary>
        /// Uses a 5000 ms interval; OpenPort starts it, and ClosePort or its own tick stops it.
        /// </summary>
        private System.Windows.Forms.Timer detectDisconnectedTimer;
        /// <summary>
        /// Item 0 is the GarraRex entry and item 1 is Others, matching the KeyboardTypes values.
        /// </summary>
        private System.Windows.Forms.ComboBox protocolModeComboBox;
        private System.Windows.Forms.Label label2;

        #endregion
    }
}
