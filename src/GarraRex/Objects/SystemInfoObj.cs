/*
 * Collects system status reported in a CMS message: database, system, recording and connection
 * figures, all kept as text except the connected-client count. It only reads; no method here
 * writes a message. Most fields take the last matching value. ConnectList and ConnectionType
 * instead accumulate every matching entry as comma-terminated text.
 */
using System;
using System.Collections;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    public class SystemInfoObj
    {
        public string    dbVersion;
        public string    dbDiskSpace;
        public string    dbStatus;
        public string    dbTablesCheck;
        public string    sysHDDUsage;
        public string    sysCPUUsage;
        public string    sysMemoryUsage;
        public string    sysOperation;
        public string    sysUpTime;
        public string    sysStartUpTime;
        public string    recHDDUsage;
        public string    recMemoryUsage;
        public string    recOperation;
        /// <summary>
        /// The only numeric field; parsed with int.Parse.
        /// </summary>
        public int connClientNo;
        /// <summary>
        /// Accumulates entries; for example "a" then "b" gives "a,b,", including the trailing
        /// comma.
        /// </summary>
        public string    connList;
        public string    connType;

        //Initial Object
        public SystemInfoObj()
        {
        
            // Starting from "" makes accumulation begin clean, but readCmsMsg never resets, so
            // reading a second message appends to the earlier connList and connType.
            dbVersion           = "";
            dbDiskSpace         = "";
            dbStatus            = "";
            dbTablesCheck       = "";
            sysHDDUsage         = "";
            sysCPUUsage         = "";
            sysMemoryUsage      = "";
            sysOperation        = "";
            sysUpTime           = "";
            sysStartUpTime      = "";
            recHDDUsage         = "";
            recMemoryUsage      = "";
            recOperation        = "";
            connClientNo        = 0;
            connList            = "";
            connType            = "";
        }

        //This method supports the ability to read information from the given CMS object and put into this object
        public void readCmsMsg(ArrayList parameter)
        {

            for (short j = 0; j < parameter.Count; j++)
            {
                Parameter p = (Parameter)parameter[j];
                if (p.name.Equals("DBVersion"))
                {
                    dbVersion = p.value;
                }
                if (p.name.Equals("DBDiskSpace"))
                {
                    dbDiskSpace = p.value;
                }
                if (p.name.Equals("DBStatus"))
                {
                    dbStatus = p.value;
                }
                if (p.name.Equals("DBTablesCheck"))
                {
                    dbTablesCheck = p.value;
                }

                if (p.name.Equals("SYSHDDUsage"))
                {
                    sysHDDUsage = p.value;
                }
                if (p.name.Equals("SYSCPUUsage"))
                {
                    sysCPUUsage = p.value;
                }
                if (p.name.Equals("SYSMemoryUsage"))
                {
                    sysMemoryUsage = p.value;
                }
                if (p.name.Equals("SYSOperation"))
                {
                    sysOperation = p.value;
                }
                if (p.name.Equals("SYSUpTime"))
                {
                    sysUpTime = p.value;
                }
                if (p.name.Equals("SYSStartUpTime"))
                {
                    sysStartUpTime = p.value;
                }

                if (p.name.Equals("RECHDDUsage"))
                {
                    recHDDUsage = p.value;
                }
                // Matches this parameter name exactly as spelled; changing the string stops
                // recMemoryUsage from being filled.
                if (p.name.Equals("RECMomeryUsage"))
                {
                    recMemoryUsage = p.value;

                }
                if (p.name.Equals("RECOperation"))
                {
                    recOperation = p.value;

                }

                if (p.name.Equals("ConnectClientNo"))
                {
                    // int.Parse throws on non-numeric text, and nothing here catches it.
                    connClientNo = int.Parse(p.value);

                }
                if (p.name.Equals("ConnectList"))
                {
                    connList += p.value;
                    connList += ',';

                }
                if (p.name.Equals("ConnectionType"))
                {
                    // Built the same way as connList, so the two lists line up by position only if
                    // the message pairs its entries.
                    connType += p.value;
                    connType += ',';
                }

            }
        }

        /// <summary>
        /// A plain holder of an ip and a type, with no behaviour of its own.
        /// </summary>
        public class ListConnection
        {           
            public string ip;
            public string type;

           
        }
    }


}
