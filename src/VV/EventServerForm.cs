/*
 * Runs a small HTTP server that takes camera event uploads, saves each event's JPEG images and
 * JSON description in a per-uuid folder under the common documents eventServer directory, and
 * lists the events newest first. HandleHttpClient runs on a thread-pool thread from the listener
 * callback, writes the files, then passes the parsed row to the UI thread through AddEventProgress
 * and eventProgress, which also trim the list and the folder store with CyclicDiskSpace. The
 * constructor rebuilds the list from folders already on disk, so rows survive a restart. Selecting
 * a row loads its JSON into mJson, and previewImageByUUID draws one image at a time with overlays,
 * moving to the next image on each click. Listening is switched only through SetListen, and the
 * form raises events so its host can save settings or open live view and playback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Specialized;
using System.Threading;
using System.Net;
using System.IO;
using EventJson;

namespace VV
{
    public partial class EventServerForm : Form
    {
        /// <summary>
        /// Caps both the number of ListView rows and the number of event folders kept on disk,
        /// since CyclicDiskSpace is called with values derived from it.
        /// </summary>
        const int MAX_NUM_OF_ITEM_TO_DISPLAY = 1500;

        // Construct ListView
        delegate void OnEventProgress(string col1, string col2, string col3, string col4, string hid_col1);

        /// <summary>
        /// Can be called from the listener's thread-pool thread, so the row is built on the UI
        /// thread through Invoke, which blocks the caller until the row is added; the argument
        /// order matches eventProgress's col1..col4 and hid_col1.
        /// </summary>
        void AddEventProgress(string event_date_time, string site_name, string camera, string events, string uuid)
        {
            // Before the window handle exists, Invoke cannot marshal, so the event is dropped from
            // the list; its files are still on disk and the constructor lists them on the next
            // start.
            if (this.IsHandleCreated)
                this.Invoke(new OnEventProgress(eventProgress), event_date_time, site_name, camera, events, uuid);
        }
        void eventProgress(string col1, string col2, string col3, string col4, string hid_col1)
        {
            // Runs on the UI thread; col1 becomes the item text, which is the Event Time column.
            ListViewItem listViewItem = new ListViewItem(col1);

            // New rows use caption colours to mark them as unseen;
            // listViewEvent_ItemSelectionChanged resets them to window colours once the row is
            // selected.
            listViewItem.BackColor = System.Drawing.SystemColors.ActiveCaption;
            listViewItem.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;

            listViewItem.SubItems.Add(col2);
            listViewItem.SubItems.Add(col3);
            listViewItem.SubItems.Add(col4);
            // A fifth sub-item beyond the four designer columns holds the uuid; it has no column,
            // so it is not drawn, but selection and preview read it back as SubItems[4].
            listViewItem.SubItems.Add(hid_col1);
            // Inserting at index 0 keeps the newest event at the top, matching the newest-first
            // order the constructor loads from disk.
            listViewEvent.Items.Insert(0, listViewItem);

            // keep listViewEvent only 1500 items -> remove 50 old items
            int removeNum = 50;
            // Once the list reaches the cap, rows are removed from the bottom end, which holds the
            // oldest events, starting at index MAX_NUM_OF_ITEM_TO_DISPLAY - 1 and moving upward.
            if (listViewEvent.Items.Count >= MAX_NUM_OF_ITEM_TO_DISPLAY)
            {
                for (int i = 0; i <= removeNum; i++)
                {
                    listViewEvent.Items.RemoveAt(MAX_NUM_OF_ITEM_TO_DISPLAY - 1 - i);
                }
                // Trims the folders on disk to the newest 1450 (1500 - 50), so the disk store
                // shrinks along with the list.
                CyclicDiskSpace(MAX_NUM_OF_ITEM_TO_DISPLAY - removeNum);
            }

            // When Show on Events is ticked, every incoming event brings the form back from
            // hidden, since closing the form only hides it.
            if (ShowOnEvent_checkBox.Checked)
            {
                this.Show();
                this.BringToFront();
            }
        }

        /// <summary>
        /// uuid of the event whose JSON is in mJson; previewImageByUUID compares against it to
        /// decide whether to reload the JSON or keep cycling the same event's images.
        /// </summary>
        private string mLastUUID = "";

        /// <summary>
        /// Loads existing event folders so the list survives restarts; when the eventServer folder
        /// does not exist yet, the list simply starts empty.
        /// </summary>
        public EventServerForm()
        {
            InitializeComponent();
            // Same root folder that HandleHttpClient writes to; each subfolder is named by an
            // event uuid.
            string path = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + "\\eventServer";
            if (!System.IO.Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo dir = new DirectoryInfo(path);

            if (dir.Exists)
            {
                // Sorting by creation time, newest first, lets index 0 become the top row and lets
                // everything past the cap be treated as oldest.
                DirectoryInfo[] info = dir.GetDirectories().OrderByDescending(f => f.CreationTime).ToArray();
                // With more folders than the cap, the oldest are deleted first and the folder list
                // is read again so the loop sees only the survivors.
                if (info.Count() > MAX_NUM_OF_ITEM_TO_DISPLAY)
                {
                    CyclicDiskSpace(MAX_NUM_OF_ITEM_TO_DISPLAY);
                    info = dir.GetDirectories().OrderByDescending(f => f.CreationTime).ToArray();
                }
                for (int i = 0; i < info.Count(); i++)
                {
                    string uuid = "";
                    string event_date_time = "";
                    string site_name = "";
                    string events = "";
                    string camera = "";
                    string camera_path = "";
                    // Only folders holding at least one JSON file become rows; a folder with only
                    // images, for example when the JSON upload never arrived, is skipped. When
                    // there are several, the first file returned is used.
                    FileInfo[] fileInfo = info[i].GetFiles("*.json");
                    if (fileInfo.Count() > 0)
                    {
                        eventJsonClass eventJson = new eventJsonClass();
                        // If the JSON fails to open, the row is still added, with an empty time,
                        // site and events and a camera column of just " ()".
                        if (eventJson.OpenFile(path + "\\" + info[i].Name + "\\" + fileInfo[0].Name))
                        {
                            uuid = eventJson.uuid;
                            // The site column has the form "name (sn)"; PlayBtn_Click_1 and
                            // Livebtn_Click_1 parse the serial back out of the parentheses.
                            site_name = eventJson.siteName + " (" + eventJson.sn + ")";

                            string campath = "";
                            string campathhead = "";
                            // campath gathers every image's cam value separated by spaces, while
                            // campathhead lists camName only for images with imgIdx 0, so each
                            // camera is named once even when it sent several images.
                            for (int j = 0; j < eventJson.imgList.Count; j++)
                            {
                                imgClass img = (imgClass)eventJson.imgList[j];
                                campath = campath + img.cam + " ";
                                if (img.imgIdx == 0)
                                {
                                    if (campathhead == "")
                                        campathhead = img.camName;
                                    else
                                        campathhead = campathhead + ", " + img.camName;
                                }
                            }
                            camera_path = campath.Trim();
                            camera = campathhead.Trim();

                            string ev = "";
                            // Each event adds "eventDesc-N detail extra_info", where N is ch + 1;
                            // for example ch 0 with eventDesc "Motion" gives "Motion-1 ". Only the
                            // first event supplies the row's time.
                            for (int j = 0; j < eventJson.evtList.Count; j++)
                            {
                                evtClass evt = (evtClass)eventJson.evtList[j];

                                // Entries are joined with no separator between one event's
                                // extra_info and the next event's eventDesc.
                                ev = ev + evt.eventDesc + "-" + (evt.ch + 1) + " ";
                                // Fractional seconds are cut at the first '.', so "10:15:30.250"
                                // becomes "10:15:30"; PlayBtn_Click_1 later needs the trimmed
                                // "yyyy-MM-dd HH:mm:ss" form.
                                if (j == 0)
                                {
                                    event_date_time = evt.time;
                                    int idx = event_date_time.IndexOf(".");
                                    if (idx != -1)
                                    {
                                        event_date_time = event_date_time.Substring(0, idx);
                                    }
                                }

                                ev = ev + evt.detail + " " + evt.extra_info;
                            }
                            if (ev != "")
                                events = ev.Trim();
                        }
                        // Built the same way as eventProgress, but without the unseen colours, so
                        // events loaded from disk appear already read.
                        ListViewItem listViewItem = new ListViewItem(event_date_time);
                        listViewItem.SubItems.Add(site_name);
                        listViewItem.SubItems.Add(camera + " (" + camera_path + ")");
                        listViewItem.SubItems.Add(events);

                        // Here the hidden uuid column takes the folder name, which is the uuid
                        // header the files were stored under.
                        listViewItem.SubItems.Add(info[i].Name);
                        // Add appends, and the folders are in newest-first order, so the newest
                        // event stays at the top, as with the Insert(0) used for live events.
                        listViewEvent.Items.Add(listViewItem);

                        // Stops once the list reaches the cap, even if more folders with JSON
                        // remain.
                        if (listViewEvent.Items.Count >= MAX_NUM_OF_ITEM_TO_DISPLAY)
                        {
                            break;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Keeps the max_items newest event folders and recursively deletes older ones, at most
        /// max_items * 10 per call; with max_items 1450, for example, up to 14500 folders are
        /// removed at once. Any folder beyond that limit is left for a later call.
        /// </summary>
        void CyclicDiskSpace(int max_items)
        {
            string path = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + "\\eventServer";
            if (!System.IO.Directory.Exists(path))
            {
                return;
            }
            DirectoryInfo dir = new DirectoryInfo(path);

            if (dir.Exists)
            {
                // Newest first, so indexes from max_items onward are the oldest folders.
                DirectoryInfo[] info = dir.GetDirectories().OrderByDescending(f => f.CreationTime).ToArray();
                if (info.Count() > max_items)
                {
                    int n = 0;
                    // leave max_items and del other
                    for (int i = max_items; i < info.Count(); i++)
                    {
                        System.IO.Directory.Delete(path + "\\" + info[i].Name, true);
                        n++;
                        if (n >= (max_items * 10))
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Writes every request header as "key:value" lines to header.txt in the eventServer
        /// folder, creating the folder if needed; SetLength(0) clears any earlier content first.
        /// </summary>
        public void DisplayWebHeaderCollection(HttpListenerRequest request)
        {
            string directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + "\\eventServer";
            if (!System.IO.Directory.Exists(directory))
                System.IO.Directory.CreateDirectory(directory);

            Stream stream = System.IO.File.OpenWrite(directory + "\\" + "header.txt");
            stream.SetLength(0);
            // display webHeaderCollection
            NameValueCollection myCollection = (NameValueCollection)request.Headers;
            foreach (string key in myCollection.AllKeys)
            {
                string[] myArr = myCollection.GetValues(key);

                if (myArr.Length > 0)
                    foreach (string value in myArr)
                    {
                        string txt = key + ":" + value + "\n";
                        stream.Write(System.Text.Encoding.UTF8.GetBytes(txt), 0, txt.Length);
                    }
            }
            stream.Close();
        }
        /// <summary>
        /// Paces the accept loop in EnableDisableListen: the server thread waits on it after each
        /// BeginGetContext, and HandleHttpClient sets it once a connection is taken.
        /// </summary>
        public ManualResetEvent httpClientConnected = new ManualResetEvent(false);
        /// <summary>
        /// Every accepted context is added to this list.
        /// </summary>
        List<HttpListenerContext> m_httpListenerClientContextList = new List<HttpListenerContext>();
        /// <summary>
        /// Callback for BeginGetContext; any exception from HandleHttpClient is caught here, so a
        /// failed request, such as a bad body or a file error, does not bring down the process.
        /// </summary>
        public void DoAcceptHttpClientCallback(IAsyncResult ar)
        {
            try
            {
                HandleHttpClient(ar);
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Handles one request. GET returns a small HTML page; requests with a uuid header are
        /// stored under that uuid's folder. JPEG bodies are saved as camera images, and JSON bodies
        /// are saved, parsed and shown as a new row. Every other request gets a 200 with an empty
        /// body.
        /// </summary>
        private void HandleHttpClient(IAsyncResult ar)
        {
            // After CloseApp sets mClosing, pending callbacks return before touching the listener
            // or the form.
            if (mClosing)
                return;
            HttpListener listener = (HttpListener)ar.AsyncState;
            if (!listener.IsListening)
                return;
            // Completes the accept started by the server thread; it must come before
            // httpClientConnected.Set so the loop starts the next BeginGetContext only once this
            // one is finished.
            HttpListenerContext httpClientContext = listener.EndGetContext(ar);
            m_httpListenerClientContextList.Add(httpClientContext);

            // Releases the server thread to accept the next connection while this one is still
            // being processed here.
            httpClientConnected.Set();
            string directory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + "\\eventServer";
            if (!System.IO.Directory.Exists(directory))
                System.IO.Directory.CreateDirectory(directory);

            HttpListenerRequest request = httpClientContext.Request;
            // GET is answered with a page that shows the caller's remote endpoint and is not
            // stored.
            if (request.HttpMethod == "GET")
            {
                string divMessage = "<html>\n<head>\n</head>\n<body>\n <h1>Your IP:" + request.RemoteEndPoint;
                divMessage = divMessage + "<h1>\n</body>\n</html>\n";
                byte[] buf = System.Text.Encoding.UTF8.GetBytes(divMessage);
                HttpListenerResponse response = httpClientContext.Response;
                response.OutputStream.Write(buf, 0, buf.Length);
                response.StatusCode = 200;
                response.OutputStream.Close();
                return;
            }

            string uuid = "";
            string serial_no = "";
            string event_date_time = "";
            string site_name = "";
            string events = "";
            string camera = "";
            string camera_path = "";
            string cam_idx = "";
            // The AES key comes from this fixed site string through generateKey, and is used only
            // to decrypt the serial_no header of JSON uploads.
            string secret_key = "SITE_KEY_PLACEHOLDER"; //modify to site key
            CommonClass.AesDecrypt aes = new CommonClass.AesDecrypt();
            byte[] key = new byte[32];
            aes.generateKey(secret_key, key);
            aes.setKey(key);

            NameValueCollection myCollection = (NameValueCollection)request.Headers;

            if (myCollection.AllKeys.Contains("uuid"))
            {
                uuid = myCollection.GetValues("uuid")[0];
                // The uuid becomes a folder name, so a value holding characters that are invalid
                // in file names, or made only of dots and spaces, is rejected with 400 before any
                // path is built.
                if (uuid.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 || (uuid.Length > 0 && uuid.Trim('.', ' ').Length == 0))
                {
                    httpClientContext.Response.StatusCode = 400;
                    httpClientContext.Response.OutputStream.Close();
                    return;
                }

                // JSON uploads carry an encrypted serial_no that names the saved JSON file; image
                // uploads carry cam_idx, which names the JPEG.
                if (request.ContentType == "application/json" && uuid != "")
                {
                    if (myCollection.AllKeys.Contains("serial_no"))
                    {
                        // Only the first value of a repeated header is used, here and for uuid and
                        // cam_idx.
                        serial_no = aes.decrypt_string(myCollection.GetValues("serial_no")[0]);
                    }
                }
                else if (myCollection.AllKeys.Contains("cam_idx"))
                {
                    cam_idx = myCollection.GetValues("cam_idx")[0];
                }
                // Each event gets its own folder named after the uuid, shared by all its image and
                // JSON uploads.
                directory = directory + "//" + uuid;

                if (!System.IO.Directory.Exists(directory))
                {
                    System.IO.Directory.CreateDirectory(directory);
                }

                // The body is copied in 10000-byte chunks to a .tmp file and then renamed, so a
                // file that ends in .jpg has already been fully written.
                if (request.ContentType == "image/jpeg")
                {
                    int readLength;
                    int fileSize = 0;
                    int len = 10000;
                    byte[] byteArray = new byte[len];

                    // With no cam_idx header, the names become "cam_.tmp" and "cam_.jpg".
                    string fileName = "cam_" + cam_idx + ".tmp";
                    System.IO.Stream stream = System.IO.File.OpenWrite(directory + "\\" + fileName);
                    stream.SetLength(0);
                    // save jpeg file as cam_x.tmp
                    do
                    {
                        readLength = request.InputStream.Read(byteArray, 0, len);
                        if (readLength > 0)
                        {
                            stream.Write(byteArray, 0, readLength);
                        }
                        fileSize = fileSize + readLength;
                    } while (readLength > 0);

                    stream.Close();
                    // rename to cam_x.jpg
                    string dstName = "cam_" + cam_idx + ".jpg";
                    int imgIdx = 0;
                    // A second image from the same camera is not overwritten: for cam_idx 2 the
                    // names run cam_2.jpg, cam_2-1.jpg, cam_2-2.jpg and so on. previewImageByUUID
                    // rebuilds these names from camIdx and imgIdx.
                    while (System.IO.File.Exists(directory + "\\" + dstName))
                    { // to distinguis imgIdx, to avoid file exists
                        imgIdx = imgIdx + 1;
                        dstName = "cam_" + cam_idx + "-" + imgIdx + ".jpg";
                    }
                    System.IO.File.Move(directory + "\\" + fileName, directory + "\\" + dstName);
                }
                else if (request.ContentType == "application/json")
                {
                    // The raw body is stored as-is, in a file named after the decrypted serial
                    // number, so the constructor and previewImageByUUID can reload it.
                    string json = new StreamReader(httpClientContext.Request.InputStream).ReadToEnd();
                    string jsonFile = directory + "\\" + serial_no + ".json";
                    System.IO.File.WriteAllBytes(jsonFile, System.Text.Encoding.UTF8.GetBytes(json));

                    eventJsonClass eventJson = new eventJsonClass();
                    // If deserialize fails, the row is still added with empty time, site and
                    // events.
                    if (eventJson.deserialize(json))
                    {
                        uuid = eventJson.uuid;
                        site_name = eventJson.siteName + " (" + eventJson.sn + ")";

                        string campath = "";
                        string campathhead = "";
                        for (int i = 0; i < eventJson.imgList.Count; i++)
                        {
                            imgClass img = (imgClass)eventJson.imgList[i];
                            campath = campath + img.cam + " ";
                            if (img.imgIdx == 0)
                            {
                                if (campathhead == "")
                                    campathhead = img.camName;
                                else
                                    campathhead = campathhead + ", " + img.camName;
                            }
                        }
                        camera_path = campath.Trim();
                        camera = campathhead.Trim();

                        string ev = "";
                        for (int i = 0; i < eventJson.evtList.Count; i++)
                        {
                            evtClass evt = (evtClass)eventJson.evtList[i];

                            ev = ev + evt.eventDesc + "-" + (evt.ch + 1) + " ";
                            if (i == 0)
                            {
                                event_date_time = evt.time;
                                int idx = event_date_time.IndexOf(".");
                                if (idx != -1)
                                {
                                    event_date_time = event_date_time.Substring(0, idx);
                                }
                            }

                            ev = ev + evt.detail + " " + evt.extra_info;
                        }
                        if (ev != "")
                            events = ev.Trim();
                    }

                    // Adds the row through the UI thread; only JSON uploads add rows, while image
                    // uploads just add files for a later preview.
                    AddEventProgress(event_date_time, site_name, camera + " (" + camera_path + ")", events, uuid);
                }
            }

            // Every stored request is answered with 200 and an empty body once its file has been
            // written.
            HttpListenerResponse finalResponse = httpClientContext.Response;
            Stream outputStream = finalResponse.OutputStream;
            finalResponse.StatusCode = 200;
            outputStream.Close();
        }

        HttpListener serverListener;
        /// <summary>
        /// Makes sure an inbound TCP allow rule named "Open Port N" exists for the port, using
        /// netsh. It returns false only for an out-of-range port or when netsh asks for
        /// administrator rights; it returns true when netsh cannot be started or the rule already
        /// exists.
        /// </summary>
        private bool ConfigFirewall(int port)
        {
            // Ports 80 and below are refused, so the valid range is 81 to 65535.
            if (port <= 80 || port > 65535)
            {
                MessageBox.Show("Invalid port number!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Configure firewall
            String ruleName = "name=\"Open Port " + port + "\"";

            // Query firewall rule: does it already exist
            System.Diagnostics.Process p = new System.Diagnostics.Process();
            // netsh output is read as text; the words "No rules" in it decide whether the rule is
            // added.
            System.Diagnostics.ProcessStartInfo psi = new System.Diagnostics.ProcessStartInfo("netsh", "advfirewall firewall show rule " + ruleName);
            psi.UseShellExecute = false;
            psi.CreateNoWindow = true;
            psi.RedirectStandardOutput = true;
            p.StartInfo = psi;
            try
            {
                // Process.Start throws when the executable cannot be found, which is what the
                // catch relies on.
                p.Start();
            }
            catch
            {
                // no netsh on this system: no firewall rule to make
                return true;
            }
            String f = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (f.Contains("No rules")) // Rule doesn't exist; create it
            {
                p = new System.Diagnostics.Process();
                psi = new System.Diagnostics.ProcessStartInfo("netsh", "advfirewall firewall add rule " + ruleName + " dir=in action=allow protocol=TCP localport=" + port);
                psi.UseShellExecute = false;
                psi.CreateNoWindow = true;
                psi.RedirectStandardOutput = true;
                p.StartInfo = psi;
                p.Start();
                f = p.StandardOutput.ReadToEnd();
                p.WaitForExit();

                // The add command's output is searched for this phrase to detect that the process
                // lacks the rights to change the firewall.
                if (f.Contains("Run as administrator"))
                {
                    MessageBox.Show("Can't config firewall, please exit and Run as administrator", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            return true;
        }
        Thread serverThread;
        bool mListen, mClosing;
        /// <summary>
        /// Starts or stops the HTTP listener and returns the new listening state: false when the
        /// firewall step fails or HttpListener is not supported, otherwise the value of enable.
        /// OnListenEnable is raised on both paths that reach the end.
        /// </summary>
        private bool EnableDisableListen(bool enable, int port)
        {
            bool listen = false;
            if (enable)
            {
                bool portOk = ConfigFirewall(port);
                if (!portOk)
                    return listen;
                if (!HttpListener.IsSupported)
                    return listen;

                // URI prefixes are required,
                // for example "http://contoso.com:8080/index/".
                string[] prefixes = { "http://+:" + port + "/eventServer/" };
                if (prefixes == null || prefixes.Length == 0)
                    throw new ArgumentException("prefixes");

                // Create a listener.
                serverListener = new HttpListener();
                // Add the prefixes.
                foreach (string s in prefixes)
                {
                    serverListener.Prefixes.Add(s);
                }
                serverListener.Start();

                // Accept loop: reset the event, start one asynchronous accept, then block until
                // HandleHttpClient signals that it has taken the connection, so only one accept is
                // pending at a time.
                serverThread = new Thread(() =>
                {
                    while (true)
                    {
                        httpClientConnected.Reset();
                        serverListener.BeginGetContext(new AsyncCallback(DoAcceptHttpClientCallback), serverListener);
                        httpClientConnected.WaitOne();
                    }
                });
                serverThread.Start();
            }
            else
            {
                // Stopping the listener ends the pending accept, and the loop thread is aborted so
                // it does not start another one.
                if (serverListener != null)
                {
                    serverListener.Stop();
                }
                if (serverThread != null)
                {
                    serverThread.Abort();
                }
            }
            // Reports EventServerListen.Checked as it is before this call, because SetListen
            // updates the checkbox only after this method returns.
            if (evEventEnable != null)
                evEventEnable(this, EventServerListen.Checked, port);

            listen = enable;
            return listen;
        }
        /// <summary>
        /// Shows one image of the event at a time. Each call moves mLastCamIdx past the image it
        /// draws and wraps to 0 at the end of imgList, so repeated calls, for example clicks on the
        /// image, cycle through the event's images.
        /// </summary>
        void previewImageByUUID(string uuid)
        {
            if (uuid == "")
                return;
            string subDirectory = Environment.GetFolderPath(System.Environment.SpecialFolder.CommonDocuments) + "\\eventServer";
            subDirectory = subDirectory + "\\" + uuid;
            DirectoryInfo subDir = new DirectoryInfo(subDirectory);
            if (subDir.Exists)
            {
                // The JSON is reloaded and the cycle restarted only when the uuid changes;
                // selecting the same event again keeps the current position.
                if (mLastUUID != uuid)
                {
                    mLastUUID = uuid;
                    mLastCamIdx = 0;

                    FileInfo[] fileInfo = subDir.GetFiles("*.json");
                    if (fileInfo.Count() > 0)
                    {
                        mJson = new eventJsonClass();
                        mJson.OpenFile(subDirectory + "\\" + fileInfo[0].Name);
                    }
                }
                // mJson stays from an earlier event when the new folder has no JSON file, so that
                // event's image list is used to look up names in the new folder.
                if (mJson != null)
                {
                    for (int i = 0; i < mJson.imgList.Count; i++)
                    {
                        // The loop makes at most imgList.Count attempts, so images whose files are
                        // missing are skipped, and the method draws nothing if none exist.
                        if (mLastCamIdx >= mJson.imgList.Count)
                        {
                            mLastCamIdx = 0;
                        }
                        imgClass img = (imgClass)mJson.imgList[mLastCamIdx];
                        mLastCamIdx = mLastCamIdx + 1;

                        string jpgName;
                        // Rebuilds the names given by the rename loop in HandleHttpClient: imgIdx
                        // 0 is cam_N.jpg, and later images are cam_N-k.jpg.
                        if (img.imgIdx == 0)
                            jpgName = "cam_" + img.camIdx + ".jpg";
                        else
                            jpgName = "cam_" + img.camIdx + "-" + img.imgIdx + ".jpg";

                        FileInfo[] fileInfo = subDir.GetFiles(jpgName);
                        if (fileInfo.Count() > 0)
                        {
                            // Copying the bitmap and disposing the one loaded from the file lets
                            // GDI+ release the file, so the event folder can still be deleted by
                            // CyclicDiskSpace while the image is shown.
                            using (Bitmap fileBitmap = new Bitmap(subDirectory + "\\" + jpgName))
                            using (Bitmap bitmapCopy = new Bitmap(fileBitmap))
                                imageBox.Image = (Bitmap)bitmapCopy.Clone();
                            //show time
                            string timeDisplay = img.time;
                            int elapsedIdx = timeDisplay.IndexOf(".");
                            if (elapsedIdx != -1)
                            {
                                timeDisplay = timeDisplay.Substring(0, elapsedIdx);
                            }
                            // show camera
                            string camDisplay = img.camName;
                            // show time, show camera on imageBox
                            using (Graphics g = Graphics.FromImage(imageBox.Image))
                            {
                                // Overlays are drawn on the image in pixel coordinates, so they
                                // scale along with the image in the zoomed PictureBox.
                                int imgW = imageBox.Image.Width;
                                int imgH = imageBox.Image.Height;
                                Font stringFont = new Font("Thaoma", 10, FontStyle.Bold);
                                SizeF stringSizeTime = g.MeasureString(timeDisplay, stringFont);
                                SizeF stringSizeCam = g.MeasureString(camDisplay, stringFont);

                                SolidBrush hilighter = new SolidBrush(Color.FromArgb(200, 180, 180, 180));
                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                                // Time(Right-Bottom)
                                float timeX = imgW - 20 - stringSizeTime.Width;
                                // The time label sits 20 pixels in from the bottom-right corner;
                                // the camera label below sits 20 pixels in from the bottom-left.
                                float timeY = imgH - 20 - stringSizeTime.Height;
                                RectangleF rectF1Time = new RectangleF(timeX, timeY, stringSizeTime.Width, stringSizeTime.Height);

                                g.FillRectangle(hilighter, rectF1Time);
                                g.DrawString(timeDisplay, stringFont, Brushes.Black, rectF1Time);
                                // Cam(Left-Bottom)
                                float camX = 20;
                                float camY = imgH - 20 - stringSizeCam.Height;
                                RectangleF rectF1Cam = new RectangleF(camX, camY, stringSizeCam.Width, stringSizeCam.Height);
                                g.FillRectangle(hilighter, rectF1Cam);
                                g.DrawString(camDisplay, stringFont, Brushes.Black, rectF1Cam);
                                // Draw Ai rectangle
                                Pen redPen = new Pen(Color.Red, 3);
                                for (int j = 0; j < img.boxList.Count; j++)
                                {
                                    boxClass boxClass = new boxClass();
                                    boxClass = (boxClass)img.boxList[j];
                                    // Box coordinates are in units of 1/10000 of the image size;
                                    // for example, X1 2500 on an 800-pixel-wide image gives x 200.
                                    float _x1 = ((float)imgW * (float)boxClass.X1) / 10000;
                                    float _y1 = ((float)imgH * (float)boxClass.Y1) / 10000;
                                    float _x2 = ((float)imgW * (float)boxClass.X2) / 10000;
                                    float _y2 = ((float)imgH * (float)boxClass.Y2) / 10000;
                                    g.DrawRectangle(redPen, _x1, _y1, _x2 - _x1, _y2 - _y1);
                                }
                            }
                            break;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Clicking the image moves to the next image of the current event.
        /// </summary>
        private void imageBox_Click(object sender, EventArgs e)
        {
            previewImageByUUID(mLastUUID);
        }

        // Show on Event
        public delegate void ShowOnEventEnable(Object sender, bool isEnable);
        /// <summary>
        /// Fired when the Show on Events box changes, including changes made through
        /// SetShowOnEvent, so the host can save the setting.
        /// </summary>
        private ShowOnEventEnable evShowOnEventEnable;
        public event ShowOnEventEnable OnShowOnEventEnable
        {
            add
            {
                evShowOnEventEnable += value;
            }
            remove
            {
                evShowOnEventEnable -= value;
            }
        }
        /// <summary>
        /// Focus returns to the list so keyboard selection keeps working after the click; the
        /// handler runs only when Checked actually changes.
        /// </summary>
        void ShowOnEvent_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            listViewEvent.Focus();
            if (evShowOnEventEnable != null)
            {
                evShowOnEventEnable(this, ShowOnEvent_checkBox.Checked);
            }
        }

        // Dialog always on top
        public delegate void AlwaysTopEnable(Object sender, bool isEnable);
        private AlwaysTopEnable evAlwaysTopEnable;
        public event AlwaysTopEnable OnAlwaysTopEnable
        {
            add
            {
                evAlwaysTopEnable += value;
            }
            remove
            {
                evAlwaysTopEnable -= value;
            }
        }
        void AlwaysOnTopCheck_CheckedChanged(object sender, EventArgs e)
        {
            listViewEvent.Focus();
            // TopMost is applied here, so SetAlwaysOnTop takes effect through this handler.
            this.TopMost = AlwaysOnTopCheck.Checked;
            if (evAlwaysTopEnable != null)
            {
                evAlwaysTopEnable(this, AlwaysOnTopCheck.Checked);
            }
        }
        /// <summary>
        /// Focus is kept on the list whenever it is entered.
        /// </summary>
        void listViewEvent_Enter(object sender, EventArgs e)
        {
            listViewEvent.Focus();
        }

        // SetShowOnEvent
        public void SetShowOnEvent(bool enable)
        {
            // Setting Checked raises ShowOnEvent_checkBox_CheckedChanged when the value differs,
            // which in turn raises OnShowOnEventEnable.
            ShowOnEvent_checkBox.Checked = enable;
        }
        // SetAlwaysOnTop
        public void SetAlwaysOnTop(bool enable)
        {
            // Goes through the checkbox so AlwaysOnTopCheck_CheckedChanged sets TopMost and
            // notifies the host; enabling also shows the form.
            AlwaysOnTopCheck.Checked = enable;
            if (enable)
                this.Show();
        }

        // Enable/disable Listen
        public delegate void ListenEnable(Object sender, bool isEnable, int port);
        private ListenEnable evEventEnable;
        public event ListenEnable OnListenEnable
        {
            add
            {
                evEventEnable += value;
            }
            remove
            {
                evEventEnable -= value;
            }
        }
        /// <summary>
        /// The only way to switch listening: the port box shows the port and stays read-only while
        /// listening, and the checkbox mirrors the result, which may be false even when enable was
        /// true.
        /// </summary>
        public bool SetListen(bool enable, int port)
        {
            ListPortTextBox.Text = Convert.ToString(port);
            mListen = EnableDisableListen(enable, port);
            ListPortTextBox.ReadOnly = mListen;
            EventServerListen.Checked = mListen;

            return mListen;
        }

        // Run behind when Close
        void EventServerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing by the user only hides the form and keeps the server running; a close is let
            // through only for Application.Exit or a Windows shutdown.
            e.Cancel = e.CloseReason != CloseReason.ApplicationExitCall && e.CloseReason != CloseReason.WindowsShutDown;
            this.Visible = false;
        }
        /// <summary>
        /// Sets mClosing first so callbacks still in flight return early, then stops the listener
        /// and its accept thread; the thread is aborted only when a listener was created.
        /// </summary>
        public void CloseApp()
        {
            mClosing = true;
            if (serverListener != null)
            {
                serverListener.Stop();
                // serverThread is set whenever serverListener is, because EnableDisableListen
                // creates both together.
                serverThread.Abort();
            }
        }

        /// <summary>
        /// Index of the next image in mJson.imgList to try; reset to 0 when a new uuid is loaded.
        /// </summary>
        int mLastCamIdx;
        eventJsonClass mJson;
        /// <summary>
        /// Selecting a row marks it as seen by resetting its colours, clears the current image and
        /// previews that row's event from the uuid kept in the hidden fifth sub-item.
        /// </summary>
        private void listViewEvent_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (listViewEvent.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = listViewEvent.SelectedItems[0];
                lvItem.BackColor = System.Drawing.SystemColors.Window;
                lvItem.ForeColor = System.Drawing.SystemColors.WindowText;

                string uuid = lvItem.SubItems[4].Text;

                imageBox.Image = null;
                previewImageByUUID(uuid);
            }
        }
        private void EventServerListen_Click(object sender, EventArgs e)
        {
            listViewEvent.Focus();
            // Undoes the click by restoring the box to the real listening state, because listening
            // may only be changed through SetListen.
            EventServerListen.Checked = mListen;
            MessageBox.Show("Only be changed via System Settings", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ListPortTextBox_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// On every key that leaves the box holding a whole number, the host is told the current
        /// listening state and that number; no range check is made here, unlike ConfigFirewall.
        /// </summary>
        private void ListPortTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            int number;
            if (Int32.TryParse(ListPortTextBox.Text, out number))
            {
                if (evEventEnable != null)
                    evEventEnable(this, mListen, number);
            }
        }

        /// <summary>
        /// Asks the host to start playback for the selected event's site, beginning five seconds
        /// before the event time, on channel 0.
        /// </summary>
        void PlayBtn_Click_1(object sender, EventArgs e)
        {
            listViewEvent.Focus();
            if (listViewEvent.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = listViewEvent.SelectedItems[0];
                string event_date_time = lvItem.Text;
                // Exactly 19 characters are needed for "yyyy-MM-dd HH:mm:ss"; rows with an empty
                // or short time, for example from a JSON that failed to parse, do nothing.
                if (event_date_time.Length < 19)
                    return;

                string site_sn = "";
                // Takes the 8 characters after the first '(' of "name (sn)", and requires at least
                // one more character after them; for "Lobby (ABCD1234)", '(' is at 6, the length
                // 16 is greater than 15, and the serial is "ABCD1234".
                string siteStr = lvItem.SubItems[1].Text;
                int str1Idx = siteStr.IndexOf("(");
                if (str1Idx != -1)
                    if (siteStr.Length > (str1Idx + 9))
                    {
                        site_sn = siteStr.Substring(str1Idx + 1, 8);
                    }
                if (site_sn.Length < 8)
                    return;

                // Assumes the trimmed time is in exactly this format; any other 19-character text
                // makes ParseExact throw.
                DateTime startDateTime = DateTime.ParseExact(event_date_time, "yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);

                if (evStartPlaybackBtnClick != null)
                {
                    startDateTime= startDateTime.AddSeconds(-05);
                    evStartPlaybackBtnClick(this, site_sn, startDateTime, 0);
                }

            }
        }

        /// <summary>
        /// Asks the host to open live view on channel 0 for the selected row's site, parsing the
        /// serial the same way as PlayBtn_Click_1.
        /// </summary>
        void Livebtn_Click_1(object sender, EventArgs e)
        {
            listViewEvent.Focus();
            if (listViewEvent.SelectedItems.Count > 0)
            {
                ListViewItem lvItem = listViewEvent.SelectedItems[0];
                string site_sn = "";
                string siteStr = lvItem.SubItems[1].Text;
                int str1Idx = siteStr.IndexOf("(");
                if (str1Idx != -1)
                    if (siteStr.Length > (str1Idx + 9))
                    {
                        site_sn = siteStr.Substring(str1Idx + 1, 8);
                    }
                if (site_sn.Length < 8)
                    return;

                if (evStartLiveBtnClick != null)
                {
                    evStartLiveBtnClick(this, site_sn, 0);
                }
            }
        }
        /// <summary>
        /// Focus goes to the list when the form first appears, so arrow keys move the selection at
        /// once.
        /// </summary>
        void EventServerForm_Shown(object sender, EventArgs e)
        {
            listViewEvent.Focus();
        }

        // Timeline
        public delegate void startPlaybackBtnClickEvent(Object sender, string serial_no, DateTime startDateTime, int channel);
        /// <summary>
        /// Raised with the site serial, start time and channel when playback is asked for from the
        /// selected event.
        /// </summary>
        private startPlaybackBtnClickEvent evStartPlaybackBtnClick;
        public event startPlaybackBtnClickEvent OnstartPlaybackBtnClickEvent
        {
            add
            {
                evStartPlaybackBtnClick += value;
            }
            remove
            {
                evStartPlaybackBtnClick -= value;
            }
        }
        /// <summary>
        /// Raised with the site serial and channel when live view is asked for from the selected
        /// event.
        /// </summary>
        public delegate void startLiveBtnClickEvent(Object sender, string serial_no, int channel);
        private startLiveBtnClickEvent evStartLiveBtnClick;
        public event startLiveBtnClickEvent OnstartLiveBtnClickEvent
        {
            add
            {
                evStartLiveBtnClick += value;
            }
            remove
            {
                evStartLiveBtnClick -= value;
            }
        }
    }
}
