/*
 * Two connection records, one for a user connection and one for a Txer connection, each convert to
 * and from two forms: a '+'-joined list of key=value pairs and an ArrayList of CmsMsg.Parameter
 * name/value pairs. The parameter writers emit only fields that differ from their constructor
 * defaults and write timestamps with a fixed invariant-culture pattern. The readers match names
 * exactly and map status text back to enum members by comparing it with each member's name. For
 * the Txer record the two forms use different key spellings, so one form's reader cannot read the
 * other form's output.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Globalization;
using System.Threading;

namespace GarraRex.Objects
{
    /// <summary>
    /// Fields are public and could be set to null, but both writers call methods on the string
    /// fields, so those fields must stay non-null before converting.
    /// </summary>
    public class UserConnectionObj
    {
        public string clientID;
        public string userID;
        public string siteID;
        public UserConnectionState state;
        public UserConnectionType type;
        public DateTime centerDateTime;
        public DateTime siteDateTime;
        public string remarks;
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Timestamps are written with this pattern: an eight-digit year, month and day, a space,
        /// then 24-hour time to the second. Pairing it with InvariantCulture keeps the text
        /// independent of the machine's culture.
        /// </summary>
        private string format = "yyyyMMdd HH:mm:ss";

        public UserConnectionObj()
        {
            clientID = string.Empty;
            userID = string.Empty;
            siteID = string.Empty;
            remarks = string.Empty;
            state = UserConnectionState.NotDefined;
            type = UserConnectionType.NotDefined;
            centerDateTime = new DateTime();
            siteDateTime = new DateTime();
        }

        /// <summary>
        /// Writes only three fields, as
        /// User_ID=&lt;userID&gt;+Site_ID=&lt;siteID&gt;+Status=&lt;state name&gt;. clientID, type,
        /// both times and remarks are not carried, and a '+' or '=' inside an ID would split
        /// differently when read back.
        /// </summary>
        public string convertToString()
        {
            string str = string.Empty;
            str += "User_ID" + "=" + userID + "+";
            str += "Site_ID" + "=" + siteID + "+";
            str += "Status" + "=" + state.ToString();
            return str;
        }

        /// <summary>
        /// Parses the convertToString format. A piece is used only when splitting it on '=' yields
        /// exactly two parts, so empty or malformed pieces are skipped, and fields whose key is
        /// absent keep their current values.
        /// </summary>
        public void readFromString(string str)
        {
            string[] sArray = str.Split('+');

            foreach (string s in sArray)
            {
                string[] ss = s.Split('=');

                if (ss.Length == 2)
                {
                    if (ss[0].Equals("User_ID"))
                    {
                        this.userID = ss[1];
                        continue;
                    }

                    if (ss[0].Equals("Site_ID"))
                    {
                        this.siteID = ss[1];
                        continue;
                    }

                    // Only five state names are recognised here, and any other Status text, such
                    // as NotDefined, leaves state as it was. For example,
                    // User_ID=u1+Site_ID=s2+Status=Connected sets userID to u1, siteID to s2 and
                    // state to Connected.
                    if (ss[0].Equals("Status"))
                    {
                        if (ss[1].Equals(UserConnectionState.Connected.ToString()))
                        {
                            this.state = UserConnectionState.Connected;
                            continue;
                        }

                        if (ss[1].Equals(UserConnectionState.Connecting.ToString()))
                        {
                            this.state = UserConnectionState.Connecting;
                            continue;
                        }

                        if (ss[1].Equals(UserConnectionState.Disconnected.ToString()))
                        {
                            this.state = UserConnectionState.Disconnected;
                            continue;
                        }

                        if (ss[1].Equals(UserConnectionState.Disconnecting.ToString()))
                        {
                            this.state = UserConnectionState.Disconnecting;
                            continue;
                        }

                        if (ss[1].Equals(UserConnectionState.PutOnHold.ToString()))
                        {
                            this.state = UserConnectionState.PutOnHold;
                            continue;
                        }

                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a parameter for each field that is not at its starting value, in the fixed order
        /// WriterClientID, Site_ID, User_ID, Status, Type, CenterDateTime, SiteDateTime, Remarks.
        /// An object fresh from the constructor yields an empty list.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            if (!clientID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("WriterClientID", clientID);
                parameters.Add(parameter);
            }

            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(parameter);
            }

            if (!userID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_ID", userID);
                parameters.Add(parameter);
            }

            if (state != UserConnectionState.NotDefined)
            {
                parameter = new CmsMsg.Parameter("Status", state.ToString());
                parameters.Add(parameter);
            }

            if (type != UserConnectionType.NotDefined)
            {
                parameter = new CmsMsg.Parameter("Type", type.ToString());
                parameters.Add(parameter);
            }

            // A timestamp counts as unset when its default ToString text, in the current culture,
            // matches that of new DateTime(). It is therefore compared only to the precision that
            // text shows, and set values are written with the fixed pattern instead.
            if (!centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                parameter = new CmsMsg.Parameter("CenterDateTime",
                    centerDateTime.ToString(this.format, m_cultureInfo));
                parameters.Add(parameter);
            }

            if (!siteDateTime.ToString().Equals(new DateTime().ToString()))
            {
                parameter = new CmsMsg.Parameter("SiteDateTime",
                    siteDateTime.ToString(this.format, m_cultureInfo));
                parameters.Add(parameter);
            }

            if (!remarks.Equals(String.Empty))
            {
                parameter = new CmsMsg.Parameter("Remarks", remarks);
                parameters.Add(parameter);
            }

            return parameters;
        }

        /// <summary>
        /// Updates this object in place from the list and returns it. Names with no case are
        /// ignored, and fields not named in the list keep their present values. Each element is
        /// cast to CmsMsg.Parameter, so an element of any other type throws out of this method, as
        /// nothing here catches it.
        /// </summary>
        public UserConnectionObj readParameters(ArrayList parameters)
        {
            for (short i = 0; i < parameters.Count; i++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[i];

                switch (parameter.name)
                {
                    case "WriterClientID":
                        this.clientID = parameter.value;
                        // Inside the switch, continue moves straight to the next list element.
                        continue;


                    case "Site_ID":
                        this.siteID = parameter.value;
                        continue;

                    case "User_ID":
                        this.userID = parameter.value;
                        continue;

                    // Accepts nine state names, including the Remarks values and ClearAlarm that
                    // readFromString does not know. A name that matches none of them leaves state
                    // unchanged.
                    case "Status":
                        if (parameter.value.ToString().Equals(UserConnectionState.Connected.ToString()))
                        {
                            this.state = UserConnectionState.Connected;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.Connecting.ToString()))
                        {
                            this.state = UserConnectionState.Connecting;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.Disconnected.ToString()))
                        {
                            this.state = UserConnectionState.Disconnected;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.Disconnecting.ToString()))
                        {
                            this.state = UserConnectionState.Disconnecting;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.PutOnHold.ToString()))
                        {
                            this.state = UserConnectionState.PutOnHold;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.RemarksNone.ToString()))
                        {
                            this.state = UserConnectionState.RemarksNone;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.RemarksActivation.ToString()))
                        {
                            this.state = UserConnectionState.RemarksActivation;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.RemarksFalseEvent.ToString()))
                        {
                            this.state = UserConnectionState.RemarksFalseEvent;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionState.ClearAlarm.ToString()))
                        {
                            this.state = UserConnectionState.ClearAlarm;
                            continue;
                        }
                        continue;

                    case "Type":
                        if (parameter.value.ToString().Equals(UserConnectionType.Direct.ToString()))
                        {
                            this.type = UserConnectionType.Direct;
                            continue;
                        }
                        if (parameter.value.ToString().Equals(UserConnectionType.Dialback.ToString()))
                        {
                            this.type = UserConnectionType.Dialback;
                            continue;
                        }
                        continue;

                    case "CenterDateTime":
                        // Stores whatever Helper.ParseDateTime returns for the text; the writer
                        // produces that text with the yyyyMMdd HH:mm:ss pattern.
                        this.centerDateTime = Helper.ParseDateTime(parameter.value);
                        continue;

                    case "SiteDateTime":
                        this.siteDateTime = Helper.ParseDateTime(parameter.value);
                        continue;

                    case "Remarks":
                        this.remarks = parameter.value;
                        continue;
                }
            }
            return this;
        }
    }

    /// <summary>
    /// Follows the same pattern as UserConnectionObj for a Txer connection and adds operation,
    /// light and lock fields. Its string form uses lower-case keys, while its parameter form uses
    /// Site_ID, Status and similar names.
    /// </summary>
    public class TxerConnectionObj
    {
        public string serverID;
        public string siteID;
        public string userID;
        public DateTime siteDateTime;
        public DateTime centerDateTime;
        public TxerConnectionState state;
        public TxerConnectionType type;
        public TxerConnectionOperation operation;
        /// <summary>
        /// light starts at No and txerlock at NotDefined, and the parameter writer treats exactly
        /// these values as unset.
        /// </summary>
        public LightStatus light;
        public TxerLock txerlock;
        private CultureInfo m_cultureInfo = CultureInfo.InvariantCulture;
        private string format = "yyyyMMdd HH:mm:ss";

        /// <summary>
        /// centerDateTime is not assigned here and keeps the default DateTime, which the parameter
        /// writer also treats as unset.
        /// </summary>
        public TxerConnectionObj()
        {
            serverID = string.Empty;
            siteID = string.Empty;
            userID = string.Empty;
            siteDateTime = new DateTime();
            state = TxerConnectionState.NotDefined;
            type = TxerConnectionType.NotDefined;
            operation = TxerConnectionOperation.NotDefined;
            light = LightStatus.No;
            txerlock = TxerLock.NotDefined;
        }

        /// <summary>
        /// Writes serverID, siteID, state, operation and type with lower-case keys, for example
        /// serverID=A+siteID=B+state=Connected+operation=Realtime+type=Direct. userID, both times,
        /// light and lock are not included.
        /// </summary>
        public string convertToString()
        {
            string str = string.Empty;
            str += "serverID" + "=" + serverID + "+";
            str += "siteID" + "=" + siteID + "+";

            str += "state" + "=" + state.ToString() + "+";
            str += "operation" + "=" + operation.ToString() + "+";
            str += "type" + "=" + type.ToString();

            return str;
        }

        /// <summary>
        /// Reads the lower-case keys of convertToString, recognising six state names, two
        /// operations and two types. Any other value or key leaves the matching field unchanged,
        /// and userID is never set from this form.
        /// </summary>
        public void readFromString(string str)
        {
            string[] sArray = str.Split('+');

            foreach (string s in sArray)
            {
                string[] ss = s.Split('=');

                if (ss.Length == 2)
                {
                    if (ss[0].Equals("serverID"))
                    {
                        this.serverID = ss[1];
                        continue;
                    }

                    if (ss[0].Equals("siteID"))
                    {
                        this.siteID = ss[1];
                        continue;
                    }

                    if (ss[0].Equals("state"))
                    {
                        if (ss[1].Equals(TxerConnectionState.Connected.ToString()))
                        {
                            this.state = TxerConnectionState.Connected;
                            continue;
                        }
                        if (ss[1].Equals(TxerConnectionState.Connecting.ToString()))
                        {
                            this.state = TxerConnectionState.Connecting;
                            continue;
                        }
                        if (ss[1].Equals(TxerConnectionState.Disconnected.ToString()))
                        {
                            this.state = TxerConnectionState.Disconnected;
                            continue;
                        }
                        if (ss[1].Equals(TxerConnectionState.Disconnecting.ToString()))
                        {
                            this.state = TxerConnectionState.Disconnecting;
                            continue;
                        }
                       
                        if (ss[1].Equals(TxerConnectionState.Error.ToString()))
                        {
                            this.state = TxerConnectionState.Error;
                            continue;
                        }
                        if (ss[1].Equals(TxerConnectionState.Timeout.ToString()))
                        {
                            this.state = TxerConnectionState.Timeout;
                            continue;
                        }
                        continue;
                    }

                    if (ss[0].Equals("operation"))
                    {
                        // These checks are not chained, but because the enum names differ, at most
                        // one of them matches before continue.
                        if (ss[1].Equals(TxerConnectionOperation.Playback.ToString()))
                        {
                            this.operation = TxerConnectionOperation.Playback;
                        }

                        if (ss[1].Equals(TxerConnectionOperation.Realtime.ToString()))
                        {
                            this.operation = TxerConnectionOperation.Realtime;
                        }
                        continue;
                    }

                    if (ss[0].Equals("type"))
                    {
                        if (ss[1].Equals(TxerConnectionType.Dialback.ToString()))
                        {
                            this.type = TxerConnectionType.Dialback;
                        }

                        if (ss[1].Equals(TxerConnectionType.Direct.ToString()))
                        {
                            this.type = TxerConnectionType.Direct;
                        }
                        continue;
                    }
                }
            }
        }

        /// <summary>
        /// Emits parameters in the order serverID, Site_ID, User_ID, SiteDateTime, CenterDateTime,
        /// Status, Type, Light, Operation, Lock. Empty strings, default timestamps, NotDefined
        /// enums and a light of No are skipped.
        /// </summary>
        public ArrayList convertToCmsMsgParameters()
        {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter parameter;

            if (!serverID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("serverID", serverID);
                parameters.Add(parameter);
            }

            if (!siteID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", siteID);
                parameters.Add(parameter);
            }
            if (!userID.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("User_ID", userID);
                parameters.Add(parameter);
            }
            if (!siteDateTime.ToString().Equals(new DateTime().ToString()))
            {
                parameter = new CmsMsg.Parameter("SiteDateTime", siteDateTime.ToString(this.format, m_cultureInfo));
                parameters.Add(parameter);
            }
            if (!centerDateTime.ToString().Equals(new DateTime().ToString()))
            {
                parameter = new CmsMsg.Parameter("CenterDateTime", centerDateTime.ToString(this.format, m_cultureInfo));
                parameters.Add(parameter);
            }

            if (state != TxerConnectionState.NotDefined)
            {
                parameter = new CmsMsg.Parameter("Status", state.ToString());
                parameters.Add(parameter);
            }

            if (type != TxerConnectionType.NotDefined)
            {
                parameter = new CmsMsg.Parameter("Type", type.ToString());
                parameters.Add(parameter);
            }

            // Because a light of No is left out, a reader that sees no Light parameter still gets
            // No from its own defaults.
            if (!light.Equals(LightStatus.No))
            {
                parameter = new CmsMsg.Parameter("Light", light.ToString());
                parameters.Add(parameter);
            }

            if (operation != TxerConnectionOperation.NotDefined)
            {
                parameter = new CmsMsg.Parameter("Operation", operation.ToString());
                parameters.Add(parameter);
            }

            if (!txerlock.Equals(TxerLock.NotDefined))
            {
                parameter = new CmsMsg.Parameter("Lock", txerlock.ToString());
                parameters.Add(parameter);
            }
            return parameters;
        }

        /// <summary>
        /// Builds and returns a new object and leaves this one untouched, so fields absent from the
        /// list take the constructor defaults. Any exception, including a failed cast or a null
        /// list, is caught and its message and stack trace are logged. The object is then returned
        /// holding whatever was set before the failure.
        /// </summary>
        public TxerConnectionObj readParameters(ArrayList parameters)
        {
            TxerConnectionObj txerObj = new TxerConnectionObj();

            try
            {
                for (short i = 0; i < parameters.Count; i++)
                {
                    CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[i];

                    switch (parameter.name)
                    {
                        case "serverID":
                            txerObj.serverID = parameter.value;
                            continue;

                        case "Site_ID":
                            txerObj.siteID = parameter.value;
                            continue;

                        case "User_ID":
                            txerObj.userID = parameter.value;
                            continue;

                        case "SiteDateTime":
                            txerObj.siteDateTime = Helper.ParseDateTime(parameter.value);
                            continue;

                        case "CenterDateTime":
                            txerObj.centerDateTime = Helper.ParseDateTime(parameter.value);
                            continue;

                        case "Status":
                            // Each state name is tested in turn without an early exit. The names
                            // are distinct, so at most one assignment happens, and unknown text
                            // leaves state at NotDefined.
                            if (parameter.value.ToString().Equals(TxerConnectionState.Connected.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Connected;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionState.Connecting.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Connecting;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionState.Disconnected.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Disconnected;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionState.Disconnecting.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Disconnecting;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionState.Error.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Error;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionState.Timeout.ToString()))
                            {
                                txerObj.state = TxerConnectionState.Timeout;
                            }
                            continue;

                        case "Type":
                            if (parameter.value.ToString().Equals(TxerConnectionType.Dialback.ToString()))
                            {
                                txerObj.type = TxerConnectionType.Dialback;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionType.Direct.ToString()))
                            {
                                txerObj.type = TxerConnectionType.Direct;
                            }
                            continue;

                        case "Light":
                            // Light accepts No explicitly, so an incoming No gives the same result
                            // as having no Light parameter at all.
                            if (parameter.value.Equals(LightStatus.No.ToString()))
                            {
                                txerObj.light = LightStatus.No;
                            }
                            if (parameter.value.Equals(LightStatus.Green.ToString()))
                            {
                                txerObj.light = LightStatus.Green;
                            }
                            if (parameter.value.Equals(LightStatus.Red.ToString()))
                            {
                                txerObj.light = LightStatus.Red;
                            }
                            if (parameter.value.Equals(LightStatus.Yellow.ToString()))
                            {
                                txerObj.light = LightStatus.Yellow;
                            }
                            continue;

                        case "Lock":
                            if (parameter.value.Equals(TxerLock.Lock.ToString()))
                            {
                                txerObj.txerlock = TxerLock.Lock;
                            }
                            if (parameter.value.Equals(TxerLock.Unlock.ToString()))
                            {
                                txerObj.txerlock = TxerLock.Unlock;
                            }
                            continue;

                        case "Operation":
                            if (parameter.value.ToString().Equals(TxerConnectionOperation.Playback.ToString()))
                            {
                                txerObj.operation = TxerConnectionOperation.Playback;
                            }
                            if (parameter.value.ToString().Equals(TxerConnectionOperation.Realtime.ToString()))
                            {
                                txerObj.operation = TxerConnectionOperation.Realtime;
                            }
                            continue;
                        // Names with no case are written to the debug log. break leaves only the
                        // switch, so the loop carries on with the next element.
                        default:
                            DebugTools.DebugLog.WriteLine(this, parameter.name);
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                DebugTools.DebugLog.WriteExceptionLine(this, ex.Message);
                DebugTools.DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }
            return txerObj;
        }
    }
}
