/*
 * Builds and reads request setup packets. A request is made with the type constructor, or with
 * MakeVersionInfo for version info content, and both pass the content to PutData. A received
 * packet is built from a buffer, checked with IsValidPacket and dispatched on GetPacketType. The
 * getters then read the reply content in mc at fixed offsets for that type, using ReadString for
 * length-prefixed text and GetAbsML as the content length. Only the action settings getters,
 * GetPacketType and ReadString check lengths; the other getters assume the content is long enough
 * for their offsets.
 */
using System;
using System.Text;
using FenriNia;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Request setup packet (PID 'R'): a request is the type byte in mc[0], with any request
    /// bytes after it; the reply of the same type carries its values from mc[1]. Strings are
    /// ASCII, preceded by their length where more than one follows.
    /// </summary>
    public sealed class RequestSetupPacket : Packet
    {
        public const byte REQUEST_SETUP_PACKET_PID = 0x52;

        /// <summary>
        /// Each TYPE_ value is the byte stored in mc[0] by the constructors and returned by
        /// GetPacketType; each getter below assumes the packet is of its matching type.
        /// </summary>
        public const byte TYPE_VERSION_INFO = 0;
        public const byte TYPE_TXER_ID = 1;
        public const byte TYPE_VSA_MASK = 2;
        public const byte TYPE_TXER_TIME = 3;
        public const byte TYPE_USER_ACCOUNT = 4;
        public const byte TYPE_REQ_ARM_DISARM_STATUS = 5;
        public const byte TYPE_ARM_DISARM_SETTING = 6;
        public const byte TYPE_EVENT_INDEPENDENT_ACTION_SETTING = 7;
        public const byte TYPE_GENERAL_ACTION_SETTING = 9;
        public const byte TYPE_NOTIFICATION_SETTING = 12;
        public const byte TYPE_SCHEDULED_RECORDING_ENABLED = 13;
        public const byte TYPE_ADVANCED_SECURITY_MODE = 14;
        public const byte TYPE_FEATURE_LIST = 0x30;

        /// <summary>
        /// The transmitter ID reply holds a fixed three-character prefix at mc[1] to mc[3], and the
        /// serial number runs from mc[4] to the end of the content.
        /// </summary>
        private const int SERIAL_NO_PREFIX_LENGTH = 3;

        /// <summary>
        /// Wraps packetLength bytes of a received buffer starting at offset; the base class parses
        /// them.
        /// </summary>
        public RequestSetupPacket(byte[] src, int offset, int packetLength)
            : base(src, offset, packetLength)
        {
        }

        /// <summary>
        /// Starts an outgoing packet with no content; hlrc is computed only after pid has been
        /// assigned.
        /// </summary>
        public RequestSetupPacket()
        {
            pid = REQUEST_SETUP_PACKET_PID;
            hlrc = CalculateHLRC();
        }

        /// <summary>
        /// Content is the type byte followed by data. For example, type 2 with data {1, 2} gives
        /// {2, 1, 2}, while a null or empty data gives the single byte {type}.
        /// </summary>
        public RequestSetupPacket(byte type, params byte[] data)
            : this()
        {
            int length = (data == null) ? 0 : data.Length;
            byte[] content = new byte[1 + length];
            content[0] = type;
            if (length > 0)
            {
                Array.Copy(data, 0, content, 1, length);
            }
            PutData(content, content.Length);
        }

        /// <summary>
        /// Layout: type, camera count, transmitter type, BS8418 flag, version length, version
        /// bytes, model length, model bytes. For version "1.2" and model "X1" that is 6 + 3 + 2 =
        /// 11 bytes, with the model length at index 8. Byte casts keep only the low 8 bits, so
        /// counts or lengths over 255 wrap. Null strings are sent as empty.
        /// </summary>
        public void MakeVersionInfo(VersionInfo versionInfo)
        {
            byte[] version = Encoding.ASCII.GetBytes(versionInfo.versionNo ?? String.Empty);
            byte[] model = Encoding.ASCII.GetBytes(versionInfo.modelNum ?? String.Empty);
            byte[] content = new byte[6 + version.Length + model.Length];
            content[0] = TYPE_VERSION_INFO;
            content[1] = (byte)versionInfo.numOfCamera;
            content[2] = (byte)versionInfo.txerType;
            content[3] = (byte)(versionInfo.isSupportBS8418 ? 1 : 0);
            content[4] = (byte)version.Length;
            Array.Copy(version, 0, content, 5, version.Length);
            content[5 + version.Length] = (byte)model.Length;
            Array.Copy(model, 0, content, 6 + version.Length, model.Length);
            PutData(content, content.Length);
        }

        /// <summary>
        /// The PID is checked first, then that the content is not empty; only then do the base
        /// class checks run.
        /// </summary>
        public int IsValidPacket()
        {
            if (pid != REQUEST_SETUP_PACKET_PID)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_PID;
            }
            if (GetAbsML() == 0)
            {
                return (int)PACKET_VALIDATION_CHECKS.INVALID_ML_LENGTH;
            }
            return base.IsValidPacket();
        }

        /// <summary>
        /// Empty content returns 0, which is also TYPE_VERSION_INFO, so the type alone does not
        /// tell the two apart.
        /// </summary>
        public byte GetPacketType()
        {
            if (GetAbsML() < 1)
            {
                return 0;
            }
            return mc[0];
        }

        #region Version info
        /// <summary>
        /// The version info getters read the offsets written by MakeVersionInfo; none of them
        /// checks the length, so content that is too short throws IndexOutOfRangeException.
        /// </summary>
        public short GetNumOfCamera()
        {
            return mc[1];
        }

        public TxerType GetTxerType()
        {
            return (TxerType)mc[2];
        }

        public bool IsSupportBS8418()
        {
            return mc[3] != 0;
        }

        public string GetFirmwareVersion()
        {
            return ReadString(4);
        }

        public string GetModelNumber()
        {
            // The model length byte follows the version string. For example, a version length of 3
            // at mc[4] puts it at mc[5 + 3] = mc[8].
            return ReadString(5 + mc[4]);
        }
        #endregion

        #region Transmitter ID, video source and time
        public string GetSerialNoPrefix()
        {
            return Encoding.ASCII.GetString(mc, 1, SERIAL_NO_PREFIX_LENGTH);
        }

        public string GetSerialNo()
        {
            // The serial number length is the content length minus the type byte and the prefix.
            // For example, 12 bytes give 12 - 1 - 3 = 8 characters from mc[4]. Content shorter
            // than 4 bytes makes the count negative, and GetString throws.
            return Encoding.ASCII.GetString(mc, 1 + SERIAL_NO_PREFIX_LENGTH, GetAbsML() - 1 - SERIAL_NO_PREFIX_LENGTH);
        }

        public ushort GetCurrentInstalledCamMask()
        {
            // Reads the mask high byte first. For example, mc[1] = 0x01 and mc[2] = 0x03 give
            // 0x0103.
            return (ushort)((mc[1] << 8) | mc[2]);
        }

        public DateTime GetCurrentTxerTime()
        {
            // The year byte is widened by ToLongYear; the next bytes are month, day, hour, minute
            // and second. Out-of-range values make the DateTime constructor throw.
            return new DateTime(ToLongYear(mc[1]), mc[2], mc[3], mc[4], mc[5], mc[6]);
        }
        #endregion

        #region Arm / disarm and recording
        /// <summary>
        /// mc[1] holds the status bits: 1 armed (enabled), 2 disarmed, 4 schedule enabled.
        /// </summary>
        public void IsCurrentStatusArmed(ref bool enabled, ref bool isDisarm, ref bool isScheduleEnabled)
        {
            enabled = (mc[1] & 0x01) != 0;
            isDisarm = (mc[1] & 0x02) != 0;
            isScheduleEnabled = (mc[1] & 0x04) != 0;
        }

        public bool IsArmDisarmSetting()
        {
            // At least 3 content bytes are required, so the mc[1] and mc[2] read by
            // GetArmDisarmSettings are inside the content.
            return GetPacketType() == TYPE_ARM_DISARM_SETTING && GetAbsML() >= 3;
        }

        public void GetArmDisarmSettings(ref bool isEnabled, ref ArmDisarmType armDisarmType)
        {
            isEnabled = mc[1] != 0;
            armDisarmType = (ArmDisarmType)mc[2];
        }

        public bool GetScheduleRecordingEnabled()
        {
            return mc[1] != 0;
        }

        public bool IsInAdvancedSecurityMode()
        {
            return mc[1] != 0;
        }
        #endregion

        #region Action settings
        /// <summary>
        /// mc[1] is the action the settings belong to; EventActions.Shared takes them whatever
        /// the action. The dial-back entries follow, each as its type, its port (high byte first),
        /// its phone number or address and its extra information.
        /// </summary>
        public void GetEventIndependtActionSettings(FenriNia.FenriNia.EventActions action, DialBackInfo dialBackInfo)
        {
            if (!IsForAction(action))
            {
                return;
            }
            // Index 2 skips the type and action bytes. The loop runs only while the entry type and
            // both port bytes fit in the content, and it stops when the entries are full. Entries
            // that are not reached keep their old values.
            int index = 2;
            for (int i = 0; i < dialBackInfo.Entry.Length && index + 3 <= GetAbsML(); i++)
            {
                dialBackInfo.Entry[i].Type = (DialBackEntryTypes)mc[index];
                // Port bytes 0x1F and 0x90 give (0x1F << 8) | 0x90 = 8080.
                dialBackInfo.Entry[i].Port = (mc[index + 1] << 8) | mc[index + 2];
                dialBackInfo.Entry[i].PhoneOrIP = ReadString(index + 3);
                // Moves past type, port and length byte plus the string. For example, from index 2
                // with a 9-byte phone, index becomes 2 + 4 + 9 = 15, where the extra info length
                // byte sits.
                index += 4 + mc[index + 3];
                dialBackInfo.Entry[i].ExtraInfo = ReadString(index);
                index += 1 + mc[index];
            }
        }

        /// <summary>
        /// mc[1] is the action, mc[2] the retry count and mc[3] the retry delay.
        /// </summary>
        public void GetGeneralActionSettings(FenriNia.FenriNia.EventActions action, DialBackInfo dialBackInfo)
        {
            // Four bytes are needed so the retry count at mc[2] and the delay at mc[3] are inside
            // the content.
            if (!IsForAction(action) || GetAbsML() < 4)
            {
                return;
            }
            dialBackInfo.RetryCount = (GeneralEventActionCount)mc[2];
            dialBackInfo.RetryDuration = (GeneralEventActionDelay)mc[3];
        }

        private bool IsForAction(FenriNia.FenriNia.EventActions action)
        {
            // Shared accepts any action in mc[1]; any other action must equal mc[1] as a byte.
            // Content shorter than 2 bytes matches nothing.
            return GetAbsML() >= 2 && (action == FenriNia.FenriNia.EventActions.Shared || mc[1] == (byte)action);
        }
        #endregion

        /// <summary>
        /// Reads the string whose length byte is at mc[index]; a length past the content is cut.
        /// </summary>
        private string ReadString(int index)
        {
            if (index >= GetAbsML())
            {
                return String.Empty;
            }
            // A length byte is cut to what remains after it. For example, with 10 content bytes,
            // index 6 and a length byte of 9, Math.Min(9, 10 - 6 - 1) reads 3 bytes from mc[7].
            int length = Math.Min(mc[index], GetAbsML() - index - 1);
            return Encoding.ASCII.GetString(mc, index + 1, length);
        }
    }
}
