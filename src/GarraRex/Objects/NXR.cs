/*
 * Holds one recorder's connection, login, frame-rate and throughput settings, and turns them into
 * a list of named text parameters and back. convertToCmsMsgParameters writes each setting under a
 * fixed name, and readCmsMsg matches those same names to set fields, so the two methods must be
 * changed together. In both, -1 and "" mean "unset" for the optional fields, and the password is
 * encrypted on the way out and decrypted on the way in. Clone and Equals give the same
 * field-by-field view for copying and comparing instances.
 */
using System;
using System.Collections;

namespace GarraRex.Objects
{
    /// <summary>
    /// Recorder settings. Fields left at "" or -1 are left out of outgoing messages, so the
    /// receiver does not change them.
    /// </summary>
    [Serializable]
    public class NXR : ICloneable, IEquatable<NXR>
    {
        //=========== Network mode (throughput type) ==================
        public enum ThroughputType
        {
            /// <summary>
            /// The numeric values are sent as they are in ThroughputType. Reordering the members
            /// changes what is on the wire.
            /// </summary>
            LAN,
            /// <summary>
            /// Broadband is 1, so it goes on the wire as "1" under ThroughputType.
            /// </summary>
            Broadband,
            /// <summary>
            /// Narrow is 2. GetStringFromThroughputType maps it to NARROWBAND, whose text differs
            /// from the member name, so Enum.ToString cannot stand in for that method.
            /// </summary>
            Narrow
        };

        /// <summary>
        /// These three strings are the display texts that GetStringFromThroughputType returns. They
        /// are not the values sent in messages, which carry the enum's integer.
        /// </summary>
        public const string LAN = "LAN";
        public const string BROADBAND = "Broadband";
        public const string NARROWBAND = "Narrowband";

        //=========== LAN throughput ==========
        public enum ThroughputList
        {
            /// <summary>
            /// Sent and read as its integer index, from 0 for 9.6 Kbps to 14 for 100 Mbps. Adding
            /// or reordering members breaks older peers.
            /// </summary>
            _9_6Kbps,
            _19_2Kbps,
            _32Kbps,
            _64Kbps,
            _128Kbps,
            _256Kbps,
            _512Kbps,
            /// <summary>
            /// Index 7, the constructor's default for narrowbandThroughput, sent as "7".
            /// </summary>
            _1Mbps,
            _3Mbps,
            _5Mbps,
            _10Mbps,
            _20Mbps,
            /// <summary>
            /// Index 12, the constructor's default for broadbandThroughput, sent as "12".
            /// </summary>
            _40Mbps,
            _80Mbps,
            /// <summary>
            /// Index 14, the highest member and the default for lanThroughput, sent as "14".
            /// </summary>
            _100Mbps
        }
        //=====================================
        public static DateTime DEFAULT_MIN_VALUE = DateTime.MinValue.AddYears(2000);

        /// <summary>
        /// An empty ID is left out of outgoing messages. readCmsMsg sets it from "NXR_ID".
        /// </summary>
        public string ID;
        public string name;
        /// <summary>
        /// IP, name and password must not be null, because convertToCmsMsgParameters calls Equals
        /// on them.
        /// </summary>
        public string IP;
        /// <summary>
        /// -1 marks the port as unset, so it is not sent. GetIPAndPort still appends whatever value
        /// is held here.
        /// </summary>
        public int port;
        public int maxCamera;
        /// <summary>
        /// Sent as "securityMode" "1" or "0". On reading, only the exact text "1" sets it to true.
        /// </summary>
        public bool isAdvancedSecurityMode;
        //==== //// SLink auth ========
        public string username;
        /// <summary>
        /// Holds the readable password. The encrypted form exists only inside a message, and Clone
        /// and Equals work on this readable value.
        /// </summary>
        public string password;
        //====================================

        public int deleted;

        //============ event serever ========
        public bool isSupportLiveStream;

        //======= NXR setting resolution ========
        public bool IsNeedToUpdateDetailedSetting = false;

        //============ Throughput ================
        public ThroughputType throughputType;
        /// <summary>
        /// Each of the three bands keeps its own rate, and all three are always sent, whichever
        /// band throughputType selects.
        /// </summary>
        public ThroughputList lanThroughput;
        public ThroughputList broadbandThroughput;
        public ThroughputList narrowbandThroughput;

        /// <summary>
        /// Each limit and ratio below uses -1 for "not sent". Any other value, including 0 or
        /// another negative, is sent, and values read back are stored with no range check.
        /// </summary>
        public int TotalFrameRateLimit;
        public int MXFrameRateLimit;
        public int NXFrameRateLimit;
        public int ONVIFFrameRateLimit;
        /// <summary>
        /// The constructor sets the three ratios to 8, 4 and 1, so they are sent unless a caller
        /// sets them to -1.
        /// </summary>
        public int HDFrameRateRatio;
        public int FullFrameRateRatio;
        public int QuadFrameRateRatio;

        /// <summary>
        /// Addresses recognised by IsSureLinkAddr are returned without a ":port" suffix.
        /// </summary>
        public string GetIPAndPort()
        {
            if (CalroZa.EnvironmentManager.IsSureLinkAddr(IP))
                return IP;
            return IP + ":" + port.ToString();
        }

        /// <summary>
        /// Any value other than LAN or Broadband, including one cast from an out-of-range integer,
        /// maps to Narrowband.
        /// </summary>
        public string GetStringFromThroughputType()
        {
            if (throughputType == ThroughputType.LAN)
                return LAN;
            else if (throughputType == ThroughputType.Broadband)
                return BROADBAND;
            else
                return NARROWBAND;
        }

        //====== Session =========
        private System.String m_formatStr = "yyyyMMdd HH:mm:ss:fff";
        /// <summary>
        /// The invariant culture keeps the LastUpdateTime text the same on every machine, whatever
        /// the local culture's calendar and digits.
        /// </summary>
        private System.Globalization.CultureInfo m_cultureInfo = System.Globalization.CultureInfo.InvariantCulture;

        /// <summary>
        /// The constructor later replaces this initial value with DateTime.Now, so a new instance
        /// carries the current local time and not DEFAULT_MIN_VALUE.
        /// </summary>
        public DateTime lastUpdateTime = NXR.DEFAULT_MIN_VALUE;
        //========================

        public String Ref_Code = "";
        /// <summary>
        /// The detail strings below are sent only while IsNeedToUpdateDetailedSetting is true, but
        /// readCmsMsg stores each one whenever its name arrives.
        /// </summary>
        public String Model = "";
        public String Serial_Num = "";
        public String Reg_Code = "";

        /// <summary>
        /// The three address lines are sent and read as separate parameters, and none of them is
        /// checked or joined.
        /// </summary>
        public String Address1 = "";
        public String Address2 = "";
        public String Address3 = "";
        public String Remarks = "";

        /// <summary>
        /// With these defaults a new instance produces 15 parameters: securityMode, Username, the
        /// seven frame-rate fields, the four throughput values, supportLiveStream and
        /// LastUpdateTime. ID, name, IP, port, maxCamera, password and the detail fields are left
        /// out.
        /// </summary>
        public NXR()
        {
            ID = System.String.Empty;
            name = System.String.Empty;
            IP = "";
            // -1 means "not set", so these fields are not sent.
            port = -1;
            maxCamera = -1;
            isAdvancedSecurityMode = false;
            isSupportLiveStream = false;
            //==== //// SLink auth ========
            username = "";
            password = "";

            //====================================

            deleted = 0;
            // TotalFrameRateLimit defaults to 0, not -1, so it is always sent unless a caller sets
            // it to -1.
            TotalFrameRateLimit = 0;
            // The non-negative defaults mean these fields are sent as "12", "25", "30", "8", "4"
            // and "1" unless a caller sets them to -1.
            MXFrameRateLimit = 12;
            NXFrameRateLimit = 25;
            ONVIFFrameRateLimit = 30;
            HDFrameRateRatio = 8;
            FullFrameRateRatio = 4;
            QuadFrameRateRatio = 1;
            //==========
            throughputType = ThroughputType.LAN;
            // The three band defaults are sent as "14", "12" and "7", and ThroughputType is sent
            // as "0".
            lanThroughput = ThroughputList._100Mbps;
            broadbandThroughput = ThroughputList._40Mbps;
            narrowbandThroughput = ThroughputList._1Mbps;            

            // DateTime.Now is local time, and the outgoing format carries no time zone, so the
            // text is read as local time.
            lastUpdateTime = System.DateTime.Now;
            //=========
            Ref_Code = "";
            Model = "";
            Serial_Num = "";
            Reg_Code = "";

            Address1 = "";
            Address2 = "";
            Address3 = "";
            Remarks = "";

            Reg_Code = "";
        }       

        /// <summary>
        /// Builds name/value parameters. Optional fields are added only when set, and the flags and
        /// throughput values are always added.
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // The list holds CmsMsg.Parameter items in the order they are added. readCmsMsg
            // matches by name, so this order does not matter to it.
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();

            CmsMsg.Parameter param;
            // ID is compared with != and not Equals, so it is the only string check here that does
            // not call a method on the field.
            if (ID != System.String.Empty)
            {
                param = new CmsMsg.Parameter("NXR_ID", ID);
                parameters.Add(param);
            }
            if (!name.Equals(System.String.Empty))
            {
                param = new CmsMsg.Parameter("NXRName", name);
                parameters.Add(param);
            }
            //no need to reset, -1 for not update
            if (!IP.Equals(""))
            {
                param = new CmsMsg.Parameter("IP", IP);
                parameters.Add(param);
            }
            // For example, port 8000 adds "Port" "8000", while the default -1 adds nothing.
            if (port != -1)
            {
                param = new CmsMsg.Parameter("Port", port.ToString());
                parameters.Add(param);
            }
            if (maxCamera != -1)
            {
                param = new CmsMsg.Parameter("MaxCamera", maxCamera.ToString());
                parameters.Add(param);
            }
            // The flag is always sent, so there is no "unset" state for it. Leaving it false sends
            // "0".
            param = new CmsMsg.Parameter("securityMode", isAdvancedSecurityMode ? "1" : "0");
            parameters.Add(param);

            {
                // Username is always sent, even when it is empty, so an empty value can clear it
                // on the receiver.
                param = new CmsMsg.Parameter("Username", username);
                parameters.Add(param);
            }
            // Only the encrypted form is sent. An empty password is left out, so the stored one is
            // not replaced.
            if (!password.Equals(""))
            {
                // A new encryptor is made on each call, and the result replaces the readable text
                // only in the message, not in the field.
                global::IC.Encryption enc = new global::IC.Encryption();
                String encrypted_passwrod = enc.Encrypt(password);

                param = new CmsMsg.Parameter("Password", encrypted_passwrod);
                parameters.Add(param);
            }

            /*********** Throughput **************/
            if (TotalFrameRateLimit != -1)
            {
                param = new CmsMsg.Parameter("TotalFrameRateLimit", TotalFrameRateLimit.ToString());
                parameters.Add(param);
            }
            // MXFrameRateLimit follows the same -1 rule as TotalFrameRateLimit, as do the other
            // limits and ratios below.
            if (MXFrameRateLimit != -1)
            {
                param = new CmsMsg.Parameter("MXFrameRateLimit", MXFrameRateLimit.ToString());
                parameters.Add(param);
            }
            if (NXFrameRateLimit != -1)
            {
                param = new CmsMsg.Parameter("NXFrameRateLimit", NXFrameRateLimit.ToString());
                parameters.Add(param);
            }
            if (ONVIFFrameRateLimit != -1)
            {
                param = new CmsMsg.Parameter("ONVIFFrameRateLimit", ONVIFFrameRateLimit.ToString());
                parameters.Add(param);
            }
            if (HDFrameRateRatio != -1)
            {
                param = new CmsMsg.Parameter("HDFrameRateRatio", HDFrameRateRatio.ToString());
                parameters.Add(param);
            }
            if (FullFrameRateRatio != -1)
            {
                param = new CmsMsg.Parameter("FullFrameRateRatio", FullFrameRateRatio.ToString());
                parameters.Add(param);
            }
            if (QuadFrameRateRatio != -1)
            {
                param = new CmsMsg.Parameter("QuadFrameRateRatio", QuadFrameRateRatio.ToString());
                parameters.Add(param);
            }

            // Enums are sent as integers, and readCmsMsg casts them back without any range check.
            param = new CmsMsg.Parameter("LanThroughput", ((int)lanThroughput).ToString());
            // With the defaults this line adds "LanThroughput" "14", the index of _100Mbps.
            parameters.Add(param);
            param = new CmsMsg.Parameter("BroadbandThroughput", ((int)broadbandThroughput).ToString());
            parameters.Add(param);
            param = new CmsMsg.Parameter("NarrowbandThroughput", ((int)narrowbandThroughput).ToString());
            parameters.Add(param);
            // The type goes last among the throughput values: "0" for LAN, "1" for Broadband, "2"
            // for Narrow.
            param = new CmsMsg.Parameter("ThroughputType", ((int)throughputType).ToString());
            parameters.Add(param);
            /*************************************/

            param = new CmsMsg.Parameter("supportLiveStream", isSupportLiveStream ? "1" : "0");
            // Sent as "1" or "0" and read back as true only for "1", like securityMode.
            parameters.Add(param);

            // Always sent. The text is a four-digit year, month and day, a space, then 24-hour
            // time with the milliseconds after a colon.
            param = new CmsMsg.Parameter("LastUpdateTime", lastUpdateTime.ToString(m_formatStr, m_cultureInfo));
            parameters.Add(param);

            // Detail fields are sent only when this flag is set, because empty strings in them
            // would otherwise overwrite stored values.
            if (IsNeedToUpdateDetailedSetting)
            {
                // Each detail string is added even when it is empty, so with the flag set, ""
                // replaces the stored value on the receiver.
                param = new CmsMsg.Parameter("Ref_Code", Ref_Code);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Serial_Num", Serial_Num);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Address1", Address1);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Address2", Address2);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Address3", Address3);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Model", Model);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Remarks", Remarks);
                parameters.Add(param);

                param = new CmsMsg.Parameter("Reg_Code", Reg_Code);
                parameters.Add(param);
            }

            // The caller gets a new list on each call, so changing it does not affect this object.
            return parameters;
        }

        /// <summary>
        /// Unknown names are ignored, and a repeated name keeps its last value. Convert.ToInt32
        /// throws on text that is not numeric, which stops the loop part way through.
        /// </summary>
        public void readCmsMsg(System.Collections.ArrayList parameters)
        {
            // Only the fields named in the list change. Every other field keeps its current value,
            // so a partial list updates only part of the object.
            for (short i = 0; i < parameters.Count; i++)
            {
                // Each item must be a CmsMsg.Parameter. Any other item type makes this cast throw.
                CmsMsg.Parameter param = (CmsMsg.Parameter)parameters[i];
                // String.Equals compares the text exactly, with case, so "nxr_id" is not matched
                // and is ignored.
                if (param.name.Equals("NXR_ID"))
                {
                    ID = param.value;
                }
                else if (param.name.Equals("NXRName"))
                {
                    name = param.value;
                }
                else if (param.name.Equals("Deleted"))
                {
                    // "Deleted" is read here but never written by convertToCmsMsgParameters.
                    deleted = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("IP"))
                {
                    IP = param.value;
                }
                else if (param.name.Equals("MaxCamera"))
                {
                    maxCamera = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("supportLiveStream"))
                {
                    // Text such as "true" or "01" gives false, since only "1" matches.
                    isSupportLiveStream = param.value.ToString() == "1" ? true : false;
                }
                else if (param.name.Equals("securityMode"))
                {
                    isAdvancedSecurityMode = param.value.ToString() == "1" ? true : false;
                }
                else if (param.name.Equals("Username"))
                {
                    username = param.value;
                }
                else if (param.name.Equals("Password"))
                {
                    // A new decryptor is made for each "Password" parameter, and the readable
                    // result is what gets stored.
                    global::IC.Encryption enc = new global::IC.Encryption();
                    // Reverses the encryption done in convertToCmsMsgParameters.
                    String decrypted_passwrod = enc.Decrypt(param.value.ToString());
                    password = decrypted_passwrod;
                }
                else if (param.name.Equals("Port"))
                {
                    // For example, "8000" sets port to 8000, while "-1" sets it back to the unset
                    // state.
                    port = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("TotalFrameRateLimit"))
                {
                    TotalFrameRateLimit = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("MXFrameRateLimit"))
                {
                    MXFrameRateLimit = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("NXFrameRateLimit"))
                {
                    NXFrameRateLimit = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("ONVIFFrameRateLimit"))
                {
                    ONVIFFrameRateLimit = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("HDFrameRateRatio"))
                {
                    HDFrameRateRatio = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("FullFrameRateRatio"))
                {
                    FullFrameRateRatio = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("QuadFrameRateRatio"))
                {
                    QuadFrameRateRatio = Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("LanThroughput"))
                {
                    // The cast does not check the range. "14" gives _100Mbps, and "20" is stored
                    // as an undefined value 20 without an error.
                    lanThroughput = (ThroughputList)Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("BroadbandThroughput"))
                {
                    broadbandThroughput = (ThroughputList)Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("NarrowbandThroughput"))
                {
                    narrowbandThroughput = (ThroughputList)Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("ThroughputType"))
                {
                    // An out-of-range value such as "5" is stored as is.
                    // GetStringFromThroughputType then reports it as Narrowband.
                    throughputType = (ThroughputType)Convert.ToInt32(param.value);
                }
                else if (param.name.Equals("LastUpdateTime"))
                {
                    // The timestamp text is parsed by Helper.ParseDateTimeByDBFormat rather than
                    // with m_formatStr here.
                    lastUpdateTime = Helper.ParseDateTimeByDBFormat(param.value);
                }
                else if (param.name.Equals("Ref_Code"))
                {
                    // Each detail string is stored as received, so an empty value clears the
                    // field.
                    Ref_Code = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Model"))
                {
                    Model = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Serial_Num"))
                {
                    Serial_Num = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Reg_Code"))
                {
                    Reg_Code = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Address1"))
                {
                    Address1 = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Address2"))
                {
                    Address2 = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Address3"))
                {
                    Address3 = Convert.ToString(param.value);
                }
                else if (param.name.Equals("Remarks"))
                {
                    Remarks = Convert.ToString(param.value);
                }
            }
        }

        /// <summary>
        /// Copies every field except IsNeedToUpdateDetailedSetting, which the new instance leaves
        /// at its default.
        /// </summary>
        public Object Clone()
        {
            // The new instance first runs the constructor, so any field not assigned below keeps
            // its constructor default, and lastUpdateTime is then overwritten with the source's
            // time.
            NXR copy = new NXR();
            copy.ID = this.ID;
            copy.name = this.name;
            copy.IP = this.IP;
            copy.port = this.port;
            copy.maxCamera = this.maxCamera;
            // The readable password is copied, so the clone can rebuild the same encrypted
            // parameter.
            copy.password = this.password;
            copy.deleted = this.deleted;
            //=========
            copy.TotalFrameRateLimit = this.TotalFrameRateLimit;
            copy.MXFrameRateLimit = this.MXFrameRateLimit;
            copy.NXFrameRateLimit = this.NXFrameRateLimit;
            copy.ONVIFFrameRateLimit = this.ONVIFFrameRateLimit;
            copy.HDFrameRateRatio = this.HDFrameRateRatio;
            copy.FullFrameRateRatio = this.FullFrameRateRatio;
            copy.QuadFrameRateRatio = this.QuadFrameRateRatio;
            //============
            copy.throughputType = this.throughputType;
            copy.lanThroughput = this.lanThroughput;
            copy.broadbandThroughput = this.broadbandThroughput;
            copy.narrowbandThroughput = this.narrowbandThroughput;
            //=========
            copy.isAdvancedSecurityMode = this.isAdvancedSecurityMode;
            copy.isSupportLiveStream = this.isSupportLiveStream;
            //=====  SLink auth ======
            copy.username = this.username;
            //=========
            copy.lastUpdateTime = this.lastUpdateTime;
            //===========
            copy.Ref_Code = this.Ref_Code;
            copy.Model = this.Model;
            copy.Serial_Num = this.Serial_Num;
            copy.Address1 = this.Address1;
            copy.Address2 = this.Address2;
            copy.Address3 = this.Address3;
            copy.Remarks = this.Remarks;
            copy.Reg_Code = this.Reg_Code;
            // Strings are copied by reference, which is enough because .NET strings are immutable.
            return copy;
        }

        /// <summary>
        /// Throws when other is null. Compares the same fields that Clone copies, with
        /// lastUpdateTime included, so a changed timestamp alone makes two objects unequal.
        /// </summary>
        public Boolean Equals(NXR other)
        {
            // Checks stop at the first field that differs. String fields use ==, which compares
            // the text, and two nulls compare as equal.
            if (other.ID != this.ID) return false;
            if (other.name != this.name) return false;
            if (other.IP != this.IP) return false;
            if (other.port != this.port) return false;
            if (other.maxCamera != this.maxCamera) return false;
            if (other.password != this.password) return false;
            if (other.deleted != this.deleted) return false;
            if (other.TotalFrameRateLimit != this.TotalFrameRateLimit) return false;
            if (other.MXFrameRateLimit != this.MXFrameRateLimit) return false;
            if (other.NXFrameRateLimit != this.NXFrameRateLimit) return false;
            if (other.HDFrameRateRatio != this.HDFrameRateRatio) return false;
            if (other.FullFrameRateRatio != this.FullFrameRateRatio) return false;
            if (other.QuadFrameRateRatio != this.QuadFrameRateRatio) return false;
            if (other.ONVIFFrameRateLimit != this.ONVIFFrameRateLimit) return false;
            if (other.throughputType != this.throughputType) return false;
            if (other.lanThroughput != this.lanThroughput) return false;
            if (other.broadbandThroughput != this.broadbandThroughput) return false;
            if (other.narrowbandThroughput != this.narrowbandThroughput) return false;
            if (other.username != this.username) return false;
            if (other.isAdvancedSecurityMode != this.isAdvancedSecurityMode) return false;
            if (other.isSupportLiveStream != this.isSupportLiveStream) return false;
            // DateTime == compares ticks only, so the same clock time with a different Kind still
            // counts as equal.
            if (other.lastUpdateTime != this.lastUpdateTime) return false;
            if (other.Ref_Code != this.Ref_Code) return false;
            if (other.Reg_Code != this.Reg_Code) return false;
            if (other.Remarks != this.Remarks) return false;
            if (other.Serial_Num != this.Serial_Num) return false;
            if (other.Address1 != this.Address1) return false;
            if (other.Address2 != this.Address2) return false;
            if (other.Address3 != this.Address3) return false;
            if (other.Model != this.Model) return false;
            // True only when every compared field matches, so a fresh Clone compares equal to its
            // source.
            return true;
        }

    }
}
