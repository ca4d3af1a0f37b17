using System.Collections;
using System.Xml.Serialization;

namespace GarraRex
{
    /// <summary>
    /// XML message envelope
    /// </summary>
    [XmlRoot("CMSMSG")]
    public class CmsMsg
    {
        /// <summary>
        /// XmlSerializer writes these public fields as the HEADER, BODY and ERROR child elements of
        /// CMSMSG. Renaming an attribute value changes the wire format that the other end parses.
        /// </summary>
        [XmlElement("HEADER")]
        public Header header;
        [XmlElement("BODY")]
        public Body body;
        [XmlElement("ERROR")]
        public Error error;

        /// <summary>
        /// All three parts are created here, so a new message always serializes with empty HEADER,
        /// BODY and ERROR elements. XmlSerializer leaves out null fields, so without this they
        /// would be missing.
        /// </summary>
        public CmsMsg()
        {
            header = new Header();
            body = new Body();
            error = new Error();
        }

        /// <summary>
        /// Message header
        /// </summary>
        public class Header
        {
            [XmlElement("CLIENT")]
            public string client;
            [XmlElement("MSG_ID")]
            public string msg_id;
            [XmlElement("NETWORK_TYPE")]
            public string network_type;

            public Header()
            {
                client = string.Empty;
                msg_id = string.Empty;
                network_type = string.Empty;
            }
        }

        /// <summary>
        /// Message body
        /// </summary>
        public class Body
        {
            [XmlElement("COMMAND")]
            public string command;
            /// <summary>
            /// Only Parameter items are declared for this ArrayList. Adding any other type makes
            /// XmlSerializer fail when it writes the message.
            /// </summary>
            [XmlArray("PARAMETERS")]
            [XmlArrayItem("PARAM", typeof(Parameter))]
            public ArrayList parameters;

            public Body()
            {
                command = string.Empty;
                parameters = new ArrayList();
            }
        }

        /// <summary>
        /// Name and value of a parameter
        /// </summary>
        public class Parameter
        {
            [XmlAttribute("NAME")]
            public string name;
            [XmlAttribute("VALUE")]
            public string value;

            /// <summary>
            /// XmlSerializer needs a public parameterless constructor to rebuild PARAM elements on
            /// read.
            /// </summary>
            public Parameter()
            {
            }

            public Parameter(string name, string value)
            {
                this.name = name;
                this.value = value;
            }
        }

        /// <summary>
        /// Error part of the message
        /// </summary>
        public class Error
        {
            [XmlElement("ERROR_MSG")]
            public string error_msg;

            public Error()
            {
                error_msg = string.Empty;
            }
        }

        /// <summary>
        /// Names of PARAM elements that requests carry; the request processor reads them under
        /// these names (the Site_ID, Group_ID ... columns, and ConnectToDB's SQLCEPath and SQLCEPassw).
        /// </summary>
        public static class CmsMsgContent
        {
            public const string SQLCEPath_Para = "SQLCEPath";
            public const string SQLCEPassw_Para = "SQLCEPassw";
            public const string Site_ID_Para = "Site_ID";
            public const string Group_ID_Para = "Group_ID";
            public const string NXR_ID_Para = "NXR_ID";
            public const string SiteMap_ID_Para = "SiteMap_ID";
            public const string SiteCheck_Para = "SiteCheck";
            public const string NetworkType_Para = "NetworkType";
            public const string Type_Para = "Type";
        }

        /// <summary>
        /// The results that the acknowledgements report: 0 for a request that succeeded, and the
        /// GarraRex.ErrorCode values that ResponseProcessor raises as errors.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            // the server speaks another protocol version
            BadRequest = GarraRex.ErrorCode.VERSION_NOT_MATCH,
            // the database file could not be made or filled
            DatabaseDataError = GarraRex.ErrorCode.CREATE_DATABASE_FAIL,
            // the database could not be opened
            DatabaseTransferError = GarraRex.ErrorCode.DATABASE_ERROR
        }
    }
}
