/*
 * Tests drive an INI file class, an ONVIF event manager that reads a per-camera driver file, and a
 * password encryption class, all found by name in the assembly holding SlinkManager and called by
 * reflection. NetworkPair joins two NetworkManagers over loopback TCP, so packets sent from one
 * end are checked through the other end's events. Events raised on network threads reach the test
 * thread through wait handles or a blocking collection, each awaited for at most five seconds.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommonClass;
using GarraRex.NetworkManager;
using Xunit;

namespace Tests.Parts
{
    public class CommonClassTests
    {
        /// <summary>
        /// Every reflected class is looked up by full type name in this assembly. A name it doesn't
        /// hold gives null, and CreateInstance then throws.
        /// </summary>
        static readonly Assembly Client = typeof(SlinkManager).Assembly;

        /// <summary>
        /// Finds the method by name alone, so it must be public and not overloaded. An exception
        /// thrown inside the method arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method).Invoke(target, args);
        }

        [Fact]
        public void IniFileKeepsWhatItWritesAndChangesAKeyInPlace()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".ini");
            object ini = Activator.CreateInstance(Client.GetType("IniFileNameSpace.IniFile"), path);
            Call(ini, "IniFileSetItem", "camera", "name", "Gate");
            Call(ini, "IniFileSetItem", "status", "rec", "1");
            Call(ini, "IniFileSetItem", "camera", "name", "Yard");
            Call(ini, "IniFileSetItem", "camera", "fps", "25");

            object[] read(string section, string key) => new object[] { section, key, 0 };
            Assert.Equal("Yard", Call(ini, "IniFileGetItem", read("camera", "name")));
            // The section is asked for as CAMERA but was written as camera, so the lookup must
            // ignore the case of section names.
            Assert.Equal("25", Call(ini, "IniFileGetItem", read("CAMERA", "fps")));
            Assert.Equal("1", Call(ini, "IniFileGetItem", read("status", "rec")));
            Assert.Equal("", Call(ini, "IniFileGetItem", read("status", "none")));
            // Sections keep the order of their first write and keys stay under their own section.
            // The second write of camera/name replaced the value in place, and status follows all
            // of camera's keys, including fps, which was written after it.
            Assert.Equal(new[] { "[camera]", "name=Yard", "fps=25", "[status]", "rec=1" }, File.ReadAllLines(path));
        }

        [Fact]
        public void OnvifEventTextBecomesAlarmEventsThroughTheCamerasDriverFile()
        {
            string startup = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(startup, "Event_drivers"));
            // The file is named after the maker and model passed to UpdateCurrentDriverInfo below,
            // with the space in Cam 100 left out. The two messages differ only in State, which
            // gives Triggering and then Normal.
            File.WriteAllText(Path.Combine(startup, "Event_drivers", "Acme_Cam100.ini"),
                "[alarm]\r\ntopic=tns1:Device/Trigger/DigitalInput\r\ndata_on=State=\"true\"\r\ndata_off=State=\"false\"\r\nsource=Token=\"0\r\n");
            Type type = Client.GetType("CommonClass.OnvifEventManager");
            object manager = Activator.CreateInstance(type, startup);
            EventInfo received = type.GetEvent("OnEventReceivedEvent");
            // The event's delegate type is known only at run time, so the private EventReceived is
            // bound to it by reflection, and its parameters must match that type.
            received.AddEventHandler(manager, Delegate.CreateDelegate(received.EventHandlerType, this, GetType().GetMethod(nameof(EventReceived), BindingFlags.NonPublic | BindingFlags.Instance)));

            Call(manager, "UpdateCurrentDriverInfo", "Acme", "Cam 100");
            Call(manager, "InsertOnvifEventMsg", "<Msg Topic=tns1:Device/Trigger/DigitalInput Token=\"03\" State=\"true\"/>");
            Call(manager, "InsertOnvifEventMsg", "\r\n");
            Call(manager, "InsertOnvifEventMsg", "<Msg Topic=tns1:Device/Trigger/DigitalInput Token=\"03\" State=\"false\"/>");
            // seen is checked right after these calls with no waiting, so the manager must raise
            // its events on this thread while InsertOnvifEventMsg runs.
            Call(manager, "InsertOnvifEventMsg", "\r\n");

            Assert.Equal(new[] {
                Tuple.Create(FenriNia.FenriNia.EventTypes.Alarm, 2, FenriNia.FenriNia.EventStatus.Triggering),
                Tuple.Create(FenriNia.FenriNia.EventTypes.Alarm, 2, FenriNia.FenriNia.EventStatus.Normal) }, seen);
        }

        /// <summary>
        /// EventReceived fills this list in arrival order. xUnit makes a new instance of the class
        /// for each test, so the list starts empty every time.
        /// </summary>
        readonly System.Collections.Generic.List<Tuple<FenriNia.FenriNia.EventTypes, int, FenriNia.FenriNia.EventStatus>> seen =
            new System.Collections.Generic.List<Tuple<FenriNia.FenriNia.EventTypes, int, FenriNia.FenriNia.EventStatus>>();

        void EventReceived(object sender, FenriNia.FenriNia.EventTypes type, int src, FenriNia.FenriNia.EventStatus status)
        {
            seen.Add(Tuple.Create(type, src, status));
        }

        [Fact]
        public void StoredPasswordsDecryptToWhatWasEncryptedAndLongOnesAreCut()
        {
            Type type = Client.GetType("CommonClass.Encryption");
            object encryption = Activator.CreateInstance(type);
            string stored = (string)Call(encryption, "Encrypt", "s3cret Pwd");
            Assert.NotEqual("s3cret Pwd", stored);
            // A second Encryption instance decrypts what the first one stored, so the result
            // depends on no state kept by a single instance.
            Assert.Equal("s3cret Pwd", Call(Activator.CreateInstance(type), "Decrypt", stored));

            string longPassword = new string('x', 200);
            Assert.Equal(new string('x', 127), Call(encryption, "Decrypt", Call(encryption, "Encrypt", longPassword)));
        }
    }

    /// <summary>Two NetworkManagers joined over a loopback socket: a viewer's and a unit's end.</summary>
    sealed class NetworkPair : IDisposable
    {
        public readonly NetworkManager Viewer = new NetworkManager();
        public readonly NetworkManager Unit = new NetworkManager();
        readonly SocketListener m_listener = new SocketListener();

        static NetworkPair()
        {
            // the program's log writer, which the network classes write to
            new MelveTix.AsyncLogWriter();
        }

        public NetworkPair()
        {
            // Port 0 makes the system pick a free port. The listener is stopped at once so that
            // SocketListener can bind that same port.
            var free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();

            var accepted = new ManualResetEvent(false);
            m_listener.Port = port;
            // Both handlers are attached before listening and connecting, so an accept or connect
            // that fires at once is not missed.
            m_listener.OnAcceptEvent += (s, socket) => { Unit.AssignSocketHandle(socket); Unit.BeginReceiveCallback(); accepted.Set(); };
            Assert.True(m_listener.Listen());
            var connected = new ManualResetEvent(false);
            Viewer.OnConnectEventHandler += s => connected.Set();
            Viewer.Connect("127.0.0.1", port);
            Assert.True(connected.WaitOne(5000) && accepted.WaitOne(5000));
        }

        public void Dispose()
        {
            m_listener.Close();
            Viewer.Disconnect();
            Unit.Disconnect();
        }
    }

    public class NetworkManagerTests
    {
        [Fact]
        public void ViewerLogsInWithTheKeyTheUnitSendsAndTheUnitReadsTheLoginBack()
        {
            using (var pair = new NetworkPair())
            {
                var key = new byte[] { 0x12, 0x34, 0x56, 0x78 };
                bool refNumMatched = false;
                var loggedIn = new ManualResetEvent(false);
                // The handlers form a chain: the viewer asks for the key, the unit sends it, the
                // viewer checks the reference number and sends the login, and the unit's password
                // event ends the wait.
                pair.Unit.OnReqRefKeyPacketReceiveEvent += (s, b) => pair.Unit.SendRefKey(key);
                pair.Viewer.OnReplyRefKeyPacketReceiveEvent += (s, b) =>
                {
                    refNumMatched = pair.Viewer.IsRefNumMatch();
                    pair.Viewer.SendASMLoginInfo("admin", "pa55 word");
                };
                pair.Unit.OnPasswordPacketReceivedEvent += (s, b) => loggedIn.Set();

                pair.Viewer.SendReqRefKey();

                Assert.True(loggedIn.WaitOne(5000));
                Assert.True(refNumMatched);
                Assert.Equal(key, pair.Viewer.GetAsmKey());
                Assert.Equal("admin", pair.Unit.GetUsername());
                Assert.Equal("pa55 word", pair.Unit.GetPassword());
            }
        }

        [Fact]
        public void VersionInfoSentByTheUnitReadsBackAtTheViewer()
        {
            using (var pair = new NetworkPair())
            {
                var received = new ManualResetEvent(false);
                pair.Viewer.OnVersionInfoReceiveEvent += s => received.Set();
                var sent = new VersionInfo { versionNo = "2.3.1", modelNum = "RX-16", numOfCamera = 16, txerType = TxerType.RX, isSupportBS8418 = true };

                pair.Unit.SendVersionInfo(sent);

                Assert.True(received.WaitOne(5000));
                VersionInfo read = pair.Viewer.GetVersionInfo();
                Assert.Equal("2.3.1", read.versionNo);
                Assert.Equal("RX-16", read.modelNum);
                Assert.Equal(16, read.numOfCamera);
                Assert.Equal(TxerType.RX, read.txerType);
                Assert.True(read.isSupportBS8418);
            }
        }
    
        [Fact]
        public void AlarmStatusFromTheUnitIsAnnouncedOncePerChange()
        {
            using (var pair = new NetworkPair())
            {
                // Announcements arrive on the viewer's receive thread, and this collection lets
                // the test wait for each one with a timeout.
                var announced = new System.Collections.Concurrent.BlockingCollection<string>();
                pair.Viewer.OnEventStatusPacketDataReceiveEven += (s, type, source) => announced.Add((int)type + " " + source);
                byte[] triggering = AlarmStatus(FenriNia.FenriNia.EventTypes.TE_EVENT_MATRIX_DI, 3, FenriNia.FenriNia.EventStatus.Triggering);
                byte[] idle = AlarmStatus(FenriNia.FenriNia.EventTypes.TE_EVENT_MATRIX_DI, 3, FenriNia.FenriNia.EventStatus.TE_EVENT_STATUS_IDLE);

                // noise before the first packet, and a repeat that changes nothing, in one write
                var first = new System.Collections.Generic.List<byte> { 0x00, 0x13 };
                first.AddRange(triggering);
                first.AddRange(triggering);
                pair.Unit.SendData(first.ToArray());
                Assert.True(announced.TryTake(out string change, 5000));
                Assert.Equal((int)FenriNia.FenriNia.EventTypes.TE_EVENT_MATRIX_DI + " 3", change);
                Assert.True(pair.Viewer.IsEventTriggeringOrTriggered());

                pair.Unit.SendData(idle);
                Assert.True(announced.TryTake(out change, 5000));
                // A 200 ms wait that gets nothing shows the change to idle was announced only
                // once.
                Assert.False(announced.TryTake(out change, 200));
                Assert.False(pair.Viewer.IsEventTriggeringOrTriggered());
            }
        }

        static byte[] AlarmStatus(FenriNia.FenriNia.EventTypes type, byte source, FenriNia.FenriNia.EventStatus status)
        {
            // The packet starts from its four header bytes. PutData adds the twelve content bytes,
            // and GetBytes returns the whole packet for SendData.
            var packet = new Packet(new byte[] { Packet.SOP, AlarmPacket.ALARM_PACKET_PID, 0, 0 }, 0, 4);
            byte[] content = { AlarmPacket.TYPE_EVENT_STATUS, (byte)type, 0, source, (byte)status, 1, 24, 5, 17, 10, 30, 0 };
            packet.PutData(content, content.Length);
            return packet.GetBytes();
        }
    }

    /// <summary>
    /// xUnit runs the tests of one collection one at a time, so this test never runs alongside
    /// another test marked Forms.
    /// </summary>
    [Collection("Forms")]
    public class DebugPasswordFormTests
    {
        [Theory]
        [InlineData("Super2", DialogResult.OK)]
        [InlineData("super2", DialogResult.Cancel)]
        public void OnlyTheDebugPasswordOpensTheDebugFunctions(string typed, DialogResult expected)
        {
            using (var form = new SS.AskDebugPasswordForm())
            {
                form.Show();
                Shown.Find<TextBox>(form, "passwordTextBox").Text = typed;
                Shown.Find<Button>(form, "okBtn").PerformClick();
                Assert.Equal(expected, form.DialogResult);
            }
        }
    }
}
