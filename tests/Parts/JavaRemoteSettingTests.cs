/*
 * Tests the Java remote setting parts, both together in a window and one at a time. A MainForm
 * receives an encrypted WM_COPYDATA request, fetches a setting page and its script from a local
 * HTTP listener, and writes a generated page and a rewritten script into the software folder.
 * Other tests check how the updater reads a cached page's content list, how the controller's TCP
 * link to the Java side behaves, the request text and reply codes on that link, and how the log
 * writer treats each month's file. The helpers create unique temp folders, pick free loopback
 * ports, and hand the copy-data message straight to the form's WndProc.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using JavaRemoteSetting;
using JavaRemoteSettingUtil;
using JavaRemoteSettingUtil.Debug;
using Microsoft.Win32;
using RemoteController;
using Xunit;

namespace Tests.Parts
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another, so this window test never runs
    /// at the same time as the other classes marked "Forms".
    /// </summary>
    [Collection("Forms")]
    public class JavaRemoteSettingTests
    {
        private static string NewFolder()
        {
            // A random file name gives each call its own folder under the temp path. The folders
            // are left in place afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "jrs" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port. The listener is stopped at once
            // so that the caller can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>What VV's RC_request_method hands to the window: WM_COPYDATA with the encrypted request.</summary>
        private static void Send(RemoteControllerForm window, string method, string[] args)
        {
            // The request is "method", the method name and the arguments, all joined by "|^|". For
            // example, method M with arguments a and b gives "method|^|M|^|a|^|b".
            char[] raw = ("method|^|" + method + "|^|" + string.Join("|^|", args)).ToCharArray();
            char[] encrypted = new char[raw.Length];
            // The characters are encrypted with key 123 into a buffer of the same length, so the
            // encrypted text has as many chars as the plain one.
            ENCRYPT.E_encrypt_with_key(123, raw, ref encrypted);
            // cbData counts UTF-16 bytes, including one terminating zero char. For example, a
            // 20-char request gives (20 + 1) * 2 = 42 bytes, and lpData is unmanaged memory of
            // that size.
            var data = new Win32.CopyDataStruct { dwData = (IntPtr)1, cbData = (raw.Length + 1) * 2, lpData = Marshal.AllocHGlobal((raw.Length + 1) * 2) };
            IntPtr lParam = Marshal.AllocHGlobal(Marshal.SizeOf(data));
            try
            {
                Marshal.Copy(encrypted, 0, data.lpData, encrypted.Length);
                // This writes the terminating zero char just after the encrypted chars, at byte
                // offset raw.Length * 2.
                Marshal.WriteInt16(data.lpData, raw.Length * 2, 0);
                // The struct is copied into unmanaged memory because WM_COPYDATA's lParam must
                // point at a COPYDATASTRUCT.
                Marshal.StructureToPtr(data, lParam, false);
                var message = Message.Create(window.Handle, Win32.WM_COPYDATA, IntPtr.Zero, lParam);
                // WndProc is protected, so reflection calls it on this thread. The message goes
                // straight into the form's handling without passing through the message queue or
                // another process.
                typeof(RemoteControllerForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { message });
            }
            finally
            {
                // Both blocks are freed once WndProc returns, even if it throws. Anything the
                // handler needs from lpData must therefore be read during the call.
                Marshal.FreeHGlobal(data.lpData);
                Marshal.FreeHGlobal(lParam);
            }
        }

        /// <summary>The file's text, or "" while it is missing or the loader still holds it open.</summary>
        static string ReadWhileWritten(string path)
        {
            // FileNotFoundException, DirectoryNotFoundException and sharing violations all derive
            // from IOException, so a missing file and a file still held open both read as "".
            try { return File.ReadAllText(path); }
            catch (IOException) { return ""; }
        }

        [Fact]
        public void OpenRequestFetchesTheSitesPageAndFilesAndGeneratesThePageWithTheSitesData()
        {
            string install = NewFolder();
            Directory.CreateDirectory(Path.Combine(install, "JavaRemoteSetting", "Default"));
            // The random model name has its dots removed and starts with "m", so its cache folder
            // under the software folder is new on every run.
            string model = "m" + Path.GetRandomFileName().Replace(".", "");
            int port = FreePort();
            var site = new HttpListener();
            site.Prefixes.Add("http://127.0.0.1:" + port + "/");
            site.Start();
            // This background thread acts as the site. /Setting.html returns a page whose header
            // names version 2.1.0 and content CX_Java.js, and whose Start/End block holds empty
            // url, port and user params plus a codebase param. Every other path returns a short
            // script whose property_cmd is "none".
            new Thread(() =>
            {
                // Closing the listener in the finally block makes GetContext throw
                // HttpListenerException or ObjectDisposedException, and that is the only way this
                // loop ends.
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = site.GetContext();
                        string body = context.Request.Url.AbsolutePath == "/Setting.html"
                            ? "<html>\n<!-- version: 2.1.0 content: CX_Java.js -->\n<!--Start-->\n<param name=\"url\" value=\"\">\n<param name=\"port\" value=\"\">\n<param name=\"user\" value=\"\">\n<param name=\"codebase\" value=\".\">\n<!--End-->\n</html>\n"
                            : "var x = 1;\nvar property_cmd = \"none\";\n";
                        byte[] bytes = Encoding.UTF8.GetBytes(body);
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (HttpListenerException) { }
                catch (ObjectDisposedException) { }
            }) { IsBackground = true }.Start();

            // The generated files are expected under the software folder, then the model, then the
            // version 2.1.0 named in the served page's header.
            string page = Path.Combine(Global.GetSoftwareFolderPath(), "JavaRemoteSetting", model, "2.1.0");
            var window = new MainForm(install);
            try
            {
                window.Show();
                Shown.Pump(300);
                Send(window, "OpenJavaRemoteSetting", new[] { "Settings", "", "", "", "SN9", "admin", "1234", "127.0.0.1", port.ToString(),
                    model, "0", "", "1", "400", "300", "ENG001", "0", "1", "sureSIGHTVV" });
                string script = Path.Combine(page, "CX_Java.js");
                // This polls for up to 100 rounds of 100 ms until the local CX_Java.js mentions
                // "web.conf", which shows the script has been rewritten. Until then
                // ReadWhileWritten returns "" and the loop goes on.
                for (int i = 0; i < 100 && !ReadWhileWritten(script).Contains("web.conf"); i++)
                    Shown.Pump(100);
            }
            finally
            {
                // The window is closed before the listener, and both are closed in the finally
                // block so that a failed wait still stops the serving thread.
                window.Close();
                window.Dispose();
                site.Close();
            }

            string generated = File.ReadAllText(Path.Combine(page, "GenSetting.html"));
            // The url and port params are filled from the request's host and port. The user param
            // holds "admin" encrypted with PWD_ENCRYPT_KEY, and the codebase param is gone.
            Assert.Contains("<param name=\"url\" value=\"127.0.0.1\">", generated);
            Assert.Contains("<param name=\"port\" value=\"" + port + "\">", generated);
            Assert.Contains("<param name=\"user\" value=\"" + JavaSettingPageLoader.EncryptWithKey(JavaSettingPageLoader.PWD_ENCRYPT_KEY, "admin") + "\">", generated);
            Assert.DoesNotContain("codebase", generated);
            Assert.Contains("var property_cmd = \"http://127.0.0.1:" + port + "/web.conf;\"", File.ReadAllText(Path.Combine(page, "CX_Java.js")));
        }

        /// <summary>
        /// A setting page lists its content files separated by a comma and a space; each of them,
        /// the last one too, is a file the cache must hold.
        /// </summary>
        [Fact]
        public void PageInfoGivesEveryContentFileOfACommaAndSpaceList()
        {
            string cache = NewFolder();
            Directory.CreateDirectory(Path.Combine(cache, "M1", "2.1.0"));
            // Only version 2.1.0 of model M1 is cached, and its header lists three files separated
            // by ", ".
            File.WriteAllText(Path.Combine(cache, "M1", "2.1.0", "Setting.html"), "<html>\n<!-- version: 2.1.0 content: CX_Java.js, CX_Applet.jar, CX_Lang.jar -->\n</html>\n");
            var updater = new JavaSettingPageUpdater(null, cache, "127.0.0.1:80");

            string[] files;
            // Asking for 3.0.0 when only 2.1.0 is cached yields 2.1.0, together with all three
            // names and no leftover separators.
            Assert.Equal("2.1.0", updater.GetSuitableVersion("M1", "3.0.0", out files));
            Assert.Equal(new[] { "CX_Java.js", "CX_Applet.jar", "CX_Lang.jar" }, files);
        }

        [Fact]
        public void ControllerSeesJavaCloseTheLink()
        {
            // This listener takes the Java side's place on a free loopback port.
            var java = new TcpListener(IPAddress.Loopback, 0);
            java.Start();
            var controller = new JavaSettingPageController();
            try
            {
                controller.ConnectToJava(((IPEndPoint)java.LocalEndpoint).Port);
                // AcceptTcpClient blocks until ConnectToJava has connected, so IsConnectedToJava
                // may still be catching up. The next loop polls it for up to 50 × 20 ms.
                using (TcpClient client = java.AcceptTcpClient())
                {
                    for (int wait = 0; wait < 50 && !controller.IsConnectedToJava; wait++)
                        Thread.Sleep(20);
                    Assert.True(controller.IsConnectedToJava);
                }
                // Leaving the using block disposes the client and closes the socket. The
                // controller must then clear IsConnectedToJava within 100 × 20 ms.
                for (int wait = 0; wait < 100 && controller.IsConnectedToJava; wait++)
                    Thread.Sleep(20);
                Assert.False(controller.IsConnectedToJava);
            }
            finally
            {
                controller.Close();
                java.Stop();
            }
        }

        [Fact]
        public void ControllerAsksJavaToConnectToTheSiteAndReadsItsAnswer()
        {
            var java = new TcpListener(IPAddress.Loopback, 0);
            java.Start();
            int port = ((IPEndPoint)java.LocalEndpoint).Port;
            var controller = new JavaSettingPageController();
            try
            {
                controller.ConnectToJava(port);
                using (TcpClient client = java.AcceptTcpClient())
                {
                    NetworkStream stream = client.GetStream();
                    string[] requests = new string[2];
                    bool[] answers = new bool[2];
                    // The first reply starts with code 0 and the second with code 5. The expected
                    // answers true and false show that only code 0 counts as success.
                    string[] replies = { "0 OK\r\n", "5 refused\r\n" };
                    for (int i = 0; i < 2; i++)
                    {
                        for (int wait = 0; wait < 50 && !controller.IsConnectedToJava; wait++)
                            Thread.Sleep(20);
                        // ConnectJavaToSite waits for Java's reply, so it runs on its own thread
                        // while this thread reads the request and answers. The lambda's i stays
                        // correct because Join returns before the loop moves i on.
                        var asking = new Thread(() => answers[i] = controller.ConnectJavaToSite("127.0.0.1:80", "admin", "#1A2B"));
                        asking.Start();
                        byte[] buffer = new byte[1024];
                        // This thread reads up to 1024 bytes of the request and then writes the
                        // reply for this round.
                        requests[i] = Encoding.UTF8.GetString(buffer, 0, stream.Read(buffer, 0, buffer.Length));
                        byte[] reply = Encoding.UTF8.GetBytes(replies[i]);
                        stream.Write(reply, 0, reply.Length);
                        asking.Join();
                    }
                    // The request is a "method=" line, an "args=" line with the site, user and key
                    // joined by commas, and a blank line, each ending in CRLF.
                    Assert.Equal("method=MAIN_PAGE.Remote_connect\r\nargs=127.0.0.1:80,admin,#1A2B\r\n\r\n", requests[0]);
                    Assert.Equal(new[] { true, false }, answers);
                }
            }
            finally
            {
                controller.Close();
                java.Stop();
            }
        }

        [Fact]
        public void LogWriterKeepsThisMonthsLinesAndDeletesOtherMonthsLogs()
        {
            string dir = NewFolder();
            // This gives a month that is never the current one. For example, month 5 gives 6 and
            // month 12 gives 1.
            int otherMonth = DateTime.Now.Month % 12 + 1;
            // Log files are named "log_<month>_.txt". This file stands for an older month's log.
            File.WriteAllText(Path.Combine(dir, "log_" + otherMonth + "_.txt"), "old");
            var writer = new AsyncLogWriter(dir);
            writer.Start();
            // Start removes the other month's file. This polls for up to 1 s until it is gone.
            for (int i = 0; i < 50 && File.Exists(Path.Combine(dir, "log_" + otherMonth + "_.txt")); i++)
                Thread.Sleep(20);
            writer.WriteLog("first");
            // The pause gives the writer time to put "first" into this month's file before Stop.
            Thread.Sleep(1500);
            writer.Stop();
            // "after stop" is written after Stop and a pause. The Single assertion then shows it
            // never reaches the file.
            Thread.Sleep(1200);
            writer.WriteLog("after stop");

            Assert.False(File.Exists(Path.Combine(dir, "log_" + otherMonth + "_.txt")));
            string[] lines = File.ReadAllLines(Path.Combine(dir, "log_" + DateTime.Now.Month + "_.txt"));
            Assert.EndsWith(" : first", Assert.Single(lines));
        }
    }
}
