/*
 * Runs both sides of a login handshake over password packets. The asking side calls SendReqAsmKey,
 * which sends a random reference number. The answering side stores that number when it arrives and
 * replies through SendAsmKey. The asking side checks the echo, keeps the key, and SendASMLoginInfo
 * enciphers the credentials with it. The answering side deciphers them with the key it sent and
 * exposes them through GetUsername and GetPassword. Every outgoing message goes through Send,
 * which prefixes the type byte, and every incoming one goes through the router handler, which
 * validates it and dispatches on mc[0].
 */
using System;
using System.Text;
using GarraRex.Encryption;
using MelveTix;

namespace GarraRex.NetworkManager
{
    /// <summary>
    /// Login exchange over password packets (PID 'P'). mc[0] is the packet type:
    /// a reference key request carries a 4-byte reference number; the reply echoes it and adds
    /// the 4-byte key; an advanced security mode login carries the user name and the password
    /// enciphered with that key (ASMEncryption), each preceded by its length; a basic security
    /// mode login carries the password as it is.
    /// The side that asks for the key checks the echoed number (IsRefNumMatch) and logs in with
    /// the key it got; the side that answers reads the login back with the key it sent.
    /// </summary>
    public sealed class PasswordPacketManager : PacketManager, IDisposable
    {
        public const byte PASSWORD_PACKET_PID = 0x50;

        public const byte TYPE_REQ_REF_KEY = 0;
        public const byte TYPE_REPLY_REF_KEY = 1;
        public const byte TYPE_ASM_LOGIN = 2;
        public const byte TYPE_BSM_LOGIN = 3;

        private const int KEY_LENGTH = 4;

        public delegate void PasswordPacketDataReceiveEvent(object sender, byte[] buffer);
        public delegate void ReplyRefKeyPacketReceiveEvent(object sender, byte[] buffer);
        public delegate void ReqRefKeyPacketReceiveEvent(object sender, byte[] buffer);

        public event PasswordPacketDataReceiveEvent OnPasswordPacketDataReceiveEvent;
        public event ReplyRefKeyPacketReceiveEvent OnReplyRefKeyPacketReceiveEvent;
        public event ReqRefKeyPacketReceiveEvent OnReqRefKeyPacketReceiveEvent;

        private readonly Random m_random = new Random();
        /// <summary>
        /// The reference number from our last request, compared against the echo in a reply.
        /// </summary>
        private byte[] m_sentRefNum = new byte[KEY_LENGTH];
        /// <summary>
        /// The reference number from the peer's last request, which SendAsmKey echoes back.
        /// </summary>
        private byte[] m_peerRefNum = new byte[KEY_LENGTH];
        /// <summary>
        /// Shared by both roles: SendAsmKey sets it on the answering side and a reply sets it on
        /// the asking side, and Encipher and Decipher both use it.
        /// </summary>
        private byte[] m_asmKey = new byte[KEY_LENGTH];
        private bool m_isRefNumMatch;
        private string m_username = String.Empty;
        private string m_password = String.Empty;

        public PasswordPacketManager(SocketClient socketClient, PacketSender packetSender, PacketRouter packetRouter)
            : base(socketClient, packetSender, packetRouter)
        {
            m_packetRouter.OnPasswordPacketDataReceiveEvent += new PacketRouter.PasswordPacketDataReceiveEvent(m_packetRouter_OnPasswordPacketDataReceiveEvent);
        }

        public void SendReqAsmKey()
        {
            // Each request gets a fresh number, and the match flag stays false until a reply to
            // this request is checked.
            m_random.NextBytes(m_sentRefNum);
            m_isRefNumMatch = false;
            Send(TYPE_REQ_REF_KEY, m_sentRefNum);
        }

        /// <summary>
        /// Answers the last reference key request with key, which later logins are read with.
        /// </summary>
        public void SendAsmKey(byte[] key)
        {
            // Only the first four bytes of key are used; a shorter array makes Array.Copy throw.
            Array.Copy(key, m_asmKey, KEY_LENGTH);
            // The content is the peer's reference number followed by the key, eight bytes in all;
            // Send puts the type byte ahead of them.
            byte[] content = new byte[KEY_LENGTH * 2];
            Array.Copy(m_peerRefNum, 0, content, 0, KEY_LENGTH);
            Array.Copy(m_asmKey, 0, content, KEY_LENGTH, KEY_LENGTH);
            Send(TYPE_REPLY_REF_KEY, content);
        }

        public void SendASMLoginInfo(string username, string password)
        {
            byte[] user = Encipher(username);
            byte[] pwd = Encipher(password);
            // Example: ciphers of 3 and 5 bytes give [3][3 user bytes][5][5 password bytes], 10
            // bytes in all. After the type byte is added, the receiver finds the user length at
            // mc[1] and the password length at mc[5].
            byte[] content = new byte[2 + user.Length + pwd.Length];
            content[0] = (byte)user.Length;
            Array.Copy(user, 0, content, 1, user.Length);
            content[1 + user.Length] = (byte)pwd.Length;
            Array.Copy(pwd, 0, content, 2 + user.Length, pwd.Length);
            Send(TYPE_ASM_LOGIN, content);
        }

        public void SendBSMLoginInfo(string password)
        {
            // Basic mode sends the password as ASCII with no length byte; the receiver takes every
            // byte after the type.
            Send(TYPE_BSM_LOGIN, Encoding.ASCII.GetBytes(password));
        }

        public byte[] GetAsmKey()
        {
            return m_asmKey;
        }

        public bool IsRefNumMatch()
        {
            return m_isRefNumMatch;
        }

        public string GetUsername()
        {
            return m_username;
        }

        public string GetPassword()
        {
            return m_password;
        }

        public void Reset()
        {
            // The key and both reference numbers are kept, so a later login still uses the key
            // last agreed.
            m_isRefNumMatch = false;
            m_username = String.Empty;
            m_password = String.Empty;
        }

        public void Dispose()
        {
            // Removes the subscription added in the constructor; while subscribed, the router
            // keeps a reference to this instance.
            m_packetRouter.OnPasswordPacketDataReceiveEvent -= new PacketRouter.PasswordPacketDataReceiveEvent(m_packetRouter_OnPasswordPacketDataReceiveEvent);
        }

        private void m_packetRouter_OnPasswordPacketDataReceiveEvent(object sender, byte[] buffer)
        {
            try
            {
                Packet packet = new Packet(buffer, 0, buffer.Length);
                // The content length including the type byte, since the basic-mode branch reads
                // length - 1 bytes after mc[0].
                int length = packet.GetAbsML();
                // Packets with the wrong PID, empty content or a failed check are logged and
                // dropped before any field is read.
                if (packet.GetPacketID() != PASSWORD_PACKET_PID || length < 1 || packet.IsValidPacket() != Packet.VALID_PACKET)
                {
                    AsyncLogWriter.logError(this, "InValid Packet in PasswordPacket");
                    return;
                }
                byte[] mc = packet.GetData();

                switch (mc[0])
                {
                    case TYPE_REQ_REF_KEY:
                        // Needs at least five bytes, the type and a full reference number; shorter
                        // requests are ignored and raise no event.
                        if (length > KEY_LENGTH)
                        {
                            Array.Copy(mc, 1, m_peerRefNum, 0, KEY_LENGTH);
                            if (OnReqRefKeyPacketReceiveEvent != null)
                            {
                                OnReqRefKeyPacketReceiveEvent(this, buffer);
                            }
                        }
                        break;

                    case TYPE_REPLY_REF_KEY:
                        // Needs at least nine bytes: type, echoed number and key. The flag ends
                        // true only if all four echoed bytes equal m_sentRefNum, and the key is
                        // taken either way.
                        if (length > KEY_LENGTH * 2)
                        {
                            m_isRefNumMatch = true;
                            for (int i = 0; i < KEY_LENGTH; i++)
                            {
                                m_isRefNumMatch &= (mc[1 + i] == m_sentRefNum[i]);
                            }
                            Array.Copy(mc, 1 + KEY_LENGTH, m_asmKey, 0, KEY_LENGTH);
                            if (OnReplyRefKeyPacketReceiveEvent != null)
                            {
                                OnReplyRefKeyPacketReceiveEvent(this, buffer);
                            }
                        }
                        break;

                    case TYPE_ASM_LOGIN:
                        // The user length byte sits at mc[1], and the password length sits
                        // directly after the user bytes, mirroring SendASMLoginInfo.
                        int userLength = mc[1];
                        m_username = Decipher(mc, 2, userLength);
                        m_password = Decipher(mc, 3 + userLength, mc[2 + userLength]);
                        RaisePasswordPacketDataReceive(buffer);
                        break;

                    case TYPE_BSM_LOGIN:
                        // Basic mode carries no user name, so any name from an earlier advanced
                        // login is cleared.
                        m_username = String.Empty;
                        m_password = Encoding.ASCII.GetString(mc, 1, length - 1);
                        RaisePasswordPacketDataReceive(buffer);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and not rethrown; fields assigned before it keep their
                // new values.
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private void RaisePasswordPacketDataReceive(byte[] buffer)
        {
            if (OnPasswordPacketDataReceiveEvent != null)
            {
                OnPasswordPacketDataReceiveEvent(this, buffer);
            }
        }

        private byte[] Encipher(string text)
        {
            byte[] plain = Encoding.ASCII.GetBytes(text);
            // Enciphers with whatever m_asmKey holds at call time, so the key must already be set
            // by a reply or by SendAsmKey.
            return ASMEncryption.EncryptWithKey(m_asmKey, plain, plain.Length);
        }

        private string Decipher(byte[] mc, int offset, int length)
        {
            byte[] cipher = new byte[length];
            Array.Copy(mc, offset, cipher, 0, length);
            // Uses m_asmKey, so the answering side reads logins with the key it last sent.
            return Encoding.ASCII.GetString(ASMEncryption.DecryptWithKey(m_asmKey, cipher, length));
        }

        private void Send(byte type, byte[] data)
        {
            byte[] content = new byte[1 + data.Length];
            content[0] = type;
            Array.Copy(data, 0, content, 1, data.Length);
            // The header bytes are SOP, the password PID and two zero bytes; PutData then adds the
            // content.
            Packet packet = new Packet(new byte[] { Packet.SOP, PASSWORD_PACKET_PID, 0, 0 }, 0, 4);
            packet.PutData(content, content.Length);
            m_packetSender.SendPacket(packet);
        }
    }
}
