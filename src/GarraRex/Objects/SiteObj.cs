/*
 * Holds a site's registration, contact, address and device-connection settings, together with a
 * nested ONVIF configuration, and translates them to and from CmsMsg parameter lists. The
 * constructor fills every field, including a new OnvifConfiguration, with defaults that double as
 * "not set" markers: empty strings, -1 integers and zero ONVIF rates and resolutions.
 * convertToCmsMsgParameters turns the fields into named string parameters. It skips many unset
 * ones, encrypts a non-empty password, and adds ONVIF parameters only for ONVIF site types.
 * readCmsMsg reads a message's parameters back by name, converting numbers, flags and enums from
 * integer text, and sites sort by Name through IComparable.
 */
using System;
using System.Collections;
using GarraRex.Objects;
namespace GarraRex.Objects
{
    /// <summary>
    /// Marked Serializable, which requires every field type, OnvifConfiguration included, to be
    /// serializable as well for binary serialization of a site to succeed.
    /// </summary>
    [Serializable]
    public class SiteObj:IComparable
    {
        public String Name;     //name in parameter
        public String Ref_Code;
        public String Model;
        public String Serial_Num;
        public String Reg_code;
        public String SiteID;
        /// <summary>
        /// -1 marks an unset security mode; convertToCmsMsgParameters leaves Security_Mode out
        /// while it holds -1.
        /// </summary>
        public int Security_mode = -1;
        public String Phone;
        public string Phone2;
        public String Password;
        public String Site_Act;
        public String Dev_Type;
        /// <summary>
        /// Deleted uses the same -1 "not set" marker and is otherwise sent as its integer text.
        /// </summary>
        public int Deleted = -1;
        public String Address1;
        public String Address2;
        public String Address3;
        public String City;
        public String State;
        public String ZipCode;
        public String Country;
        public String CustomerID;
        public String Picture;
        public String remarks;
        public String siteMapID;
        public String userName;
        /// <summary>
        /// Both support flags are sent in every list, as 1 or 0.
        /// </summary>
        public bool isSupportHDD = true;  //default value is true
        public bool isSupportSD = false;  //default value is false
        /// <summary>
        /// Decides whether convertToCmsMsgParameters includes the ONVIF block; the GarraRex default
        /// leaves it out.
        /// </summary>
        public SiteType siteType = SiteType.GarraRex;
        /// <summary>
        /// Created by the constructor, and readCmsMsg writes into it directly whenever an Onvif
        /// parameter arrives, so it has to be non-null before a message is read.
        /// </summary>
        public OnvifConfiguration OnvifConfig;
        public DisplayVideoRatio DisplayVRatio =  DisplayVideoRatio.Auto;
        /// <summary>
        /// Kept separate from OnvifConfig.ConnectionMode; each is sent under its own parameter
        /// name.
        /// </summary>
        public ConnectionTypes ConnectionType = ConnectionTypes.TCP;
        public string AutoNATCode;
        /// <summary>
        /// Initialised from ProjectGlobal.AUTO_NAT_URL and sent in every list, even while it still
        /// holds that value.
        /// </summary>
        public string AutoNATUrl = ProjectGlobal.ProjectGlobal.AUTO_NAT_URL;
        public bool isPosUseUtf8 = false;

        /// <summary>
        /// Values travel as integers in the ConnectionType parameter, so the numbers 0, 1 and 2
        /// must stay the same on the sending and reading sides.
        /// </summary>
        [Serializable]
        public enum ConnectionTypes
        {
            TCP =0,
            AutoNAT = 1,
            AutoNAT2 =2
        }

        /// <summary>
        /// Repeats the field-initializer defaults and sets every string field to empty rather than
        /// null, because convertToCmsMsgParameters calls Equals on them. The fresh
        /// OnvifConfiguration gets empty strings, zero rates and resolutions, TCP for both
        /// connection modes, port 554, Auto resolution mode and Basic operation mode.
        /// </summary>
        public SiteObj()
        {
            this.Name = string.Empty;
            this.Ref_Code = string.Empty;
            this.Model = string.Empty;
            this.Serial_Num = string.Empty;
            this.Reg_code = string.Empty;
            this.SiteID = string.Empty;
            this.Security_mode = -1;
            this.Phone = string.Empty;
            this.Phone2 = string.Empty;
            this.Password = string.Empty;
            this.Site_Act = string.Empty;
            this.Dev_Type = string.Empty;
            this.Deleted = -1;
            this.Address1 = string.Empty;
            this.Address2 = string.Empty;
            this.Address3 = string.Empty;
            this.City = string.Empty;
            this.State = string.Empty;
            this.ZipCode = string.Empty;
            this.Country = string.Empty;
            this.CustomerID = string.Empty;
            this.Picture = string.Empty;
            this.remarks = string.Empty;
            this.siteMapID = string.Empty;
            this.userName = string.Empty;
            this.isSupportHDD = true;
            this.isSupportSD = false;
            this.siteType = SiteType.GarraRex;
            this.OnvifConfig = new OnvifConfiguration();
            this.OnvifConfig.Name = string.Empty;
            this.OnvifConfig.Name2 = string.Empty;
            this.OnvifConfig.HttpsEnabled = false;
            this.OnvifConfig.ConnectionMode = ConnectionModes.TCP;
            this.OnvifConfig.ConnectionMode2 = ConnectionModes.TCP;
            this.OnvifConfig.VideoStream = string.Empty;
            this.OnvifConfig.VideoCodec = string.Empty;
            this.OnvifConfig.CodecProfile = string.Empty;
            this.OnvifConfig.Manufacturer = string.Empty;
            this.OnvifConfig.IsCustomerSetting = false;
            this.OnvifConfig.BitRate = 0;
            this.OnvifConfig.FrameRate = 0;
            this.OnvifConfig.VideoQuality = 0;
            // Zero width and height act as "not set" for ResolutionL, ResolutionH1 and
            // Resolution2: their dimensions are only sent when nonzero.
            this.OnvifConfig.Resolution = new VideoResolution(0, 0);
            this.OnvifConfig.ResolutionL = new VideoResolution(0, 0);
            this.OnvifConfig.ResolutionH1 = new VideoResolution(0, 0);
            this.OnvifConfig.ConnectionPort = 554;
            this.OnvifConfig.ResolutionMode = ResolutionModes.Auto;
            this.OnvifConfig.OnvifOperationMode = OnvifOperationModes.Basic;
            this.OnvifConfig.BitRate2 = 0;
            this.OnvifConfig.FrameRate2 = 0;
            this.OnvifConfig.VideoQuality2 = 0;
            this.OnvifConfig.Resolution2 = new VideoResolution(0, 0);
            this.DisplayVRatio = DisplayVideoRatio.Auto;
            this.ConnectionType = ConnectionTypes.TCP;
            this.AutoNATCode = string.Empty;
            this.AutoNATUrl = ProjectGlobal.ProjectGlobal.AUTO_NAT_URL;
            this.isPosUseUtf8 = false;
        }
        

        

        /// <summary>
        /// Builds the outgoing list in a fixed order. Most optional strings and the -1 integers are
        /// added only when set. Ref_Code, Phone2, Password, UserName, the support flags, SiteType,
        /// DisplayVideoRatio, ConnectionType, AutoNATCode, AutoNATUrl and PosUseUtf8 are always
        /// present, even when empty or at their defaults.
        /// </summary>
        public ArrayList convertToCmsMsgParameters() {
            ArrayList parameters = new ArrayList();
            CmsMsg.Parameter param;
            // Site_ID is left out when empty, so a site with no ID yet produces a list without it.
            if (!this.SiteID.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Site_ID", this.SiteID);
                parameters.Add(param);
            }
            // Ref_Code is added unconditionally, so an empty value still appears in the list.
            param = new CmsMsg.Parameter("Ref_Code", this.Ref_Code);
            parameters.Add(param);
            
            if (!this.Model.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Model", this.Model);
                parameters.Add(param);
            }
            if (!this.Serial_Num.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Serial_Num", this.Serial_Num);
                parameters.Add(param);
            }
            if (!this.Reg_code.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Reg_Code", this.Reg_code);
                parameters.Add(param);
            }
            if (!this.Name.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Name", this.Name);
                parameters.Add(param);
            }
            // Only -1 counts as unset; 0 and every other value, negative ones included, are sent
            // as decimal text.
            if (this.Security_mode != -1) {
                param = new CmsMsg.Parameter("Security_Mode", this.Security_mode.ToString());
                parameters.Add(param);
            }
            if (!this.Phone.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Phone", this.Phone);
                parameters.Add(param);
            }
			
			param = new CmsMsg.Parameter("Phone2", this.Phone2);
            parameters.Add(param);
            
            // A non-empty password is replaced by the output of IC.Encryption.Encrypt before it is
            // added. An empty one is sent as the empty string without passing through encryption,
            // so the Password parameter is present either way.
            if (!this.Password.Equals(String.Empty)) {
                global::IC.Encryption encryption = new global::IC.Encryption();
                String encryptedString = encryption.Encrypt(this.Password);
                param = new CmsMsg.Parameter("Password", encryptedString);
                parameters.Add(param);

            }
            else
            {
                param = new CmsMsg.Parameter("Password",this.Password);
                parameters.Add(param);
            }

            if (!this.Site_Act.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Site_Act", this.Site_Act);
                parameters.Add(param);
            }
            if (!this.Dev_Type.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Dev_Type", this.Dev_Type);
                parameters.Add(param);
            }
            if (!this.siteMapID.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("SiteMap_ID", this.siteMapID);
                parameters.Add(param);
            }
            if (this.Deleted != -1) {
                param = new CmsMsg.Parameter("Deleted", this.Deleted.ToString());
                parameters.Add(param);
            }
            if (!this.Address1.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Address1", this.Address1);
                parameters.Add(param);
            }
            if (!this.Address2.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Address2", this.Address2);
                parameters.Add(param);
            }
            if (!this.Address3.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Address3", this.Address3);
                parameters.Add(param);
            }
            if (!this.City.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("City", this.City);
                parameters.Add(param);
            }
            if (!this.State.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("State", this.State);
                parameters.Add(param);
            }
            if (!this.ZipCode.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Zip", this.ZipCode);
                parameters.Add(param);
            }
            if (!this.Country.Equals(String.Empty)) {
                // ToString on a string returns that same text, so Country and Customer_ID go out
                // unchanged.
                param = new CmsMsg.Parameter("Country", this.Country.ToString());
                parameters.Add(param);
            }
            if (!this.CustomerID.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Customer_ID", this.CustomerID.ToString());
                parameters.Add(param);
            }
            if (!this.Picture.Equals(String.Empty)) {
                param = new CmsMsg.Parameter("Picture", this.Picture);
                parameters.Add(param);
            }
            // Uses != instead of Equals; for strings both compare by value, so the effect matches
            // the other optional fields.
            if (this.remarks != String.Empty) {
                param = new CmsMsg.Parameter("Remarks", this.remarks);
                parameters.Add(param);
            }

            param = new CmsMsg.Parameter("UserName", this.userName);
            parameters.Add(param);

            // Booleans and enums are sent as integer text: Convert.ToInt32 gives 1 for true and 0
            // for false, and an enum gives its underlying number, so an isSupportHDD of true
            // becomes "1".
            param = new CmsMsg.Parameter("IsSupportHDD", Convert.ToInt32(this.isSupportHDD).ToString());
            parameters.Add(param);
            param = new CmsMsg.Parameter("IsSupportSD", Convert.ToInt32(this.isSupportSD).ToString());
            parameters.Add(param);
            param = new CmsMsg.Parameter("SiteType", Convert.ToInt32(this.siteType).ToString());
            parameters.Add(param);

            // The ONVIF block is emitted only for the three ONVIF site types. For any other type
            // no Onvif parameter appears, and a reader keeps whatever ONVIF values it already had.
            if ((this.siteType == SiteType.Onvif) || (this.siteType == SiteType.GarraRexMPOnvif) || (this.siteType == SiteType.GarraRexMQOnvif))
            {
                param = new CmsMsg.Parameter("OnvifConfigurationName", this.OnvifConfig.Name);
				parameters.Add(param);
				param = new CmsMsg.Parameter("OnvifHttpsEnabled", Convert.ToInt32(this.OnvifConfig.HttpsEnabled).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifConnectionMode", Convert.ToInt32(this.OnvifConfig.ConnectionMode).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifConnectionPort", Convert.ToInt32(this.OnvifConfig.ConnectionPort).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifResolutionMode", Convert.ToInt32(this.OnvifConfig.ResolutionMode).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifOperationMode", Convert.ToInt32(this.OnvifConfig.OnvifOperationMode).ToString());
                parameters.Add(param);
                
                param = new CmsMsg.Parameter("OnvifVideoStream", this.OnvifConfig.VideoStream);
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifVideoCodec", this.OnvifConfig.VideoCodec);
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifCodecProfile", this.OnvifConfig.CodecProfile);
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifManufacturer", this.OnvifConfig.Manufacturer);
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifCustomSetting", Convert.ToInt32(this.OnvifConfig.IsCustomerSetting).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifBitRate", Convert.ToInt32(this.OnvifConfig.BitRate).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifFrameRate", Convert.ToInt32(this.OnvifConfig.FrameRate).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifVideoQuality", Convert.ToInt32(this.OnvifConfig.VideoQuality).ToString());
                parameters.Add(param);

                // The primary resolution is always sent inside the block, even at 0 by 0. The H1
                // and L resolutions below are sent per dimension only when nonzero, so a width can
                // travel without its height.
                param = new CmsMsg.Parameter("OnvifResolutionH", Convert.ToInt32(this.OnvifConfig.Resolution.Height).ToString());
                parameters.Add(param);
                param = new CmsMsg.Parameter("OnvifResolutionW", Convert.ToInt32(this.OnvifConfig.Resolution.Width).ToString());
                parameters.Add(param);
                if (this.OnvifConfig.ResolutionH1.Height != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionHH1", Convert.ToInt32(this.OnvifConfig.ResolutionH1.Height).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.ResolutionH1.Width != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionWH1", Convert.ToInt32(this.OnvifConfig.ResolutionH1.Width).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.ResolutionL.Height != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionHL", Convert.ToInt32(this.OnvifConfig.ResolutionL.Height).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.ResolutionL.Width != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionWL", Convert.ToInt32(this.OnvifConfig.ResolutionL.Width).ToString());
                    parameters.Add(param);
                }
                
                //2nd Set OnVif
                param = new CmsMsg.Parameter("OnvifConfigurationName2", this.OnvifConfig.Name2);
				parameters.Add(param);
				param = new CmsMsg.Parameter("OnvifConnectionMode2", Convert.ToInt32(this.OnvifConfig.ConnectionMode2).ToString());
                parameters.Add(param);
                if (this.OnvifConfig.BitRate2 != 0)
                {
                    param = new CmsMsg.Parameter("OnvifBitRate2", Convert.ToInt32(this.OnvifConfig.BitRate2).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.FrameRate2 != 0)
                {
                    param = new CmsMsg.Parameter("OnvifFrameRate2", Convert.ToInt32(this.OnvifConfig.FrameRate2).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.VideoQuality2 != 0)
                {
                    param = new CmsMsg.Parameter("OnvifVideoQuality2", Convert.ToInt32(this.OnvifConfig.VideoQuality2).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.Resolution2.Height != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionH2", Convert.ToInt32(this.OnvifConfig.Resolution2.Height).ToString());
                    parameters.Add(param);
                }
                if (this.OnvifConfig.Resolution2.Width != 0)
                {
                    param = new CmsMsg.Parameter("OnvifResolutionW2", Convert.ToInt32(this.OnvifConfig.Resolution2.Width).ToString());
                    parameters.Add(param);
                }

            }
            // These trailing settings are sent for every site type, after the optional ONVIF
            // block.
            param = new CmsMsg.Parameter("DisplayVideoRatio", Convert.ToInt32(this.DisplayVRatio).ToString());
            parameters.Add(param);
            param = new CmsMsg.Parameter("ConnectionType", Convert.ToInt32(this.ConnectionType).ToString());
            parameters.Add(param);
            param = new CmsMsg.Parameter("AutoNATCode", this.AutoNATCode);
            parameters.Add(param);
            param = new CmsMsg.Parameter("AutoNATUrl", this.AutoNATUrl);
            parameters.Add(param);

            param = new CmsMsg.Parameter("PosUseUtf8", Convert.ToInt32(isPosUseUtf8).ToString());
            parameters.Add(param);

            return parameters;
        }

        /// <summary>
        /// Walks msg.body.parameters and tests each parameter's name against every known key; there
        /// is no else chain, so all tests run for each entry. Fields whose names are absent keep
        /// their current values rather than being reset, and a later duplicate overwrites an
        /// earlier one.
        /// </summary>
        public void readCmsMsg(CmsMsg msg) {
            for (short i = 0; i < msg.body.parameters.Count; i++) {
                CmsMsg.Parameter param = (CmsMsg.Parameter)msg.body.parameters[i];
                
                if (param.name.Equals("Name")) {
                    Name = param.value;
                }
                if (param.name.Equals("Ref_Code")) {
                    Ref_Code = param.value;
                }

                if (param.name.Equals("Security_Mode")) {
                    // Convert.ToInt32 throws FormatException on non-numeric text and
                    // OverflowException beyond the Int32 range. Such a throw leaves the fields set
                    // by earlier parameters changed and the remaining ones untouched.
                    Security_mode = Convert.ToInt32(param.value);
                }

                if (param.name.Equals("Deleted")) {
                    Deleted = Convert.ToInt32(param.value);
                }

                if (param.name.Equals("Model")) {
                    Model = param.value;
                }
                if (param.name.Equals("Serial_Num")) {
                    Serial_Num = param.value;
                }
                if (param.name.Equals("Reg_Code")) {
                    Reg_code = param.value;
                }
                if (param.name.Equals("Site_ID")) {
                    SiteID = param.value;
                }
                if (param.name.Equals("Phone")) {
                    Phone = param.value;
                }
				
				if (param.name.Equals("Phone2")) {
                    Phone2 = param.value;
                }
                if (param.name.Equals("Password")) {
                    // The field receives the parameter text as is, with no decryption here; for a
                    // list from convertToCmsMsgParameters, that text is the IC.Encryption output.
                    Password = param.value;
                }
                if (param.name.Equals("Site_Act")) {
                    Site_Act = param.value;
                }
                if (param.name.Equals("Dev_Type")) {
                    Dev_Type = param.value;
                }
                if (param.name.Equals("Deleted")) {
                    Deleted = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("SiteMap_ID")) {
                    siteMapID = param.value;
                }
                if (param.name.Equals("Address1")) {
                    Address1 = param.value;
                }
                if (param.name.Equals("Address2")) {
                    Address2 = param.value;
                }
                if (param.name.Equals("Address3")) {
                    Address3 = param.value;
                }
                if (param.name.Equals("City")) {
                    City = param.value;
                }
                if (param.name.Equals("State")) {
                    State = param.value;
                }
                if (param.name.Equals("Zip")) {
                    ZipCode = param.value;
                }
                if (param.name.Equals("Country")) {
                    Country = param.value;
                }
                if (param.name.Equals("Customer_ID")) {
                    CustomerID = param.value;
                }
                if (param.name.Equals("Picture")) {
                    Picture = param.value;
                }
                if (param.name.Equals("Remarks")) {
                    this.remarks = param.value;
                }
                // EndsWith, unlike the other tests, matches any parameter whose name ends in
                // UserName, not only UserName itself.
                if (param.name.EndsWith("UserName")) {
                    this.userName = param.value;
                }
                if (param.name.Equals("IsSupportHDD")) {
                    // Any nonzero integer reads as true, so "1" and "2" both give true and "0"
                    // gives false; text that is not an integer throws.
                    isSupportHDD = Convert.ToBoolean(Convert.ToInt32(param.value));
                }
                if (param.name.Equals("IsSupportSD")) {
                    isSupportSD = Convert.ToBoolean(Convert.ToInt32(param.value));
                }
                if (param.name.Equals("SiteType")) {
                    // The cast does not check the number against the defined SiteType members, so
                    // an unknown value is stored as is; the same holds for the other enum casts
                    // below.
                    this.siteType = (SiteType)Convert.ToInt32(param.value);
                }

                if (param.name.Equals("OnvifConfigurationName"))
                {
                    this.OnvifConfig.Name = param.value;
                }
                if (param.name.Equals("OnvifHttpsEnabled"))
                {
                    this.OnvifConfig.HttpsEnabled = Convert.ToBoolean(Convert.ToInt32(param.value));
                }
                if (param.name.Equals("OnvifConnectionMode"))
                {
                    // ConnectionModes values travel as integers in both OnvifConnectionMode and
                    // OnvifConnectionMode2, so their numbering has to match on the sending and
                    // reading sides.
                    this.OnvifConfig.ConnectionMode = (ConnectionModes)Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifConnectionPort"))
                {
                    this.OnvifConfig.ConnectionPort = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionMode"))
                {
                    this.OnvifConfig.ResolutionMode = (ResolutionModes)Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifOperationMode"))
                {
                    this.OnvifConfig.OnvifOperationMode = (OnvifOperationModes)Convert.ToInt32(param.value);
                }
                
                if (param.name.Equals("OnvifVideoStream"))
                {
                    this.OnvifConfig.VideoStream = param.value;
                }
                if (param.name.Equals("OnvifVideoCodec"))
                {
                    this.OnvifConfig.VideoCodec = param.value;
                }
                if (param.name.Equals("OnvifCodecProfile"))
                {
                    this.OnvifConfig.CodecProfile = param.value;
                }
                if (param.name.Equals("OnvifManufacturer"))
                {
                    this.OnvifConfig.Manufacturer = param.value;
                }
                if (param.name.Equals("OnvifCustomSetting"))
                {
                    this.OnvifConfig.IsCustomerSetting = Convert.ToBoolean(Convert.ToInt32(param.value));
                }
                if (param.name.Equals("OnvifBitRate"))
                {
                    this.OnvifConfig.BitRate = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifFrameRate"))
                {
                    this.OnvifConfig.FrameRate = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifVideoQuality"))
                {
                    this.OnvifConfig.VideoQuality = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionHH1"))
                {
                    // Heights and widths are set one field at a time, so a message carrying only
                    // one dimension updates that one and leaves the other as it was.
                    this.OnvifConfig.ResolutionH1.Height = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionWH1"))
                {
                    this.OnvifConfig.ResolutionH1.Width = Convert.ToInt32(param.value);
                }
                // Names are compared exactly, so OnvifResolutionH does not also catch
                // OnvifResolutionHH1, OnvifResolutionHL or OnvifResolutionH2.
                if (param.name.Equals("OnvifResolutionH"))
                {
                    this.OnvifConfig.Resolution.Height = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionW"))
                {
                    this.OnvifConfig.Resolution.Width = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionHL"))
                {
                    this.OnvifConfig.ResolutionL.Height = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionWL"))
                {
                    this.OnvifConfig.ResolutionL.Width = Convert.ToInt32(param.value);
                }



                if (param.name.Equals("OnvifConfigurationName2"))
                {
                    this.OnvifConfig.Name2 = param.value;
                }
                if (param.name.Equals("OnvifConnectionMode2"))
                {
                    this.OnvifConfig.ConnectionMode2 = (ConnectionModes)Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifBitRate2"))
                {
                    this.OnvifConfig.BitRate2 = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifFrameRate2"))
                {
                    this.OnvifConfig.FrameRate2 = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifVideoQuality2"))
                {
                    this.OnvifConfig.VideoQuality2 = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionH2"))
                {
                    this.OnvifConfig.Resolution2.Height = Convert.ToInt32(param.value);
                }
                if (param.name.Equals("OnvifResolutionW2"))
                {
                    this.OnvifConfig.Resolution2.Width = Convert.ToInt32(param.value);
                }

                if (param.name.Equals("DisplayVideoRatio"))
                {
                    this.DisplayVRatio = (DisplayVideoRatio)Convert.ToInt32(param.value);
                }
                if (param.name.Equals("ConnectionType"))
                {
                    this.ConnectionType = (ConnectionTypes) Convert.ToInt32(param.value);
                }
                
                if (param.name.Equals("AutoNATCode"))
                {
                    this.AutoNATCode = param.value;
                }
                if (param.name.Equals("AutoNATUrl"))
                {
                    // An empty AutoNATUrl in the message replaces the ProjectGlobal default with
                    // the empty string.
                    this.AutoNATUrl = param.value;
                }
                if (param.name.Equals("PosUseUtf8"))
                {
                    isPosUseUtf8 = Convert.ToBoolean(Convert.ToInt32(param.value));
                }
            }
        }

        #region IComparable Members

        /// <summary>
        /// Orders sites by Name using string.CompareTo, which compares culture-sensitively. Any
        /// argument that is not a SiteObj, null included, returns -1, placing this instance first.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is SiteObj)
                return this.Name.CompareTo((obj as SiteObj).Name);

            return -1;
        }

        #endregion
    }
}
