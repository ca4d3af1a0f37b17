/*
 * Resolves a sureLINK host name to an IP address and port by posting the name to a lookup server
 * over TCP and parsing the text reply. ResolveSureLinkAddress resets per-request state and either
 * answers from a static cache shared by every instance or calls Decode, which connects through
 * SocketClient; the connect handler sends the HTTP request and the receive handler parses the
 * reply. A failed connect or a disconnect runs RetryLogic, which walks a fixed sequence of server
 * domains, ports and name formats before raising the failure event. A five-second timer per
 * attempt forces a disconnect when no result arrives, and a one-minute static timer expires cache
 * entries.
 */
using System;
using System.Text;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using MelveTix;
using GarraRex.NetworkManager;



namespace GarraRex.SureLinkDecoder
{
    public class SureLinkDecoder
    {
        private const int NO_DATA_TIME_OUT_IN_SECOND = 5;
        /// <summary>
        /// Counts attempts for the current request; RetryLogic increments it before choosing the
        /// next attempt, and ResolveSureLinkAddress sets it back to 0.
        /// </summary>
        private int m_retrySequence = 0;
        private enum DomainTypes
        {
            Net,
            Biz,
            Allalix
        }

        public enum Errors
        {
            None,
            CannotConnect,
            SureLinkNotExist,
            SureLinkExpired,
            SureLinkWillExpired
        }
        public delegate void SureLinkDecodedEvent(object sender, string ip, string port, string expiredInfo, string expiredLink);
        public event SureLinkDecodedEvent OnSureLinkDecodedEvent;
        public delegate void SureLinkDecodeFailEvent(object sender, Errors error, string expiredInfo, string expiredLink);
        public event SureLinkDecodeFailEvent OnSureLinkDecodeFailEvent;

        /// <summary>
        /// The cache tables below are static, so every decoder shares one cache keyed by the
        /// sureLINK name, and each access to them takes this static lock.
        /// </summary>
        private static readonly object m_lockSureLinkAddrCacheTable = new object();
        /// <summary>
        /// Holds the resolved "ip:port" string per name, written only after a reply's IP and port
        /// both validate; a name already present is overwritten rather than added twice.
        /// </summary>
        private static Hashtable m_sureLinkAddrCacheTable = new Hashtable();
        /// <summary>
        /// Holds when each name was last stored; the cleanup timer compares it with the current
        /// time, and the receive handler and RemoveSureLinkAddressCache write and remove it
        /// together with the address table.
        /// </summary>
        private static Hashtable m_sureLinkAddrCacheTimeTable = new Hashtable();
        private static Hashtable m_sureLinkAddrCacheEvent = new Hashtable();
        private string m_sureLinkAddr = string.Empty;
        /// <summary>
        /// Accumulates reply text across receive callbacks, since a reply can arrive in several
        /// chunks; it is cleared when a request starts or once all the IP and port markers are
        /// found.
        /// </summary>
        private string m_sureLinkResponse = string.Empty;
        private GarraRex.NetworkManager.SocketClient m_socketClient = null;
        /// <summary>
        /// Port for the first, second, fourth and fifth retry and the first attempt;
        /// m_secondRetryPort (80) serves the remaining two retries, as chosen in RetryLogic.
        /// </summary>
        private int m_firstRetryPort = 1024;
        private int m_secondRetryPort = 80;
        /// <summary>
        /// Static and created by the first constructor only, so a single cleanup timer serves the
        /// shared cache.
        /// </summary>
        private static System.Timers.Timer m_removeSureLinkCacheTimer = null;
        private System.Timers.Timer m_timeOutTimer = null;
        private readonly object m_lockData = new object();

        /// <summary>
        /// Server names rebuilt by Decode on every attempt, either as the bare domain or with the
        /// leading part of the requested name in front.
        /// </summary>
        private string m_sureLinkServerWithNetDomain = "garrarex.net";
        private string m_sureLinkServerWithBizDomain = "garrarex.biz";
        private string m_sureLinkServerWithAllalixDomain = "allalix.com";
        /// <summary>
        /// Set once a result or the final failure has been reported; RetryLogic then returns at
        /// once, so later disconnects start no new attempts.
        /// </summary>
        private bool m_isResultFinished;
        /// <summary>
        /// Set when a reply says the link expired; the final failure report checks it before
        /// m_isResultNotFound, and both stay set through later retries of the same request.
        /// </summary>
        private bool m_isResultExpired;
        private string m_expiredInfo = "";
        private string m_expiredLink = "";
        private bool m_isResultNotFound;
        private bool m_isCachedRequest;

        public SureLinkDecoder()
        {
            m_timeOutTimer = new System.Timers.Timer();
            m_timeOutTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_timeOutTimer_Elapsed);
            // Each connection attempt gets 5000 ms; Decode restarts the timer for every attempt.
            m_timeOutTimer.Interval = 5000;
            m_timeOutTimer.Stop();

            // The lock makes the null check and creation of the shared timer atomic when decoders
            // are constructed on several threads.
            lock (m_lockSureLinkAddrCacheTable)
            {
                if (m_removeSureLinkCacheTimer == null)
                {
                    m_removeSureLinkCacheTimer = new System.Timers.Timer();
                    m_removeSureLinkCacheTimer.Interval = 60000;
                    m_removeSureLinkCacheTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_removeSureLinkCacheTimer_Elapsed);
                    m_removeSureLinkCacheTimer.Start();
                }
            }
        }

        /// <summary>
        /// Fires when an attempt produced no result in time; the client is disconnected, and when
        /// the client reports that disconnect, its handler runs RetryLogic for the next attempt.
        /// </summary>
        private void m_timeOutTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            m_timeOutTimer.Stop();
            AsyncLogWriter.logError(this, ">>>>Resolve sureLINK '" + m_sureLinkAddr + "' timeout");

            if (m_socketClient != null)
            {
                m_socketClient.Disconnect();
            }
        }

        /// <summary>
        /// Removes cache entries older than 60 seconds; because the check runs once a minute, an
        /// entry lives between about 60 and 120 seconds.
        /// </summary>
        private void m_removeSureLinkCacheTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (m_lockSureLinkAddrCacheTable)
            {
                // Names are collected first and removed afterwards, because changing a Hashtable
                // while enumerating its keys throws.
                List<string> removedAddrList = new List<string>();
                foreach (string addr in m_sureLinkAddrCacheTimeTable.Keys)
                {
                    if (DateTime.Now - (DateTime)m_sureLinkAddrCacheTimeTable[addr] > TimeSpan.FromSeconds(60.0))
                    {
                        removedAddrList.Add(addr);
                    }
                }
                for (int i = 0; i < removedAddrList.Count; i++)
                {
                    if (m_sureLinkAddrCacheTable.Contains(removedAddrList[i]))
                        m_sureLinkAddrCacheTable.Remove(removedAddrList[i]);
                    if (m_sureLinkAddrCacheTimeTable.Contains(removedAddrList[i]))
                        m_sureLinkAddrCacheTimeTable.Remove(removedAddrList[i]);
                }
            }
        }

        /// <summary>
        /// Creates the socket client and wires its four handlers only when no client exists, so
        /// repeated calls never subscribe the handlers twice.
        /// </summary>
        public void Init()
        {
            m_isCachedRequest = false;
            if (m_socketClient == null)
            {
                m_socketClient = new GarraRex.NetworkManager.SocketClient();
                m_socketClient.OnConnectEvent += new GarraRex.NetworkManager.SocketClient.ConnectEvent(m_socketClient_OnConnectEvent);
                m_socketClient.OnConnectFailEvent += new GarraRex.NetworkManager.SocketClient.ConnectFailEvent(m_socketClient_OnConnectFailEvent);
                m_socketClient.OnDisconnectEvent += new GarraRex.NetworkManager.SocketClient.DisconnectEvent(m_socketClient_OnDisconnectEvent);
                m_socketClient.OnReceiveEvent += new GarraRex.NetworkManager.SocketClient.ReceiveEvent(m_socketClient_OnReceiveEvent);
            }
        }

        private void m_socketClient_OnDisconnectEvent(object sender)
        {
            AsyncLogWriter.logMessage(this, "SureLink decoder disconnected.");
            RetryLogic();
        }

        private void m_socketClient_OnConnectFailEvent(object sender)
        {
            RetryLogic();
        }

        /// <summary>
        /// Drives the fallback order. Calling the name's own domain "own" and the other of .net and
        /// .biz "other", the first attempt is own on port 1024 with the long name; retries 1 to 5
        /// are other/1024/long, own/80/long, other/80/long, own/1024/short and other/1024/short,
        /// and the sixth call reports failure.
        /// </summary>
        private void RetryLogic()
        {
            AsyncLogWriter.logMessage(this, "Retry logic");
            // Stopped before the finished check so a completed request leaves no timeout pending;
            // Decode restarts it for every new attempt.
            m_timeOutTimer.Stop();
            if (m_isResultFinished)
            {
                return;
            }
            m_retrySequence++;
            switch (m_retrySequence)
            {
                case 1:
                    // Allalix names match neither branch, so they skip straight to the final
                    // failure report on their first retry.
                    if (IsDotNetSureLink())
                    {
                        Decode(DomainTypes.Biz, true, false);
                        return;
                    }
                    else if (IsDotBizSureLink())
                    {
                        Decode(DomainTypes.Net, true, false);
                        return;
                    }
                    break;
                case 2:
                    if (IsDotNetSureLink())
                    {
                        Decode(DomainTypes.Net, false, false);
                        return;
                    }
                    else if (IsDotBizSureLink())
                    {
                        Decode(DomainTypes.Biz, false, false);
                        return;
                    }
                    break;
                case 3:
                    if (IsDotNetSureLink())
                    {
                        Decode(DomainTypes.Biz, false, false);
                        return;
                    }
                    else if (IsDotBizSureLink())
                    {
                        Decode(DomainTypes.Net, false, false);
                        return;
                    }
                    break;
                case 4:
                    if (IsDotNetSureLink())
                    {
                        Decode(DomainTypes.Net, true, true);
                        return;
                    }
                    else if (IsDotBizSureLink())
                    {
                        Decode(DomainTypes.Biz, true, true);
                        return;
                    }
                    break;
                case 5:
                    if (IsDotNetSureLink())
                    {
                        Decode(DomainTypes.Biz, true, true);
                        return;
                    }
                    else if (IsDotBizSureLink())
                    {
                        Decode(DomainTypes.Net, true, true);
                        return;
                    }
                    break;
                // Reached on the sixth call; it marks the request finished, and the report prefers
                // expired over not-found, with only those two carrying the expiry text and link
                // parsed from a reply.
                default:
                    m_timeOutTimer.Stop();
                    m_isResultFinished = true;
                    if (m_isResultExpired)
                    {
                        if (OnSureLinkDecodeFailEvent != null)
                            OnSureLinkDecodeFailEvent(this, Errors.SureLinkExpired, m_expiredInfo, m_expiredLink);
                    }
                    else if(m_isResultNotFound)
                    {
                        if (OnSureLinkDecodeFailEvent != null)
                            OnSureLinkDecodeFailEvent(this, Errors.SureLinkNotExist, m_expiredInfo, m_expiredLink);
                    }
                    else
                    {
                        if (OnSureLinkDecodeFailEvent != null)
                            OnSureLinkDecodeFailEvent(this, Errors.CannotConnect, "", "");
                    }
                    break;
            }
            return;
        }

        /// <summary>
        /// Unsubscribes the handlers before closing, so events raised while the client shuts down
        /// do not reach this decoder; a later Init builds a fresh client.
        /// </summary>
        public void CloseSureLinkDecoder()
        {
            AsyncLogWriter.logMessage(this, "Close sureLink decoder");
            if (m_socketClient != null)
            {
                m_socketClient.OnConnectEvent -= new GarraRex.NetworkManager.SocketClient.ConnectEvent(m_socketClient_OnConnectEvent);
                m_socketClient.OnConnectFailEvent -= new GarraRex.NetworkManager.SocketClient.ConnectFailEvent(m_socketClient_OnConnectFailEvent);
                m_socketClient.OnDisconnectEvent -= new GarraRex.NetworkManager.SocketClient.DisconnectEvent(m_socketClient_OnDisconnectEvent);
                m_socketClient.OnReceiveEvent -= new GarraRex.NetworkManager.SocketClient.ReceiveEvent(m_socketClient_OnReceiveEvent);
                m_socketClient.Close();
                m_socketClient.Dispose();
                m_socketClient = null;
            }
        }

        /// <summary>
        /// Parses the reply as it accumulates: first any ExpireInfo line, then the expired and
        /// not-found markers, which end the attempt by disconnecting, and last the IP and port
        /// fields.
        /// </summary>
        private void m_socketClient_OnReceiveEvent(object sender, byte[] buffer, int len)
        {
            //  Example of return text
            //  Protocol=HTTP;Date=20080201;WindowID=134217727000;Name=Big Machine;
            //  IP=192.168.10.111;InternalRtspPort=554;WANRtspPort=1024;
            //  WANHttpPort=80;WANWebGuiPort=3333;
            //  ExpireInfo: Mon Jan 25 16:00:00 PST 2010
            //  LinkID: 12345678910
            //  New IP: 203.0.113.7
            //  Converted Time: 100120
            //  Freshness: 0
            try
            {
                m_sureLinkResponse += Encoding.Default.GetString(buffer, 0, len);
                AsyncLogWriter.logMessage(this, m_sureLinkResponse);

                int expiredInfoStartIndex = m_sureLinkResponse.IndexOf("ExpireInfo:");
                int expiredInfoEndIndex = -1;
                int expiredInfoLength = 0;
                string expireInfoResponseLine = "";
                string expireLinkStr = "";
                string expiredInfoStr = "";

                // The ExpireInfo value runs from just past the marker to the next newline; an
                // empty value or one of 512 characters or more is ignored.
                if (expiredInfoStartIndex >= 0)
                {
                    expiredInfoEndIndex = m_sureLinkResponse.IndexOf("\n", expiredInfoStartIndex);
                }
                if (expiredInfoStartIndex != -1 && expiredInfoEndIndex != -1)
                {
                    expiredInfoStartIndex = expiredInfoStartIndex + "ExpireInfo:".Length;
                    expiredInfoLength = expiredInfoEndIndex - expiredInfoStartIndex;
                    if (expiredInfoLength < 512 && expiredInfoLength > 0)
                    {
                        expireInfoResponseLine = m_sureLinkResponse.Substring(expiredInfoStartIndex, expiredInfoLength);
                        // Text after "!" becomes the link, and the info keeps the line from its
                        // second character through the "!". For " Expired!abc" that gives info
                        // "Expired!" and link "abc"; with no "!" the link is empty and the info is
                        // the line minus its first character.
                        int expiredLinkIndex = expireInfoResponseLine.IndexOf("!");
                        if (expiredLinkIndex < 0)
                            expiredLinkIndex = expireInfoResponseLine.Length - 1;
                        expireLinkStr = expireInfoResponseLine.Substring(expiredLinkIndex + 1);
                        expireInfoResponseLine = expireInfoResponseLine.Substring(1, expiredLinkIndex);
                        m_expiredLink = expireLinkStr;
                        m_expiredInfo = expireInfoResponseLine;
                    }
                }

                // The flag is recorded before disconnecting so that, once the retries run out, the
                // final report names the expiry or missing record instead of a connection failure.
                if (m_sureLinkResponse.IndexOf("ExpireInfo: This sureLINK has been expired!") >= 0)
                {
                    m_isResultExpired = true;
                    m_timeOutTimer.Stop();
                    m_socketClient.Disconnect();
                    return;
                }
                if (m_sureLinkResponse.IndexOf("Error: record not found.") >= 0)
                {
                    m_isResultNotFound = true;
                    m_timeOutTimer.Stop();
                    m_socketClient.Disconnect();
                    return;
                }

                //Format1:Using host ip of ISP
                //Example:
                //Freshness : 0\nIP:203.0.113.222\nIP2:203.0.113.165\nPort: 12345\n
                //Format2:Using mapping ip of ISP
                //Example:
                //Freshness : 1\nIP:203.0.113.240\nIP2:203.0.113.165\nPort:26630\n
                if ((m_sureLinkResponse.IndexOf("\nFreshness") >= 0)
                    && (m_sureLinkResponse.IndexOf("\nIP:") >= 0)
                    && (m_sureLinkResponse.IndexOf("\nIP2:") >= 0)
                    && (m_sureLinkResponse.IndexOf("\nPort:") >= 0))
                {
                    // The IP is the text between the IP: and IP2: markers and the port the text
                    // between Port: and Freshness, each starting a fixed number of characters past
                    // its marker.
                    string ipStr = m_sureLinkResponse.Substring(m_sureLinkResponse.IndexOf("\nIP:") + 5, m_sureLinkResponse.IndexOf("\nIP2:") - m_sureLinkResponse.IndexOf("\nIP:") - 5);
                    string portStr = m_sureLinkResponse.Substring(m_sureLinkResponse.IndexOf("\nPort:") + 7, m_sureLinkResponse.IndexOf("\nFreshness") - m_sureLinkResponse.IndexOf("\nPort:") - 7);
                    // Cleared before validation, so a reply whose IP or port fails to parse is
                    // discarded and not parsed again with later data.
                    m_sureLinkResponse = string.Empty;
                    IPAddress ipAddress;
                    if (IPAddress.TryParse(ipStr, out ipAddress))
                    {
                        int portInt = 0;
                        if (int.TryParse(portStr, out portInt))
                        {
                            // Only ports 1 to 65535 are cached and reported; for other values the
                            // error is logged and the attempt runs on until its timeout.
                            if (portInt >= 1 && portInt <= 65535)
                            {
                                lock (m_lockSureLinkAddrCacheTable)
                                {
                                    // A new name goes into both tables; an existing name has its
                                    // address and timestamp overwritten, which restarts its
                                    // 60-second lifetime.
                                    if (!m_sureLinkAddrCacheTable.Contains(m_sureLinkAddr))
                                    {
                                        m_sureLinkAddrCacheTable.Add(m_sureLinkAddr, ipStr + ":" + portStr);
                                        m_sureLinkAddrCacheTimeTable.Add(m_sureLinkAddr, DateTime.Now);
                                    }
                                    else
                                    {
                                        m_sureLinkAddrCacheTable[m_sureLinkAddr] = ipStr + ":" + portStr;
                                        m_sureLinkAddrCacheTimeTable[m_sureLinkAddr] = DateTime.Now;
                                    }
                                }
                                m_timeOutTimer.Stop();
                                AsyncLogWriter.logMessage(this, "Resolved[" + m_sureLinkAddr + "]->ip=" + ipStr + ":" + portStr + ",expiredInfo=" + expireInfoResponseLine + ",expiredLink=" + expireLinkStr);

                                // Set before raising the event, so a disconnect that follows the
                                // result starts no further attempt.
                                m_isResultFinished = true;

                                if (OnSureLinkDecodedEvent != null)
                                    OnSureLinkDecodedEvent(this, ipStr, portStr, expireInfoResponseLine, expireLinkStr);
                            }
                            else
                            {
                                AsyncLogWriter.logError(this, "Invalid port=" + portStr);
                            }
                        }
                        else
                        {
                            AsyncLogWriter.logError(this, "Invalid port=" + portStr);
                        }
                    }
                    else
                    {
                        AsyncLogWriter.logError(this, "Invalid IP=" + ipStr);
                    }
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Sends the lookup as an HTTP POST once connected. A .biz name is rewritten to the .net
        /// domain in the request, and anything after the matched domain is dropped:
        /// "cam.garrarex.biz" is sent as "cam.garrarex.net".
        /// </summary>
        private void m_socketClient_OnConnectEvent(object sender)
        {
            try
            {
                string addr = m_sureLinkAddr;
                int copyRightIndex;
                if ((copyRightIndex = addr.ToLower().IndexOf("garrarex.biz")) >= 0)
                {
                    string header = addr.Substring(0, copyRightIndex);
                    addr = header + "garrarex.net";
                }

                string content = "";
                content = "name=" + addr + "\r\n";
                string contentLength = "";
                // The length excludes the trailing CRLF of the body. For "name=a.garrarex.net\r\n"
                // the value is 19.
                contentLength = "content-length:" + (content.Length - 2).ToString() + "\r\n\r\n";
                // The request line, headers and body go out as separate writes; the blank line
                // that ends the headers comes from the double CRLF on the content-length header.
                string str = "POST /dynip2/servlet/ReturnIPInfo HTTP/1.1\r\n";
                m_socketClient.Send(Encoding.Default.GetBytes(str));
                str = "Host: " + addr + "\r\n";
                m_socketClient.Send(Encoding.Default.GetBytes(str));

                str = "content-type:application/x-www-form-urlencoded\r\n";
                m_socketClient.Send(Encoding.Default.GetBytes(str));

                m_socketClient.Send(Encoding.Default.GetBytes(contentLength));
                m_socketClient.Send(Encoding.Default.GetBytes(content));
                // Receiving starts only after the whole request has been sent.
                m_socketClient.BeginReceiveCallback(false);
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        /// <summary>
        /// Tells the caller whether the last resolve was answered from the cache;
        /// ResolveSureLinkAddress and Init set it.
        /// </summary>
        public bool GetIsCachedRequest()
        {
            return m_isCachedRequest;
        }

        /// <summary>
        /// Drops the cached entry for the most recently requested name, so the next resolve that
        /// allows the cache goes to the server again.
        /// </summary>
        public void RemoveSureLinkAddressCache()
        {
            lock (m_lockSureLinkAddrCacheTable)
            {
                if (m_sureLinkAddrCacheTable.Contains(m_sureLinkAddr))
                {
                    Console.WriteLine("Removed cached addr[" + m_sureLinkAddr + "]");
                    AsyncLogWriter.logMessage(this, "Removed cached addr[" + m_sureLinkAddr + "]");
                    m_sureLinkAddrCacheTable.Remove(m_sureLinkAddr);
                    m_sureLinkAddrCacheTimeTable.Remove(m_sureLinkAddr);
                }
            }
        }

        public void ResolveSureLinkAddress(string addr)
        {
            ResolveSureLinkAddress(addr, false);
        }

        /// <summary>
        /// A null or empty name is ignored without any event. State from the previous request is
        /// reset first, so each decoder handles one request at a time.
        /// </summary>
        public void ResolveSureLinkAddress(string addr, bool isCached)
        {
            if (addr != null && addr != string.Empty)
            {
                m_sureLinkResponse = string.Empty;
                m_sureLinkAddr = addr;

                m_isResultFinished = false;
                m_isResultExpired = false;
                m_isResultNotFound = false;
                m_expiredInfo = "";
                m_expiredLink = "";
                m_retrySequence = 0;
                lock (m_lockSureLinkAddrCacheTable)
                {
                    // The cache is used only when the caller allows it and an entry exists. A name
                    // that passes none of the three domain checks starts no attempt and raises no
                    // event.
                    if (isCached == false || m_sureLinkAddrCacheTable.Contains(m_sureLinkAddr) == false)
                    {
                        Init();
                        m_isCachedRequest = false;
                        if (IsDotNetSureLink())
                        {
                            //  By default, firstly, connect sureLink server on port 1024 with normal retry sequence.
                            Decode(DomainTypes.Net, true, false);
                        }
                        else if (IsDotBizSureLink())
                        {
                            Decode(DomainTypes.Biz, true, false);
                        }
                        else if (IsAllalixSureLink())
                        {
                            Decode(DomainTypes.Allalix, true, false);
                        }
                    }
                    else
                    {
                        m_isCachedRequest = true;
                        string[] ipAndPort = null;
                        // The thread already holds this lock from the outer block, and re-entering
                        // it does not block.
                        lock (m_lockSureLinkAddrCacheTable)
                        {
                            // The cached value splits at ':' into address and port, as the receive
                            // handler stored them.
                            ipAndPort = m_sureLinkAddrCacheTable[m_sureLinkAddr].ToString().Split(':');
                            AsyncLogWriter.logMessage(this, "Cached surelink[" + m_sureLinkAddr + "]->" + m_sureLinkAddrCacheTable[m_sureLinkAddr]);
                        }
                        // A one-character name falls back to a network lookup instead of using the
                        // cache.
                        if (addr.Length >= 2)
                        {
                            string ip = ipAndPort[0];
                            string port = ipAndPort[1];

                            m_timeOutTimer.Stop();

                            m_isResultFinished = true;

                            // Raised while the cache lock is still held, with empty expiry fields
                            // since those are not cached.
                            if (OnSureLinkDecodedEvent != null)
                                OnSureLinkDecodedEvent(this, ip, port, "", "");
                        }
                        else
                        {
                            Init();
                            if (IsDotNetSureLink())
                            {
                                //  By default, firstly, connect sureLink server on port 1024 with normal retry sequence.
                                Decode(DomainTypes.Net, true, false);
                            }
                            else if (IsDotBizSureLink())
                            {
                                Decode(DomainTypes.Biz, true, false);
                            }
                            else if (IsAllalixSureLink())
                            {
                                Decode(DomainTypes.Allalix, true, false);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Each domain check compares a fixed-length tail of the stored name, upper-cased with the
        /// invariant culture, against a suffix string; a name shorter than that tail never matches.
        /// </summary>
        private bool IsAllalixSureLink()
        {
            if (m_sureLinkAddr.Length >= 11 && m_sureLinkAddr.Substring(m_sureLinkAddr.Length - 11, 11).ToUpper(CultureInfo.InvariantCulture) == ".ALLALIX.COM")
            {
                return true;
            }
            return false;
        }

        private bool IsDotNetSureLink()
        {
            if (m_sureLinkAddr.Length >= 12 && m_sureLinkAddr.Substring(m_sureLinkAddr.Length - 12, 12).ToUpper(CultureInfo.InvariantCulture) == ".GARRAREX.NET")
            {
                return true;
            }
            return false;
        }

        private bool IsDotBizSureLink()
        {
            if (m_sureLinkAddr.Length >= 12 && m_sureLinkAddr.Substring(m_sureLinkAddr.Length - 12, 12).ToUpper(CultureInfo.InvariantCulture) == ".GARRAREX.BIZ")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Starts one attempt: it picks the bare domain when useShortFormat is set, otherwise the
        /// name's leading part plus the domain, then connects on port 1024 or 80. The outcome
        /// arrives later through the client's events.
        /// </summary>
        private void Decode(DomainTypes domainType, bool useFirstRetryPort, bool useShortFormat)
        {
            try
            {
                if (useShortFormat)
                {
                    m_sureLinkServerWithNetDomain = "garrarex.net";
                    m_sureLinkServerWithBizDomain = "garrarex.biz";
                    m_sureLinkServerWithAllalixDomain = "allalix.com";
                }
                else
                {
                    // The leading part is the name without its last 12 characters.
                    m_sureLinkServerWithNetDomain = m_sureLinkAddr.Substring(0, m_sureLinkAddr.Length - 12) + ".garrarex.net";
                    m_sureLinkServerWithBizDomain = m_sureLinkAddr.Substring(0, m_sureLinkAddr.Length - 12) + ".garrarex.biz";
                    m_sureLinkServerWithAllalixDomain = m_sureLinkAddr;
                }
                // Stop followed by Start restarts the five-second countdown, so each attempt gets
                // its full time.
                m_timeOutTimer.Stop();
                m_timeOutTimer.Start();
                if (useFirstRetryPort)
                {
                    if (domainType == DomainTypes.Net)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithNetDomain + ":" + m_firstRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithNetDomain, m_firstRetryPort);
                    }
                    else if (domainType == DomainTypes.Biz)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithBizDomain + ":" + m_firstRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithBizDomain, m_firstRetryPort);
                    }
                    else if (domainType == DomainTypes.Allalix)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithAllalixDomain + ":" + m_firstRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithAllalixDomain, m_firstRetryPort);
                    }
                }
                else
                {
                    if (domainType == DomainTypes.Net)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithNetDomain + ":" + m_secondRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithNetDomain, m_secondRetryPort);
                    }
                    else if (domainType == DomainTypes.Biz)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithBizDomain + ":" + m_secondRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithBizDomain, m_secondRetryPort);
                    }
                    else if (domainType == DomainTypes.Allalix)
                    {
                        AsyncLogWriter.logMessage(this, "Connect[" + m_retrySequence + "] SureLink=" + m_sureLinkServerWithAllalixDomain + ":" + m_secondRetryPort);
                        m_socketClient.Connect(m_sureLinkServerWithAllalixDomain, m_secondRetryPort);
                    }
                }
            }
            catch
            {
            }
        }
    }
}
