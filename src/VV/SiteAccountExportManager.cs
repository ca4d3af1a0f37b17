/*
 * Writes customers, sites and camera names to a tagged, tab-separated text file, and reads such a
 * file back, adding only what the database lacks. Export and Import store their arguments in
 * fields and start a background worker. DoWork does the file and database work and leaves its
 * outcome in m_errorMsg (and, for import, m_numOfSiteImported). The RunWorkerCompleted handler
 * then reports that outcome through the finished event. Import runs in a fixed order: parse the
 * whole file, check tags and version, map customers, then add each new site followed by its camera
 * names under the ID the database assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using IC;
using GarraRex.Objects;
using MelveTix;

namespace VV
{
    /// <summary>
    /// Exports the site accounts (customers, sites and their camera names) to a tab-separated
    /// table and imports such a table back, in the file format of the other export managers:
    /// each line is a tag, a field count, the fields and "***end***"; T1000/T1001 hold the
    /// version, then one block per table (header row T?000, data rows T?001), blocks separated by
    /// a blank line. Both run on a background worker and answer through their finished events.
    /// Its ErrorMessage codes are the ones every export manager reports.
    /// </summary>
    class SiteAccountExportManager
    {
        public const string VERSION = "1.00.00";
        private const string END = "***end***";
        /// <summary>
        /// Passed to every blocking database read, and used as milliseconds for the wait in AddSite
        /// (one minute there).
        /// </summary>
        private const int BLOCKING_TIME = 60000;

        /// <summary>
        /// The finished events pass these as ints. The workers set the code for a step before
        /// starting it, so a step that throws leaves its own code as the result.
        /// </summary>
        public enum ErrorMessage
        {
            ERR_NONE = 0,
            ERR_CANNOT_OPEN_FILE,
            ERR_IMPORT_FILE_IS_INCORRECT,
            ERR_IMPORT_FILE_IS_WRONG_VERSION,
            ERR_IMPORT_FILE_FORMATE_IS_INCORRECT,
            ERR_PROCESS_FAIL,
            ERR_CANNOT_FIND_TABLE,
            ERR_READ_WX30DB_FAILED,
            USER_CANCELED_PROCESS,
        };

        public delegate void ExportFinishedEvent(object sender, int errorCode);
        public event ExportFinishedEvent OnExportFinishedEvent;

        public delegate void ImportFinishedEvent(object sender, int error, int numOfSiteImported);
        public event ImportFinishedEvent OnImportFinishedEvent;

        /// <summary>
        /// The site fields written to the table: the plain ones (text, numbers, flags, modes).
        /// </summary>
        private static readonly FieldInfo[] SITE_FIELDS = Array.FindAll(typeof(SiteObj).GetFields(BindingFlags.Public | BindingFlags.Instance),
            f => f.FieldType == typeof(string) || f.FieldType == typeof(int) || f.FieldType == typeof(bool) || f.FieldType.IsEnum);

        private VVInfoClient m_ic;
        private BlockingVVIC blockingVVIC;
        /// <summary>
        /// Used only for the Password column: encrypted on export and decrypted on import.
        /// </summary>
        private Encryption encryption = new Encryption();
        private BackgroundWorker m_exportThread = new BackgroundWorker();
        private BackgroundWorker m_importThread = new BackgroundWorker();

        private string m_filename = string.Empty;
        private CameraNameList[] m_cameraNameList;
        private SiteObj[] m_sites;
        private CustomerObj[] m_customers;
        private bool m_isFromSureGuard;
        /// <summary>
        /// Written by the DoWork handlers and read by the RunWorkerCompleted handlers. Those run
        /// after DoWork ends, so the finished event sees the last code set.
        /// </summary>
        private ErrorMessage m_errorMsg;
        private int m_numOfSiteImported;

        public SiteAccountExportManager(VVInfoClient ic)
        {
            m_ic = ic;
            blockingVVIC = new BlockingVVIC(m_ic);
            // The handlers are attached once here, so a worker can be started again after it
            // finishes. The IsBusy checks in Export and Import refuse a second start while one is
            // running; RunWorkerAsync would otherwise throw.
            m_exportThread.DoWork += new DoWorkEventHandler(m_exportThread_DoWork);
            m_exportThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportThread_RunWorkerCompleted);
            m_importThread.DoWork += new DoWorkEventHandler(m_importThread_DoWork);
            m_importThread.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_importThread_RunWorkerCompleted);
        }

        /// <summary>
        /// Writes sites and customers to filePath; null sites or customers are read from the
        /// database first. Returns false if an export is already running.
        /// </summary>
        public bool Export(string filePath, CameraNameList[] cameraNameList, SiteObj[] sites, CustomerObj[] customers)
        {
            if (m_exportThread.IsBusy)
            {
                return false;
            }
            m_filename = filePath;
            m_cameraNameList = cameraNameList;
            m_sites = sites;
            m_customers = customers;
            m_exportThread.RunWorkerAsync();
            return true;
        }

        /// <summary>
        /// Adds the customers and sites of filePath that the database does not hold yet (a site is
        /// known by its serial number, or by its name when it has none). A table written by
        /// sureGUARD may carry a version of its own, so its version is not checked. Returns false
        /// if an import is already running.
        /// </summary>
        public bool Import(string filePath, bool isFromSureGuard)
        {
            if (m_importThread.IsBusy)
            {
                return false;
            }
            m_filename = filePath;
            m_isFromSureGuard = isFromSureGuard;
            m_importThread.RunWorkerAsync();
            return true;
        }

        private void m_exportThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnExportFinishedEvent != null)
            {
                OnExportFinishedEvent(this, (int)m_errorMsg);
            }
        }

        private void m_importThread_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnImportFinishedEvent != null)
            {
                OnImportFinishedEvent(this, (int)m_errorMsg, m_numOfSiteImported);
            }
        }

        /// <summary>
        /// For example, Line("T1000", ["Version"]) joins T1000, 1, Version and the end mark with
        /// tabs. ReadTable splits that line into 1 + 3 = 4 items, with the end mark at index 1 + 2.
        /// </summary>
        private static string Line(string tag, IList<string> fields)
        {
            return tag + "\t" + fields.Count + "\t" + string.Join("\t", fields) + "\t" + END;
        }

        private static string Clean(string value)
        {
            // Tabs and line breaks inside a value would split a field or a row when read back, so
            // they become spaces. Null becomes an empty field.
            return value == null ? string.Empty : value.Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
        }

        private void m_exportThread_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Null arguments are read from the database here, on the worker thread. If either
                // read fails, the export ends with ERR_PROCESS_FAIL before the file is created or
                // overwritten.
                SiteObj[] sites = m_sites ?? blockingVVIC.BlockingGetSite(BLOCKING_TIME);
                CustomerObj[] customers = m_customers ?? blockingVVIC.BlockingGetCustomer(BLOCKING_TIME);
                if (sites == null || customers == null)
                {
                    m_errorMsg = ErrorMessage.ERR_PROCESS_FAIL;
                    return;
                }

                // From here to the end of writing, an exception leaves ERR_CANNOT_OPEN_FILE as the
                // result. The file is overwritten in UTF-16.
                m_errorMsg = ErrorMessage.ERR_CANNOT_OPEN_FILE;
                using (StreamWriter file = new StreamWriter(m_filename, false, Encoding.Unicode))
                {
                    file.WriteLine(Line("T1000", new string[] { "Version" }));
                    file.WriteLine(Line("T1001", new string[] { VERSION }));
                    file.WriteLine();

                    file.WriteLine(Line("T2000", new string[] { "ID", "CompanyName", "MaxThroughPut" }));
                    foreach (CustomerObj customer in customers)
                    {
                        file.WriteLine(Line("T2001", new string[] { Clean(customer.ID), Clean(customer.CompanyName), customer.MaxThroughPut.ToString() }));
                    }
                    file.WriteLine();

                    // The header lists the site field names, which is what lets import match
                    // columns by name rather than by position.
                    file.WriteLine(Line("T3000", Array.ConvertAll(SITE_FIELDS, f => f.Name)));
                    foreach (SiteObj site in sites)
                    {
                        file.WriteLine(Line("T3001", Array.ConvertAll(SITE_FIELDS, f => SiteFieldToText(site, f))));
                    }
                    file.WriteLine();

                    file.WriteLine(Line("T4000", new string[] { "SiteID", "InstalledCam", "CameraNames", "CameraIsInstalled" }));
                    if (m_cameraNameList != null)
                    {
                        foreach (CameraNameList camera in m_cameraNameList)
                        {
                            // Rows without a site ID are skipped, because import finds camera rows
                            // by site ID.
                            if (camera == null || string.IsNullOrEmpty(camera.siteID))
                            {
                                continue;
                            }
                            // Names are joined with '|', so a '|' inside a name becomes a space;
                            // otherwise import's split would produce extra names. Flags are
                            // written as 1 or 0 in the same order.
                            string names = string.Join("|", Array.ConvertAll(camera.cameraNameList ?? new string[0], n => Clean(n).Replace('|', ' ')));
                            string installed = string.Join("|", Array.ConvertAll(camera.cameraIsInstalled ?? new bool[0], b => b ? "1" : "0"));
                            file.WriteLine(Line("T4001", new string[] { camera.siteID, camera.installedCam.ToString(), names, installed }));
                        }
                    }
                }
                m_errorMsg = ErrorMessage.ERR_NONE;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private string SiteFieldToText(SiteObj site, FieldInfo field)
        {
            object value = field.GetValue(site);
            // Invariant culture keeps numbers and booleans in one form on every machine. Enums are
            // written by name, which is the form SetSiteField parses back.
            string text = value == null ? string.Empty : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
            // Only a non-empty password is encrypted; an empty one stays empty, and import leaves
            // empty text undecrypted.
            if (field.Name == "Password" && text != string.Empty)
            {
                text = encryption.Encrypt(text);
            }
            return Clean(text);
        }

        private void SetSiteField(SiteObj site, FieldInfo field, string text)
        {
            if (field.Name == "Password" && text != string.Empty)
            {
                text = encryption.Decrypt(text);
            }
            // String fields take the text as it is, even when empty. Other fields keep their
            // default on an empty cell. A cell that fails to parse throws, ending the import in
            // its DoWork catch.
            if (field.FieldType == typeof(string))
            {
                field.SetValue(site, text);
            }
            else if (text != string.Empty)
            {
                object value = field.FieldType.IsEnum ? Enum.Parse(field.FieldType, text)
                    : Convert.ChangeType(text, field.FieldType, System.Globalization.CultureInfo.InvariantCulture);
                field.SetValue(site, value);
            }
        }

        /// <summary>
        /// The data rows of each block of the table by tag ("T2001" ...), each row's fields
        /// without tag, count and end mark.
        /// </summary>
        private Dictionary<string, List<string[]>> ReadTable(StreamReader file)
        {
            Dictionary<string, List<string[]>> table = new Dictionary<string, List<string[]>>();
            string row;
            while ((row = file.ReadLine()) != null)
            {
                // Blank lines only separate blocks and carry no data.
                if (row == string.Empty)
                {
                    continue;
                }
                string[] items = row.Split('\t');
                int count;
                // A valid line has the tag, the count, exactly count fields and the end mark, so
                // count + 3 items. Any other line aborts the whole read, not just that line.
                if (items.Length < 3 || !int.TryParse(items[1], out count) || items.Length != count + 3 || items[count + 2] != END)
                {
                    throw new FormatException("Incorrect line: " + row);
                }
                // Header rows and data rows are kept under their own tags, with rows of one tag in
                // file order. Import takes the T3000 header as the first row of its list.
                if (!table.ContainsKey(items[0]))
                {
                    table[items[0]] = new List<string[]>();
                }
                string[] fields = new string[count];
                Array.Copy(items, 2, fields, 0, count);
                table[items[0]].Add(fields);
            }
            return table;
        }

        private void m_importThread_DoWork(object sender, DoWorkEventArgs e)
        {
            m_numOfSiteImported = 0;
            Dictionary<string, List<string[]>> table;
            try
            {
                // A failure to open the file leaves ERR_CANNOT_OPEN_FILE. A bad line in ReadTable
                // leaves the format error.
                m_errorMsg = ErrorMessage.ERR_CANNOT_OPEN_FILE;
                using (StreamReader file = new StreamReader(m_filename, Encoding.Default))
                {
                    m_errorMsg = ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                    table = ReadTable(file);
                }
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
                return;
            }

            // Only the version row and the site header are required. Missing customer, site or
            // camera blocks are treated as empty below.
            if (!table.ContainsKey("T1001") || !table.ContainsKey("T3000"))
            {
                m_errorMsg = ErrorMessage.ERR_IMPORT_FILE_IS_INCORRECT;
                return;
            }
            // The version is the first field of the first T1001 row and must equal VERSION
            // exactly.
            if (!m_isFromSureGuard && table["T1001"][0][0] != VERSION)
            {
                m_errorMsg = ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                return;
            }

            try
            {
                m_errorMsg = ErrorMessage.ERR_PROCESS_FAIL;
                // Customers are imported first, so each site's customer ID can be rewritten to the
                // ID the database holds.
                Dictionary<string, string> customerIDs = ImportCustomers(table.ContainsKey("T2001") ? table["T2001"] : new List<string[]>());
                if (customerIDs == null)
                {
                    return;
                }
                // The existing sites are read once, before any site is added.
                SiteObj[] existingSites = blockingVVIC.BlockingGetSite(BLOCKING_TIME);
                if (existingSites == null)
                {
                    return;
                }

                string[] header = table["T3000"][0];
                List<string[]> cameraRows = table.ContainsKey("T4001") ? table["T4001"] : new List<string[]>();
                foreach (string[] fields in table.ContainsKey("T3001") ? table["T3001"] : new List<string[]>())
                {
                    SiteObj site = new SiteObj();
                    // Each cell is matched to a field by the header name in the same column.
                    // Columns with no matching SiteObj field, and cells beyond the header's
                    // length, are ignored. Fields with no column keep their defaults.
                    for (int i = 0; i < header.Length && i < fields.Length; i++)
                    {
                        FieldInfo field = Array.Find(SITE_FIELDS, f => f.Name == header[i]);
                        if (field != null)
                        {
                            SetSiteField(site, field, fields[i]);
                        }
                    }
                    if (Array.Exists(existingSites, s => IsSameSite(s, site)))
                    {
                        continue;
                    }
                    string customerID;
                    // A customer ID not found in the map is kept as it was in the file.
                    if (site.CustomerID != null && customerIDs.TryGetValue(site.CustomerID, out customerID))
                    {
                        site.CustomerID = customerID;
                    }
                    // The file's site ID is saved before AddSite clears it, because the camera
                    // rows are found by that old ID.
                    string oldSiteID = site.SiteID;
                    string newSiteID = AddSite(site);
                    // A site the database did not accept, or did not confirm within the wait, is
                    // logged and skipped. It is not counted and gets no camera names.
                    if (newSiteID == null)
                    {
                        AsyncLogWriter.logMessage(this, "Site not imported: " + site.Name);
                        continue;
                    }
                    m_numOfSiteImported++;
                    ImportCameraNames(cameraRows, oldSiteID, newSiteID);
                }
                // Reached only when no step threw. Sites added before an exception stay added and
                // are counted.
                m_errorMsg = ErrorMessage.ERR_NONE;
            }
            catch (Exception ex)
            {
                AsyncLogWriter.logCatch(this, ex);
            }
        }

        private static bool IsSameSite(SiteObj a, SiteObj b)
        {
            // A serial number on either side decides the match: two sites match only with equal
            // serials, so a site with a serial never matches one without. Names are compared only
            // when both lack a serial.
            if (!string.IsNullOrEmpty(a.Serial_Num) || !string.IsNullOrEmpty(b.Serial_Num))
            {
                return a.Serial_Num == b.Serial_Num;
            }
            return a.Name == b.Name;
        }

        /// <summary>
        /// Adds the customers the database lacks (known by company name) and maps each customer ID
        /// of the file to the ID it has in the database. Null when the customers can't be read.
        /// </summary>
        private Dictionary<string, string> ImportCustomers(List<string[]> rows)
        {
            // Customers are matched by company name, not by the ID in the file.
            CustomerObj[] existing = blockingVVIC.BlockingGetCustomer(BLOCKING_TIME);
            if (existing == null)
            {
                return null;
            }
            bool isAnyAdded = false;
            foreach (string[] fields in rows)
            {
                if (fields.Length >= 2 && !Array.Exists(existing, c => c.CompanyName == fields[1]))
                {
                    CustomerObj customer = new CustomerObj();
                    customer.CompanyName = fields[1];
                    int throughPut;
                    // A missing or unreadable throughput becomes 0.
                    customer.MaxThroughPut = fields.Length > 2 && int.TryParse(fields[2], out throughPut) ? throughPut : 0;
                    // A non-negative result from AddCustomer counts as added.
                    isAnyAdded |= m_ic.AddCustomer(customer) >= 0;
                }
            }
            // The list is read again only when something was added, so the new customers' database
            // IDs can be looked up.
            if (isAnyAdded)
            {
                existing = blockingVVIC.BlockingGetCustomer(BLOCKING_TIME);
                if (existing == null)
                {
                    return null;
                }
            }
            Dictionary<string, string> ids = new Dictionary<string, string>();
            foreach (string[] fields in rows)
            {
                // Rows for customers that already existed are mapped too. A row whose company is
                // still missing gets no entry, and a repeated file ID keeps its last match.
                CustomerObj customer = fields.Length >= 2 ? Array.Find(existing, c => c.CompanyName == fields[1]) : null;
                if (customer != null)
                {
                    ids[fields[0]] = customer.ID;
                }
            }
            return ids;
        }

        /// <summary>
        /// Adds the site under the new ID the database gives it; that ID, once IC has stored the
        /// site, or null.
        /// </summary>
        private string AddSite(SiteObj site)
        {
            string newSiteID = null;
            AutoResetEvent inserted = new AutoResetEvent(false);
            // The handler is attached before AddSite, so an insert event that arrives immediately
            // is not missed. It stores the new ID and releases the wait.
            VVInfoClient.SiteInsertedEvent handler = delegate(object sender, string new_site_id) { newSiteID = new_site_id; inserted.Set(); };
            m_ic.OnSiteInsertedEvent += handler;
            // The site ID is cleared so the database assigns the new one that the insert event
            // reports.
            site.SiteID = string.Empty;
            if (m_ic.AddSite(site) >= 0)
            {
                // Waits at most BLOCKING_TIME milliseconds. If AddSite fails or the event never
                // comes, newSiteID stays null.
                inserted.WaitOne(BLOCKING_TIME);
            }
            // The handler is always detached, so later insert events do not write into this call's
            // variables.
            m_ic.OnSiteInsertedEvent -= handler;
            return newSiteID;
        }

        /// <summary>
        /// Gives an added site, as adding a site does, its site settings and the camera names of
        /// its row in the file (the row's site ID, written without the site rows' leading zeros,
        /// is the one the site had).
        /// </summary>
        private void ImportCameraNames(List<string[]> rows, string oldSiteID, string newSiteID)
        {
            // Runs for every added site, even one with no camera row.
            m_ic.InsertOtherSiteSettings(newSiteID, "1");
            // Site IDs are compared without leading zeros; for example, 0042 and 42 both become
            // 42. A null old ID compares as empty.
            string[] row = rows.Find(r => r.Length >= 4 && r[0].TrimStart('0') == (oldSiteID ?? string.Empty).TrimStart('0'));
            if (row == null)
            {
                return;
            }
            string[] names = row[2].Split('|');
            bool[] installed = Array.ConvertAll(row[3].Split('|'), s => s == "1");
            int installedCam;
            // If the count does not parse, TryParse leaves installedCam at 0.
            int.TryParse(row[1], out installedCam);
            m_ic.InsertCameraNameList(newSiteID, names, installedCam, installed);
        }
    }
}
