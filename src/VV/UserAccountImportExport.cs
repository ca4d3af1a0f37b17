/*
 * Exports the server's user groups, their rights and user accounts to a tab-separated text file,
 * and imports such a file back, adding only groups and users whose names are not yet present. Both
 * directions run on a BackgroundWorker that queries the VVInfoClient in a fixed sequence: groups,
 * then the rights of each group, then users. Between requests the worker polls the shared
 * m_isCallback flag, which the client's event handlers set after filling m_group, a group's rights
 * or m_users. Each request must therefore finish before the next is sent. The outcome is reported
 * through the finished events as m_errorCode cast to short.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

using IC;

using GarraRex.Objects;
using static VV.SiteAccountExportManager;

using MelveTix;


namespace VV
{
    class UserAccountImportExport : IDisposable
    {
        /// <summary>
        /// Group record; groups parsed from an import file keep an empty groupID, and their ids are
        /// later looked up by name in the refreshed m_group.
        /// </summary>
        public class GroupAccount
        {
            public string groupID;
            public string groupName;
            public List<int> rights;

            public GroupAccount()
            {
                groupID = "";
                groupName = "";
                rights = new List<int>();
            }
        }

        public delegate void GroupReceivedDel(object sender, string[] group_ids, string[] group_names, int msg_id);

        public event UserAccountExportFinishedEvent OnUserAccountExportFinishedEvent;
        public delegate void UserAccountExportFinishedEvent(object sender, short meg);

        public event UserAccountImportFinishedEvent OnUserAccountImportFinishedEvent;
        public delegate void UserAccountImportFinishedEvent(object sender, short msg);

        GroupReceivedDel m_groupDel;

        /// <summary>
        /// Handshake flag: the worker clears it before each request and the matching client event
        /// handler sets it; the worker then polls every 5 ms until it is true.
        /// </summary>
        bool m_isCallback;
        Encryption encryption = new Encryption();
        /// <summary>
        /// Groups as last reported by the client; each GetGroup reply replaces its contents
        /// entirely.
        /// </summary>
        List<GroupAccount> m_group = new List<GroupAccount>();
        /// <summary>
        /// Groups and users read from the import file whose names were not found on the server or
        /// earlier in the file.
        /// </summary>
        List<GroupAccount> m_newGroup = new List<GroupAccount>();
        List<UserInfoObj> m_newUser = new List<UserInfoObj>();
        VVInfoClient m_ic;

        /// <summary>
        /// Users as last reported by the client; export writes them and CheckUserExist searches
        /// them.
        /// </summary>
        UserInfoObj[] m_users;
        /// <summary>
        /// Written to the second header row on export, and the import requires an exact match with
        /// it.
        /// </summary>
        static String VERSION = "1.00.00";

        string m_filePath;
        BackgroundWorker m_importWorker;
        BackgroundWorker m_exportWorker;

        #region "Export"

        /// <summary>
        /// Index in m_group of the group whose rights request is outstanding; m_ic_OnUserRightEvent
        /// stores the reply at this index.
        /// </summary>
        int m_count;

        /// <summary>
        /// ERR_NONE compares as 0; several catch blocks only overwrite it while it is still 0, so
        /// the first recorded failure code is kept.
        /// </summary>
        SiteAccountExportManager.ErrorMessage m_errorCode;
        
        /// <summary>
        /// Subscribes to the client's group, user and rights events; Dispose removes the same three
        /// handlers.
        /// </summary>
        public UserAccountImportExport(VVInfoClient ic)
        {
            m_ic = ic;
            m_ic.OnGroupReceivedEvent += new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            m_ic.OnUserInfoReceivedEvent += new VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
            m_ic.OnUserRightEvent += new VVInfoClient.UserRightEvent(m_ic_OnUserRightEvent);
        }

        /// <summary>
        /// Removing with a newly built delegate works because delegate equality compares the target
        /// object and the method.
        /// </summary>
        public void Dispose()
        {
            if ( m_exportWorker!=null && m_exportWorker.IsBusy ) {
                m_exportWorker.Dispose();
            }
            if ( m_importWorker!=null && m_importWorker.IsBusy ) {
                m_importWorker.Dispose();
            }

            m_ic.OnGroupReceivedEvent -= new VVInfoClient.GroupInfoReceivedEvent(m_ic_OnGroupReceivedEvent);
            m_ic.OnUserInfoReceivedEvent -= new VVInfoClient.UserInfoReceivedEvent(m_ic_OnUserInfoReceivedEvent);
            m_ic.OnUserRightEvent -= new VVInfoClient.UserRightEvent(m_ic_OnUserRightEvent);
        }

        /// <summary>
        /// Returns at once; the result arrives later through OnUserAccountExportFinishedEvent.
        /// </summary>
        public void Export(string filePath)
        {
            try {
                m_filePath = filePath;

                m_errorCode = ErrorMessage.ERR_NONE;

                m_exportWorker = new BackgroundWorker();
                m_exportWorker.DoWork += new DoWorkEventHandler(m_exportWorker_DoWork);
                m_exportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_exportWorker_RunWorkerCompleted);
                if (!m_exportWorker.IsBusy)
                {
                    m_exportWorker.RunWorkerAsync();
                }
            }catch(Exception e ) {
                AsyncLogWriter.logCatch(this, e);
                if((int)m_errorCode == 0){
                    m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        /// <summary>
        /// Runs after DoWork ends; ERR_NONE, cast to short, signals success to subscribers.
        /// </summary>
        void m_exportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if ( OnUserAccountExportFinishedEvent!=null) {
                OnUserAccountExportFinishedEvent(this, (short)m_errorCode);
            }
        }

        /// <summary>
        /// Groups are fetched first because rights are requested by group id and user rows are
        /// written with group names looked up in m_group.
        /// </summary>
        void m_exportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try {
                m_isCallback = false;
                m_groupDel = new GroupReceivedDel(m_ic_OnGroupReceivedEvent);
                m_ic.GetGroup(m_groupDel);
                while (!m_isCallback)
                {
                    System.Threading.Thread.Sleep(5);
                }

                // m_count follows the loop index, so each rights reply is stored on the group it
                // was requested for.
                m_count = 0;
                for (int i = 0; i < m_group.Count; i++)
                {
                    m_isCallback = false;
                    m_ic.GetRight_Ctrl(m_group[i].groupID);
                    while (!m_isCallback)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    m_count++;
                }

                m_isCallback = false;
                m_ic.GetUser();
                while (!m_isCallback)
                {
                    System.Threading.Thread.Sleep(5);
                }
                
                WriteDataToTable();
            }catch(Exception ex) {
                AsyncLogWriter.logCatch(this,ex);
                m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
            }
        }

        /// <summary>
        /// group_ids and group_names are read as parallel arrays, index i of each forming one
        /// group.
        /// </summary>
        void m_ic_OnGroupReceivedEvent(object sender, string[] group_ids, string[] group_names, int msg_id)
        {
            m_group.Clear();

            for (int i = 0; i < group_ids.Length; i++)
            {
                GroupAccount g = new GroupAccount();
                g.groupID = group_ids[i];
                g.groupName = group_names[i];
                m_group.Add(g);
            }

            m_isCallback = true;
        }

        /// <summary>
        /// Any exception here, for example an m_count outside m_group or null rights, is logged,
        /// and the flag is still set so the waiting worker moves on.
        /// </summary>
        void m_ic_OnUserRightEvent(object sender, int[] rights)
        {
            try {
                List<int> l = new List<int>();
                foreach (int right in rights)
                {
                    l.Add(right);
                }

                m_group[m_count].rights = l;
            }catch(Exception ex) {
                AsyncLogWriter.logCatch(this,ex);
            }

            m_isCallback = true;
        }

        /// <summary>
        /// Stores the received array as is; it is read later by WriteDataToTable and
        /// CheckUserExist.
        /// </summary>
        void m_ic_OnUserInfoReceivedEvent(object sender, UserInfoObj[] users, int msg_id)
        {
            m_users = users;
            m_isCallback = true;
        }

        /// <summary>
        /// Each row is tab-separated: a tag, a data column count, the data fields, then
        /// "***end***". A group "Admin" with rights 1 and 5 becomes
        /// "T2001\t2\tAdmin\t1,5,\t***end***"; a group with no rights has an empty rights field.
        /// </summary>
        void WriteDataToTable()
        {
            try
            {
                // The false argument overwrites any existing file, and Encoding.Unicode writes
                // UTF-16 text.
                using (System.IO.StreamWriter file = new System.IO.StreamWriter(m_filePath, false, Encoding.Unicode))
                {
                    // Version header pair: the import compares the first line verbatim and checks
                    // field 2 of the second line against VERSION.
                    file.WriteLine("T1000\t1" + "\tVersion" + "\t***end***");
                    file.WriteLine("T1001\t1" + "\t" + VERSION + "\t***end***");
                    file.WriteLine();

                    file.WriteLine("T2000\t2" + "\tGroupName\tGroupRight" + "\t***end***");

                    foreach (GroupAccount g in m_group)
                    {
                        file.Write("T2001\t2" + "\t");
                        file.Write(g.groupName); file.Write('\t');
                        foreach (int right in g.rights)
                        {
                            file.Write(right.ToString()); file.Write(',');
                        }
                        file.WriteLine("\t***end***");
                    }
                    file.WriteLine();

                    file.WriteLine("T3000\t3\tGroupName\tUserName\tPassword" + "\t***end***");
                    foreach (UserInfoObj u in m_users)
                    {
                        file.Write("T3001\t3" + "\t"); 
                        // The group is written by name, or as an empty field when no group in
                        // m_group matches the id; import maps the name back to an id after groups
                        // are created.
                        file.Write(GetGroupNameById(u.group_id)); file.Write('\t');
                        file.Write(u.user_name); file.Write('\t');
                        // The password is passed through encryption.Encrypt, and the import
                        // applies encryption.Decrypt to the same field.
                        file.Write(encryption.Encrypt(u.password)); file.Write('\t');
                        file.WriteLine("***end***");
                    }
                }
            }catch(System.IO.IOException e) {
                m_errorCode = ErrorMessage.ERR_CANNOT_OPEN_FILE;
                AsyncLogWriter.logCatch(this, e);
            }catch(Exception e) {
                AsyncLogWriter.logCatch(this, e);
                m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
            }
        }

        /// <summary>
        /// Ids are compared numerically through CompareTwoStringID, so "07" matches "7"; returns an
        /// empty string when nothing matches.
        /// </summary>
        public string GetGroupNameById(string id)
        {
            foreach (GroupAccount g in m_group)
            {
                if (CompareTwoStringID(g.groupID, id))
                {
                    return g.groupName;
                }
            }
            return string.Empty;
        }

        #endregion


        #region "Import"
        /// <summary>
        /// An empty string on either side gives false; otherwise both are parsed with
        /// Convert.ToInt32, so non-numeric text throws to the caller.
        /// </summary>
        bool CompareTwoStringID(string d1, string d2)
        {
            if (d1 != "" && d2 != "")
            {
                if (System.Convert.ToInt32(d1) == System.Convert.ToInt32(d2))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Exact, case-sensitive name match against m_group, first match wins; "" means not found
        /// to every caller.
        /// </summary>
        string GetGroupIdByName(string name)
        {
            foreach (GroupAccount g in m_group)
            {
                if(g.groupName.Equals(name)) {
                    return g.groupID;
                }
            }
            return "";
        }

        /// <summary>
        /// Returns at once; the result arrives later through OnUserAccountImportFinishedEvent.
        /// </summary>
        public void Import(string fileName) {
            try {
                m_filePath = fileName;
                m_errorCode = ErrorMessage.ERR_NONE;

                m_importWorker = new BackgroundWorker();
                m_importWorker.DoWork += new DoWorkEventHandler(m_importWorker_DoWork);
                m_importWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_importWorker_RunWorkerCompleted);
                if (!m_importWorker.IsBusy)
                {
                    m_importWorker.RunWorkerAsync();
                }
            }catch(Exception e ) {
                AsyncLogWriter.logCatch(this, e);
                if((int)m_errorCode == 0){
                    m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        void m_importWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (OnUserAccountImportFinishedEvent != null)
            {
                OnUserAccountImportFinishedEvent(this, (short)m_errorCode);
            }
        }

        /// <summary>
        /// Loads the current server state with the same three rounds as Export so duplicates can be
        /// detected; changes are sent only if parsing the whole file succeeded.
        /// </summary>
        void m_importWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            try {
                // Clearing first keeps a repeated Import from resending items parsed from an
                // earlier file.
                m_newGroup.Clear();
                m_newUser.Clear();
                m_isCallback = false;
                m_groupDel = new GroupReceivedDel(m_ic_OnGroupReceivedEvent);
                m_ic.GetGroup(m_groupDel);
                while (!m_isCallback)
                {
                    System.Threading.Thread.Sleep(5);
                }

                m_count = 0;
                for (int i = 0; i < m_group.Count; i++)
                {
                    m_isCallback = false;
                    m_ic.GetRight_Ctrl(m_group[i].groupID);
                    while (!m_isCallback)
                    {
                        System.Threading.Thread.Sleep(5);
                    }
                    m_count++;
                }

                m_isCallback = false;
                m_ic.GetUser();
                while (!m_isCallback)
                {
                    System.Threading.Thread.Sleep(5);
                }

                if (GetUserAccountFromTable())
                {
                    AddUserAccount();
                }
            }catch(Exception ex) {
                AsyncLogWriter.logCatch(this, ex);
                if ((int)m_errorCode == 0){
                    m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        /// <summary>
        /// Returns false with m_errorCode set on a wrong header, a version mismatch or a read or
        /// parse failure; on true, m_newGroup and m_newUser hold the rows to add.
        /// </summary>
        bool GetUserAccountFromTable()
        {
            try
            {
                using (System.IO.StreamReader file = new System.IO.StreamReader(m_filePath))
                {
                    // TrimEnd removes trailing whitespace before the exact comparison; an empty
                    // file makes ReadLine return null, which throws and is reported as a format
                    // error.
                    String line = file.ReadLine().TrimEnd();
                    if (!line.Equals("T1000\t1" + "\tVersion" + "\t***end***"))
                    {
                        m_errorCode = ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                        return false;
                    }

                    line = file.ReadLine();
                    // In "T1001\t1\t1.00.00\t***end***" the version sits at index 2.
                    string[] strs = line.Split('\t');
                    if (!strs[2].Equals(VERSION))
                    {
                        m_errorCode = ErrorMessage.ERR_IMPORT_FILE_IS_WRONG_VERSION;
                        return false;
                    }

                    while ((line = file.ReadLine()) != null)
                    {
                        if (line == string.Empty)
                        {
                            continue;
                        }

                        strs = line.Split('\t');

                        // Field 1 is the data column count, so the terminator sits at index 2 +
                        // count: strs[4] for T2001 rows (count 2) and strs[5] for T3001 rows
                        // (count 3). A row too short for that index throws and ends the import as
                        // a format error.
                        int ii = 2 + System.Convert.ToInt32(strs[1]);

                        string name = "";

                        if (strs[ii].Equals("***end***"))
                        {
                            // Header rows T2000 and T3000 also pass the terminator check but match
                            // neither tag, so they are ignored.
                            if (strs[0].Equals("T2001"))// group
                            {
                                name = strs[2];

                                // Groups already on the server or earlier in the file are skipped,
                                // so duplicate names are added only once.
                                if (!CheckGroupNameExist(name))// check if the group name is exist or not
                                {
                                    // add into group list
                                    GroupAccount g = new GroupAccount();
                                    g.groupName = name;
                                    g.rights = new List<int>();

                                    // A rights field like "1,5," splits into "1", "5" and "", and
                                    // the empty item is skipped.
                                    string rg = strs[3];

                                    string[] r = rg.Split(',');
                                    foreach (string i in r)
                                    {
                                        if (i != string.Empty)
                                        {
                                            g.rights.Add(System.Convert.ToInt32(i));
                                        }
                                    }

                                    m_newGroup.Add(g);
                                }
                            }
                            else if (strs[0].Equals("T3001")) // user
                            {
                                name = strs[3];

                                // Users are matched by name against the server list and earlier
                                // rows of the file.
                                if (!CheckUserExist(name))// check if the user name is exist or not 
                                {
                                    // add user
                                    int i = 2;
                                    UserInfoObj u = new UserInfoObj();
                                    // group_id temporarily holds the group name from the file;
                                    // AddUserAccount replaces it with the server id.
                                    u.group_id = strs[i++];
                                    u.user_name = strs[i++];
                                    u.password = encryption.Decrypt(strs[i++]);

                                    m_newUser.Add(u);
                                }
                            }
                        }
                    }
                }
            }
            catch (System.IO.IOException e)
            {
                AsyncLogWriter.logCatch(this, e);
                // A code already set by an earlier check is kept.
                if ((int)m_errorCode == 0)
                {
                    m_errorCode = ErrorMessage.ERR_CANNOT_OPEN_FILE;
                }
                AsyncLogWriter.logCatch(this, e);
                return false;
            }
            catch (Exception e)
            {
                AsyncLogWriter.logCatch(this, e);
                if ((int)m_errorCode == 0){
                    m_errorCode = ErrorMessage.ERR_IMPORT_FILE_FORMATE_IS_INCORRECT;
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// Exact, case-sensitive comparison against the server groups first, then the groups
        /// already taken from the file.
        /// </summary>
        bool CheckGroupNameExist(string name)
        {
            foreach (GroupAccount g in m_group)
            {
                if (g.groupName.Equals(name))
                {
                    return true;
                }
            }

            foreach (GroupAccount g in m_newGroup)
            {
                if (g.groupName.Equals(name))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// m_users must already be filled by the GetUser round in the import worker.
        /// </summary>
        bool CheckUserExist(string name)
        {
            foreach (UserInfoObj u in m_users)
            {
                if (u.user_name.Equals(name))
                {
                    return true;
                }
            }

            foreach (UserInfoObj u in m_newUser)
            {
                if (u.user_name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Order matters: create the groups, re-fetch the group list so the new groups appear in
        /// m_group with ids, add rights by those ids, then add users whose group name now resolves.
        /// A user naming a group found neither on the server nor in the file resolves to "" and is
        /// not added.
        /// </summary>
        void AddUserAccount()
        {
            try {
                foreach (GroupAccount g in m_newGroup)
                {
                    m_ic.AddGroup(g.groupName);
                }

                // Reuses the m_groupDel created in the import worker; its handler replaces m_group
                // with the refreshed list.
                m_isCallback = false;
                m_ic.GetGroup(m_groupDel);
                while (!m_isCallback)
                {
                    System.Threading.Thread.Sleep(5);
                }

                foreach (GroupAccount g in m_newGroup)
                {
                    // A new group whose name is still missing after the refresh gets no rights.
                    string id = GetGroupIdByName(g.groupName);
                    if (id != "")
                    {
                        // add right
                        foreach(int r in g.rights) {
                            m_ic.AddRight_Ctrl(id, r);
                        }
                    }
                }

                for (int i = 0; i < m_newUser.Count; i++)
                {
                    // Converts the group name stored during parsing into the id from the refreshed
                    // m_group.
                    m_newUser[i].group_id = GetGroupIdByName(m_newUser[i].group_id);

                    if (m_newUser[i].group_id != "")
                    {
                        m_ic.AddUser(m_newUser[i].user_name, m_newUser[i].password, m_newUser[i].group_id);
                    }
                }
            }catch(Exception e ) {
                AsyncLogWriter.logCatch(this, e);
                if((int)m_errorCode == 0){
                    m_errorCode = ErrorMessage.ERR_PROCESS_FAIL;
                }
            }
        }

        #endregion
    }
}
