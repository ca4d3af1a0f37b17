/*
 * Covers shared library pieces one at a time: the debug log file, CmsMsg parameter conversion for
 * an object and a broadcast message with an XML serializer round trip, a dataset reader for
 * recording templates, the FTP command packet, and a file sent between two NetworkManager
 * instances over a loopback socket. Each test builds its input, converts or sends it, and reads it
 * back through the matching reader.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Serialization;
using GarraRex;
using GarraRex.DebugTools;
using GarraRex.IC.NetworkManager;
using GarraRex.Objects;
using Xunit;

namespace Tests.Parts
{
    public class GarraRexSharedTests
    {
        [Fact]
        public void DebugLogWritesItsLinesToTheFileInTheNamedFolder()
        {
            // A new folder name on each run; the file read later lies inside it under
            // LOG_FILE_NAME.
            string dir = Path.Combine(Path.GetTempPath(), "dbg" + Path.GetRandomFileName());
            DebugLog.Init(dir);
            try
            {
                DebugLog.WriteLine(this, "first line");
                DebugLog.WriteExceptionLineEx(this, new InvalidOperationException("boom"), "Compress");
            }
            finally
            {
                // Closed in finally so the log is closed even if a write throws, before the file
                // is read below.
                DebugLog.Close();
            }
            // Written after Close: it must not reach the file, which is why exactly two lines are
            // expected.
            DebugLog.WriteLine(this, "after close");

            string[] lines = File.ReadAllLines(Path.Combine(dir, DebugLog.LOG_FILE_NAME));
            Assert.Equal(2, lines.Length);
            // A plain line ends with the caller's type name and the text; the exception line
            // carries [Exception], the given tag, and the exception's type and message.
            Assert.EndsWith("] GarraRexSharedTests: first line", lines[0]);
            Assert.Contains("[Exception] [Compress] GarraRexSharedTests: System.InvalidOperationException: boom", lines[1]);
        }

        [Fact]
        public void ObjectTravelsInACmsMsgAndReadsBack()
        {
            var sent = new SoftwareOperationObj();
            sent.clientID = "7";
            sent.operation = SoftwareOperation.ImproperRestart;
            sent.centerDateTime = new DateTime(2005, 3, 15, 9, 55, 26);
            var msg = new CmsMsg();
            msg.header.msg_id = "42";
            msg.body.command = "logSoftwareOperation";
            // The object writes its fields into the message's parameter list.
            msg.body.parameters = sent.convertToCmsMsgParameters();

            var serializer = new XmlSerializer(typeof(CmsMsg));
            var xml = new StringWriter();
            serializer.Serialize(xml, msg);
            // ImproperRestart is written as VALUE 3 in a PARAM element.
            Assert.Contains("<PARAM NAME=\"Operation\" VALUE=\"3\" />", xml.ToString());
            var back = (CmsMsg)serializer.Deserialize(new StringReader(xml.ToString()));

            var read = new SoftwareOperationObj();
            // Reading from the deserialized message shows the parameters survive the XML round
            // trip, the date included.
            read.readCmsMsg(back);
            Assert.Equal("42", back.header.msg_id);
            Assert.Equal("logSoftwareOperation", back.body.command);
            Assert.Equal("7", read.clientID);
            Assert.Equal(SoftwareOperation.ImproperRestart, read.operation);
            Assert.Equal(sent.centerDateTime, read.centerDateTime);
        }

        /// <summary>
        /// Template rows read without a schedule record column give every template, the last too.
        /// </summary>
        [Fact]
        public void TemplateRowsWithoutScheduleRecordsGiveEveryTemplate()
        {
            // Only an ID column and a Name column, with no schedule-record column; both rows must
            // come back, the last one too.
            var table = new System.Data.DataTable();
            table.Columns.Add("NXRScheTemplateID", typeof(int));
            table.Columns.Add("Name");
            table.Rows.Add(1, "Day");
            table.Rows.Add(2, "Night");
            var ds = new System.Data.DataSet();
            ds.Tables.Add(table);

            var templates = new NXRSiteRecordingTemplateInfo().ReadDataSetMsg(ds);
            Assert.Equal(new[] { "Day", "Night" }, templates.ConvertAll(t => t.Name));
        }

        [Fact]
        public void BroadcastReplyOfASiteMatrixReadsBackAsTheViewerReadsIt()
        {
            var reply = new SiteMatrixPatrolScheduleMsg();
            reply.BroadcastCmd = BroadcastCommand.PatrolScheduleRunningStatus;
            reply.SourceClient = new SourceSiteMatrixClientInfoUnit(5, BroadcastClientType.SiteMatrix, 3, -1);
            reply.DestClient = new DestinationClientInfoUnit(-1, BroadcastClientType.SureSightProVV);
            reply.SiteMatrixID = 3;
            reply.IsRunning = true;
            // The message is passed to its own ConvertToCmsMsg, which returns the parameter list;
            // its first entry is named bCMD.
            var parameters = reply.ConvertToCmsMsg(reply);

            Assert.Equal("bCMD", ((CmsMsg.Parameter)parameters[0]).name);
            var read = new SiteMatrixPatrolScheduleMsg();
            // SourceClient is set to an empty site-matrix unit before reading, since the cast
            // below expects that type.
            read.SourceClient = new SourceSiteMatrixClientInfoUnit();
            read.ReadCmsMsg(parameters);
            Assert.Equal(BroadcastCommand.PatrolScheduleRunningStatus, read.BroadcastCmd);
            Assert.True(read.IsRunning);
            Assert.Equal(3, ((SourceSiteMatrixClientInfoUnit)read.SourceClient).SiteMatrixID);
            Assert.Equal(5, read.SourceClient.ClientID);
            Assert.Equal(BroadcastClientType.SureSightProVV, read.DestClient.ClientType);
            // ViewOrSiteID was never set on the sent message and reads back as -1.
            Assert.Equal(-1, read.ViewOrSiteID);
        }

        [Fact]
        public void FileCommandPacketReadsBackItsDate()
        {
            var sent = new DateTime(2026, 12, 17, 1, 35, 39);
            var packet = new TeleWinPacket();
            packet.makeFtpCmdPacket(TeleWinPacket.FTPCMD_READFILE, System.Text.Encoding.ASCII.GetBytes("logs\\"), System.Text.Encoding.ASCII.GetBytes("a.xmd"), 600, sent);
            int size = 0, prop = 0;
            string path = null, name = null;
            DateTime read = DateTime.MinValue;
            packet.getFtpCmdPacket(ref size, ref path, ref name, ref prop, ref read);
            // Only the date is compared; its seconds must survive the packing.
            Assert.Equal(sent, read);
        }

            [Fact]
        public void FileUploadedOverThePacketLinkArrivesWhole()
        {
            // Port 0 lets the system pick a free port, read back later from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var client = new NetworkManager();
            var received = new ManualResetEvent(false);
            byte[] gotBuffer = null;
            string gotName = null;
            client.OnFileStreamReceivedEventHandler += (sender, buffer, name) => { gotBuffer = buffer; gotName = name; received.Set(); };
            client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            // The client has already connected, so the blocking AcceptSocket call returns with
            // that connection, which the server side wraps.
            var server = new NetworkManager(new SocketClient(listener.AcceptSocket()));
            server.BeginEventCallBack();
            try
            {
                // The bytes follow a pattern that changes along the buffer, so a truncated or
                // reordered transfer fails the comparison.
                byte[] file = new byte[600];
                for (int i = 0; i < file.Length; i++)
                    file[i] = (byte)(i * 7 + 0x77);
                server.UploadMemoryStream("reply.xmd", ref file);

                // Waits up to ten seconds for the client's file event.
                Assert.True(received.WaitOne(10000));
                Assert.Equal(file, gotBuffer);
                Assert.Equal("reply.xmd", gotName);
            }
            finally
            {
                // Both managers are disposed and the listener stopped even when the wait times
                // out.
                client.Dispose();
                server.Dispose();
                listener.Stop();
            }
        }
    }
}
