using System;
using System.Collections.Generic;
using System.Reflection;
using AxLanveLix;
using TalneRo;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// TalneRo over the ONVIF control, with the test in the device's place: what TalneRo sends is
    /// recorded, and the device's answers come back through the control's event sink.
    /// </summary>
    public class TalneRoTests : IDisposable
    {
        private class Device : AxGarraRexOnvif
        {
            public readonly List<string> Sent = new List<string>();
            public short NextResult;

            public override short TORequest(string identifier, string key, string arg)
            {
                Sent.Add(identifier + " request " + key + " " + arg);
                short result = NextResult;
                NextResult = 0;
                return result;
            }

            public override short TOSet(string identifier, string key, string data)
            {
                Sent.Add(identifier + " set " + key + " " + data);
                return 0;
            }

            public void Answer(string identifier, string key, string data)
            {
                new AxGarraRexOnvifEventMulticaster(this).TOonRequestReceived(identifier, key, data);
            }

            public void Fail(string identifier, string key, short error)
            {
                new AxGarraRexOnvifEventMulticaster(this).TOonError(identifier, key, error);
            }
        }

        private readonly Device device = new Device();
        private readonly TalneRo.TalneRo talneRo;

        public TalneRoTests()
        {
            // VV makes its log writer at start; TalneRo logs each request through it.
            new MelveTix.AsyncLogWriter();
            // Every TalneRo shares the container made for the first one; each test starts a new one
            // on its own control.
            typeof(TalneRo.TalneRo).GetField("m_container", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            talneRo = new TalneRo.TalneRo(device);
        }

        public void Dispose()
        {
            talneRo.ManualDispose();
            talneRo.Dispose();
            device.Dispose();
        }

        /// <summary>
        /// What the site editor and the serial-number check do: open the device with its login,
        /// then read its maker, model and serial. The control's 2 (no session yet) on a request
        /// makes the session and asks again.
        /// </summary>
        [Fact]
        public void OpenedDeviceReportsItsMakerModelAndSerial()
        {
            var created = new List<bool>();
            DeviceInfo info = null;
            talneRo.OnCreateDeviceEvent += (id, ok, error) => created.Add(ok);
            talneRo.OnGetDeviceInfoEvent += (id, ok, deviceInfo, error) => info = ok ? deviceInfo : null;

            Assert.True(talneRo.CreateDevice("cam1", "admin", "secret"));
            Assert.Equal("cam1 set DeviceCreate admin[sep]secret", device.Sent[0]);
            device.Answer("cam1", "DeviceCreate", "0[sep]1");
            Assert.Equal(new[] { true }, created);

            device.NextResult = 2;
            talneRo.GetDeviceInfo("cam1");
            Assert.Equal(new[] { "cam1 request DeviceInformation ", "cam1 set DeviceCreate ", "cam1 request DeviceInformation " }, device.Sent.GetRange(1, 3));
            device.Answer("cam1", "DeviceInformation", "1[sep]GarraRex[sep]MP-2200[sep]3.1.4[sep]SN0042");
            Assert.Equal("GarraRex", info.Manufacturer);
            Assert.Equal("MP-2200", info.Model);
            Assert.Equal("SN0042", info.SerialNumber);

            // A login the device refuses is reported as a failed create, with the control's error.
            OnvifErrorInfo refused = null;
            talneRo.OnCreateDeviceEvent += (id, ok, error) => refused = error;
            talneRo.CreateDevice("cam2", "admin", "wrong");
            device.Fail("cam2", "DeviceCreate", (short)OnvifKeyword.OnvifError.kErrorDeviceRequestFail);
            Assert.False(created[1]);
            Assert.Equal(OnvifKeyword.OnvifError.kErrorDeviceRequestFail, refused.MyOnvifError);
        }

        /// <summary>
        /// The device settings page: one call asks for identity, capabilities, clock, network and
        /// NTP; the answers come back as one configuration, complete once the NTP answer is in.
        /// </summary>
        [Fact]
        public void DeviceConfigurationIsReadFromTheDevicesAnswers()
        {
            OnvifDeviceConfigInfo config = null;
            talneRo.OnGetOnvifDeviceConfigInfoEvent += c => config = c;

            talneRo.GetOnvifDeviceConfigInfo("cam1");
            Assert.Equal(new[] { "DeviceInformation", "DeviceCapabilities", "DeviceSystemDateTime", "DeviceNetworkOptions", "DeviceNTP" },
                device.Sent.ConvertAll(s => s.Split(' ')[2]));

            device.Answer("cam1", "DeviceInformation", "1[sep]Acme[sep]Dome 5[sep]1.0[sep]A77");
            device.Answer("cam1", "DeviceCapabilities", "1[sep]http://cam1/analytics");
            device.Answer("cam1", "DeviceSystemDateTime", "1[sep]0[sep]1[sep]CST-8[sep]2024[sep]3[sep]15[sep]8[sep]30[sep]5");
            device.Answer("cam1", "DeviceNetworkOptions", string.Join("[sep]", new[] {
                "1", "7", "1", "eth0", "eth0", "00:11:22:33:44:55", "1500", "1", "2", "Sch__Duplex__Full", "1", "2", "Sch__Duplex__Full",
                "1", "0", "192.0.2.10", "24",
                "2", "1", "HTTP", "80", "1", "RTSP", "554",
                "0", "1", "IPv4", "192.0.2.53",
                "0", "lobby-cam",
                "192.0.2.1" }));
            Assert.Null(config);
            device.Answer("cam1", "DeviceNTP", "1[sep]0[sep]1[sep]IPv4[sep]192.0.2.123");

            Assert.Equal("Acme", config.MyDeviceInfo.Manufacturer);
            Assert.Equal("A77", config.MyDeviceInfo.SerialNumber);
            Assert.Equal("http://cam1/analytics", config.MyCapabilities.Analytics.XAddr);
            Assert.False(config.MyDeviceDateTime.FromNTP);
            Assert.Equal("CST-8", config.MyDeviceDateTime.TimeZone);
            Assert.Equal(new DateTime(2024, 3, 15, 8, 30, 5, DateTimeKind.Utc), config.MyDeviceDateTime.UTCDateTime);

            NetworkConfiguration network = config.MyNetworkConfiguration;
            Assert.True(network.NetworkInterfaces.Enable);
            Assert.Equal("eth0", network.NetworkInterfaces.InterfaceToken);
            Assert.Equal("00:11:22:33:44:55", network.NetworkInterfaces.Info.HardwareAddress);
            Assert.Equal(1500, network.NetworkInterfaces.Info.MTU);
            Assert.False(network.NetworkInterfaces.IPv4.FromDHCP);
            Assert.Equal("192.0.2.10", network.NetworkInterfaces.IPv4.Manual.Address);
            Assert.Equal(24, network.NetworkInterfaces.IPv4.Manual.PrefixLength);
            Assert.Equal(2, network.NetworkProtocols.Count);
            Assert.Equal(NetworkProtocol.ProtocolType.RTSP, network.NetworkProtocols[1].Type);
            Assert.Equal(554, network.NetworkProtocols[1].Port);
            Assert.False(network.DNS.FromDHCP);
            Assert.Equal("192.0.2.53", network.DNS.IPAddress[0].Adress);
            Assert.Equal("lobby-cam", network.HostName.Name);
            Assert.Equal("192.0.2.1", network.DefaultGateway.Adress);
            Assert.Equal("192.0.2.123", config.MyDeviceNTP.Address);
        }

        /// <summary>
        /// Settings made on the page go to the device in the control's parameter form; its answer,
        /// or its error, is reported back.
        /// </summary>
        [Fact]
        public void InterfaceAndClockSettingsAreSentAndTheDevicesAnswerReported()
        {
            var interfaceSet = new List<bool>();
            var clockSet = new List<bool>();
            talneRo.OnSetNetworkInterfaceEvent += (id, ok) => interfaceSet.Add(ok);
            talneRo.OnSetDeviceDateTimeEvent += (id, ok) => clockSet.Add(ok);

            var networkInterface = new TalneRo.NetworkInterface { InterfaceToken = "eth0" };
            networkInterface.Info.MTU = 1400;
            networkInterface.IPv4.FromDHCP = false;
            networkInterface.IPv4.Manual = new PrefixedIPv4Address { Address = "192.0.2.20", PrefixLength = 16 };
            talneRo.SetDeviceNetworkInterface("cam1", networkInterface);
            Assert.Equal("cam1 set DeviceNetworkInterface eth0[sep]1[sep]1400[sep]1[sep]0[sep]192.0.2.20[sep]16", device.Sent[0]);
            device.Answer("cam1", "DeviceNetworkInterface", "0[sep]1");

            networkInterface.IPv4.FromDHCP = true;
            talneRo.SetDeviceNetworkInterface("cam1", networkInterface);
            Assert.Equal("cam1 set DeviceNetworkInterface eth0[sep]1[sep]1400[sep]1[sep]1", device.Sent[1]);
            device.Fail("cam1", "DeviceNetworkInterface", (short)OnvifKeyword.OnvifError.kErrorDeviceSetFail);
            Assert.Equal(new[] { true, false }, interfaceSet);

            talneRo.SetDeviceDateTime("cam1", new DeviceDateTime { TimeZone = "UTC0", UTCDateTime = new DateTime(2025, 1, 2, 3, 4, 5) });
            talneRo.SetDeviceDateTime("cam1", new DeviceDateTime { FromNTP = true, DaylightSavings = true, TimeZone = "CET-1" });
            Assert.Equal("cam1 set DeviceSystemDateTime 0[sep]0[sep]UTC0[sep]2025[sep]1[sep]2[sep]3[sep]4[sep]5", device.Sent[2]);
            Assert.Equal("cam1 set DeviceSystemDateTime 1[sep]1[sep]CET-1", device.Sent[3]);
            device.Answer("cam1", "DeviceSystemDateTime", "0[sep]1");
            device.Answer("cam1", "DeviceSystemDateTime", "0[sep]0");
            Assert.Equal(new[] { true, false }, clockSet);
        }

        /// <summary>
        /// The site editor lists a camera's video configurations in the mode chosen on the form:
        /// advanced (profile S) or basic. An advanced camera with none gets the default profile made
        /// first; a basic one reports its empty list.
        /// </summary>
        [Fact]
        public void VideoConfigurationsAreListedInTheChosenMode()
        {
            var lists = new List<string>();
            talneRo.OnGetVideoConfigurationEvent += (id, ok, configs) => lists.Add(id + ":" + string.Join(",", configs));

            talneRo.GetVideoConfig("cam1", GarraRex.Objects.OnvifOperationModes.Advanced);
            talneRo.GetVideoConfig("cam2", GarraRex.Objects.OnvifOperationModes.Basic);
            Assert.Equal(new[] { "cam1 request VideoConfiguration ", "cam2 request VideoBasicConfiguration " }, device.Sent);
            device.Answer("cam1", "VideoConfiguration", "1[sep]2[sep]Main[sep]Sub");
            device.Answer("cam2", "VideoBasicConfiguration", "1[sep]0");
            Assert.Equal(new[] { "cam1:Main,Sub", "cam2:" }, lists);

            talneRo.GetVideoConfig("cam3", GarraRex.Objects.OnvifOperationModes.Advanced);
            device.Answer("cam3", "VideoConfiguration", "1[sep]0");
            Assert.Equal("cam3 set VideoConfigurationCreate " + OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME, device.Sent[3]);
            Assert.Equal(2, lists.Count);
        }

        /// <summary>
        /// A camera offering no video stream for the new default profile: the list is reported as
        /// failed.
        /// </summary>
        [Fact]
        public void CameraWithNoStreamForTheDefaultProfileReportsTheListFailed()
        {
            var lists = new List<bool>();
            talneRo.OnGetVideoConfigurationEvent += (id, ok, configs) => lists.Add(ok);

            talneRo.GetVideoConfig("cam1", GarraRex.Objects.OnvifOperationModes.Advanced);
            device.Answer("cam1", "VideoConfiguration", "1[sep]0");
            device.Answer("cam1", "VideoConfigurationCreate", "0[sep]1");
            device.Answer("cam1", "VideoConfigurationStreamCodec", "1[sep]0[sep]1[sep]H264[sep]1[sep]Main");
            Assert.Equal(new[] { false }, lists);
        }

        /// <summary>
        /// Connecting an advanced camera that has no video profile: the default one is made, and
        /// the connect goes on to live view.
        /// </summary>
        [Fact]
        public void CameraWithoutProfileConnectsOnceTheDefaultIsMade()
        {
            var connects = new List<ConnectionStatus>();
            talneRo.OnConnectEvent += (id, ok, status, info) => connects.Add(status);
            var config = new GarraRex.Objects.OnvifConfiguration { Name = OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME, OnvifOperationMode = GarraRex.Objects.OnvifOperationModes.Advanced };

            talneRo.Connect("cam1", config, "101", true, "admin", "secret", 0, false);
            device.Answer("cam1", "DeviceCreate", "0[sep]1");
            device.Answer("cam1", "VideoConfiguration", "1[sep]0");
            device.Answer("cam1", "VideoConfigurationCreate", "0[sep]1");
            device.Answer("cam1", "VideoConfigurationStreamCodec", "1[sep]1[sep]Main[sep]1[sep]H264[sep]1[sep]Main");
            device.Answer("cam1", "VideoConfigurationRangeDetail", "1[sep]1[sep]10[sep]1[sep]H264[sep]0[sep]0[sep]1[sep]25[sep]0[sep]0[sep]0");
            device.Answer("cam1", "VideoConfigurationSet", "0[sep]1");
            device.Answer("cam1", "VideoConfiguration", "1[sep]1[sep]" + OnvifKeyword.DEFAULT_ONVIF_PROFILE_NAME);
            device.Answer("cam1", "PTZConfiguration", "1[sep]0");
            Assert.Equal(ConnectionStatus.Connected, Assert.Single(connects));
        }

        /// <summary>
        /// The camera's HTTP error on the protocol-support query goes to that query's listener.
        /// </summary>
        [Fact]
        public void HttpErrorOnProtocolSupportQueryIsReportedToItsListener()
        {
            var answers = new List<bool>();
            talneRo.OnGetVideoBasicProtocolSupportEvent += (id, ok, error, list) => answers.Add(ok);

            talneRo.GetVideoBasicProtocolSupport("cam1", "Main");
            device.Fail("cam1", "VideoBasicProtocolSupport", (short)OnvifKeyword.OnvifError.kErrorHTTPError);
            Assert.Equal(new[] { false }, answers);
        }
    }
}
