/*
 * Decodes server replies held in DataSets into site, site map and video view objects, then raises
 * an event carrying each result. The two site decoders read the "Site" table of the class's shared
 * m_dataSet: one fills every known column of a SiteObj, the other only its ID, name and deleted
 * flag. The map and view converters read the first table of the DataSet they are handed. Every
 * decoder walks rows and then columns and dispatches on the column name, so absent columns leave
 * defaults and unknown ones are ignored. The main site, map and node IDs are left-padded with '0'
 * to eight characters. Video views are raised as a flat array and then linked into a TreeView by
 * matching each node's ParentID against the IDs of nodes already placed, using GetChildeNodes and
 * CheckChildNodes.
 */
using System;
using System.Windows.Forms;
using GarraRex.Objects;
using System.Data;
using System.Collections;
using VideoViewXml;

namespace IC
{
    partial class VVResProcessor : ResponseProcessor
    {
        /// <summary>
        /// Decode the response data which row is client operation.
        /// </summary>
        /// <param name="m_id">Message_id</param>
        private void DecodeSite(int m_id)
        {
            // Stays null when the dataset has no tables or the Site table has no rows. The code
            // after the loops swaps that null for an empty array before raising the event.
            SiteObj[] sites = null;
            // m_dataSet is the class's shared reply data set, read here rather than passed in, so
            // it must already hold the decoded reply when DecodeSite is called.
            if (m_dataSet.Tables.Count > 0)
            {
                // Throws if the dataset has tables but none is named "Site". The check above only
                // proves that the dataset is not empty.
                if (m_dataSet.Tables["Site"].Rows.Count > 0)
                {
                    // The array is sized to the row count up front, so sites[r] always pairs with
                    // Rows[r]. No row is skipped, even one whose columns are all DBNull.
                    sites = new SiteObj[this.m_dataSet.Tables["Site"].Rows.Count];
                    for (int r = 0; r < (sites.Length); r++)
                    {
                        // Each row starts from a fresh SiteObj. A column that is missing from the
                        // reply or DBNull leaves the matching field at whatever value SiteObj
                        // starts with.
                        sites[r] = new SiteObj();
                        // Columns are walked in the table's order and matched by name in the
                        // switch. The reply may carry the columns in any order, and any column not
                        // listed below is ignored.
                        foreach (DataColumn column in this.m_dataSet.Tables["Site"].Columns)
                        {
                            // Untrimmed text of the current cell. Only the UserName case uses it,
                            // and the other cases read the row again.
                            string value = this.m_dataSet.Tables["Site"].Rows[r][column.ColumnName].ToString();
                            // These are scratch variables shared by the Site_ID and Customer_ID
                            // cases, which both use them to count the zeros they prepend.
                            int siteIdLength, i;

                            // A string switch compares names ordinally and case-sensitively, so a
                            // column named "site_id" matches no case and is dropped without error.
                            switch (column.ColumnName)
                            {
                                case "Site_ID":
                                    // The ID is trimmed before its length is measured, so padding
                                    // spaces from the reply do not count toward the eight
                                    // characters.
                                    sites[r].SiteID = this.m_dataSet.Tables["Site"].Rows[r]["Site_ID"].ToString().Trim();
                                    // The length is taken once, before the loop, because each pass
                                    // lengthens SiteID. Measuring it in the loop condition would
                                    // stop the padding partway: "123" would get only three zeros
                                    // and become "000123".
                                    siteIdLength = sites[r].SiteID.Length;
                                    // Left-pads with '0' up to 8 characters. For example, "123"
                                    // becomes "00000123". IDs that are already 8 or more
                                    // characters are left unchanged.
                                    for (i = 0; i < 8 - siteIdLength; i++)
                                    {
                                        // Each pass prepends one '0' and builds a new string, so
                                        // "12345" needs three passes to reach "00012345".
                                        sites[r].SiteID = "0" + sites[r].SiteID;
                                    }
                                    break;
                                case "Name":
                                    // Name and the text cases that follow share one pattern.
                                    // DBNull skips the assignment and keeps the default; anything
                                    // else is stored trimmed. An empty string is stored as empty,
                                    // not skipped.
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Name"] == System.DBNull.Value)
                                        break;
                                    sites[r].Name = this.m_dataSet.Tables["Site"].Rows[r]["Name"].ToString().Trim();
                                    break;
                                case "Phone":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Phone"] == System.DBNull.Value)
                                        break;
                                    sites[r].Phone = this.m_dataSet.Tables["Site"].Rows[r]["Phone"].ToString().Trim();
                                    break;
                                case "Phone2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Phone2"] == System.DBNull.Value)
                                        break;
                                    sites[r].Phone2 = this.m_dataSet.Tables["Site"].Rows[r]["Phone2"].ToString().Trim();
                                    break;
                                case "Serial_Num":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Serial_Num"] == System.DBNull.Value)
                                        break;
                                    sites[r].Serial_Num = this.m_dataSet.Tables["Site"].Rows[r]["Serial_Num"].ToString().Trim();
                                    break;
                                case "Reg_Code":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Reg_Code"] != System.DBNull.Value)
                                    {
                                        sites[r].Reg_code = this.m_dataSet.Tables["Site"].Rows[r]["Reg_Code"].ToString().Trim();
                                    }
                                    // The string "0" is treated the same as having no registration
                                    // code. It also applies when the column is DBNull and Reg_code
                                    // keeps an earlier value of "0".
                                    if (sites[r].Reg_code == "0")
                                    {
                                        // Only the exact text "0" is cleared, and only after
                                        // trimming. A value such as "00" or "0A" is kept as it is.
                                        sites[r].Reg_code = string.Empty;
                                    }
                                    break;
                                case "Ref_Code":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Ref_Code"] == System.DBNull.Value)
                                        break;
                                    sites[r].Ref_Code = this.m_dataSet.Tables["Site"].Rows[r]["Ref_Code"].ToString().Trim();
                                    break;
                                case "Model":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Model"] == System.DBNull.Value)
                                        break;
                                    sites[r].Model = this.m_dataSet.Tables["Site"].Rows[r]["Model"].ToString().Trim();
                                    break;
                                case "Password":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Password"] == System.DBNull.Value)
                                        break;
                                    // A new Encryption object is built for each non-DBNull
                                    // password cell, and nothing is shared between rows.
                                    Encryption encryption = new Encryption();
                                    // The stored cipher text is trimmed before the empty check and
                                    // before decryption, so a cell of only spaces counts as empty.
                                    string password = this.m_dataSet.Tables["Site"].Rows[r]["Password"].ToString().Trim();
                                    // An empty stored password is not passed to Decrypt, so
                                    // Password keeps its default value.
                                    if (password != string.Empty)
                                    {
                                        // Decrypt is called without a try block. Any exception it
                                        // throws ends DecodeSite, and no OnSiteReceivedEvent is
                                        // raised for the reply.
                                        sites[r].Password = encryption.Decrypt(password);
                                    }
                                    break;
                                case "Security_Mode":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Security_Mode"] == System.DBNull.Value)
                                        break;
                                    // Convert.ToInt32 accepts numeric cells and numeric text.
                                    // Other text throws FormatException, which also ends the whole
                                    // decode with no event raised.
                                    sites[r].Security_mode = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["Security_Mode"]);
                                    break;
                                case "Dev_Type":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Dev_Type"] == System.DBNull.Value)
                                        break;
                                    sites[r].Dev_Type = this.m_dataSet.Tables["Site"].Rows[r]["Dev_Type"].ToString().Trim();
                                    break;
                                case "Deleted":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Deleted"] == System.DBNull.Value)
                                        break;
                                    // Deleted is copied as a number and no row is dropped because
                                    // of it, so sites flagged as deleted still reach
                                    // OnSiteReceivedEvent.
                                    sites[r].Deleted = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["Deleted"]);
                                    break;
                                case "Address1":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Address1"] == System.DBNull.Value)
                                        break;
                                    sites[r].Address1 = this.m_dataSet.Tables["Site"].Rows[r]["Address1"].ToString().Trim();
                                    break;
                                case "Address2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Address2"] == System.DBNull.Value)
                                        break;
                                    sites[r].Address2 = this.m_dataSet.Tables["Site"].Rows[r]["Address2"].ToString().Trim();
                                    break;
                                case "Address3":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Address3"] == System.DBNull.Value)
                                        break;
                                    sites[r].Address3 = this.m_dataSet.Tables["Site"].Rows[r]["Address3"].ToString().Trim();
                                    break;
                                case "City":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["City"] == System.DBNull.Value)
                                        break;
                                    sites[r].City = this.m_dataSet.Tables["Site"].Rows[r]["City"].ToString().Trim();
                                    break;
                                case "State":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["State"] == System.DBNull.Value)
                                        break;
                                    sites[r].State = this.m_dataSet.Tables["Site"].Rows[r]["State"].ToString().Trim();
                                    break;
                                case "Zip":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Zip"] == System.DBNull.Value)
                                        break;
                                    // The Zip column is stored in ZipCode. The column and field
                                    // names differ here, as they do for Remarks, SiteMap_ID and
                                    // several Onvif columns below.
                                    sites[r].ZipCode = this.m_dataSet.Tables["Site"].Rows[r]["Zip"].ToString().Trim();
                                    break;
                                case "Country":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Country"] == System.DBNull.Value)
                                        break;
                                    sites[r].Country = this.m_dataSet.Tables["Site"].Rows[r]["Country"].ToString().Trim();
                                    break;
                                case "Customer_ID":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Customer_ID"] != System.DBNull.Value)
                                    {
                                        // The value is trimmed before padding, the same as
                                        // Site_ID, so " 4521 " becomes "00004521".
                                        sites[r].CustomerID = this.m_dataSet.Tables["Site"].Rows[r]["Customer_ID"].ToString().Trim();
                                    }
                                    // This runs even when Customer_ID is DBNull, so CustomerID is
                                    // padded from whatever value it already had. It relies on
                                    // CustomerID not being null at this point.
                                    siteIdLength = sites[r].CustomerID.Length;
                                    for (i = 0; i < 8 - siteIdLength; i++)
                                    {
                                        sites[r].CustomerID = "0" + sites[r].CustomerID;
                                    }
                                    break;
                                case "Picture":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Picture"] == System.DBNull.Value)
                                        break;
                                    // Picture is kept as trimmed text only; no image is loaded or
                                    // checked here.
                                    sites[r].Picture = this.m_dataSet.Tables["Site"].Rows[r]["Picture"].ToString().Trim();
                                    break;
                                case "Remarks":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Remarks"] == System.DBNull.Value)
                                        break;
                                    sites[r].remarks = this.m_dataSet.Tables["Site"].Rows[r]["Remarks"].ToString().Trim();
                                    break;
                                case "SiteMap_ID":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["SiteMap_ID"] == System.DBNull.Value)
                                        break;
                                    // The site's SiteMap_ID is trimmed but not padded, while
                                    // ConvertToSiteMapObj pads the map's own SiteMap_ID to eight
                                    // characters. Matching a site to its map needs the same
                                    // padding on both sides.
                                    sites[r].siteMapID = this.m_dataSet.Tables["Site"].Rows[r]["SiteMap_ID"].ToString().Trim();
                                    break;
                                case "UserName":
                                    // This check never succeeds, because ToString always returns a
                                    // string. DBNull becomes "" through ToString, so a null
                                    // UserName column gives an empty userName.
                                    if (value == null) break;
                                    sites[r].userName = value.Trim();
                                    break;
                                case "IsSupportHDD":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["IsSupportHDD"] == System.DBNull.Value)
                                        break;
                                    // Convert.ToBoolean takes a bit or boolean cell directly and
                                    // treats any nonzero number as true. The strings "True" and
                                    // "False" also convert, ignoring case.
                                    sites[r].isSupportHDD = Convert.ToBoolean(this.m_dataSet.Tables["Site"].Rows[r]["IsSupportHDD"]);
                                    break;
                                case "IsSupportSD":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["IsSupportSD"] == System.DBNull.Value)
                                        break;
                                    sites[r].isSupportSD = Convert.ToBoolean(this.m_dataSet.Tables["Site"].Rows[r]["IsSupportSD"]);
                                    break;
                                case "SiteType":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["SiteType"] == System.DBNull.Value)
                                        break;
                                    // The enum cast does not validate the value. An integer
                                    // outside SiteType is stored as-is.
                                    sites[r].siteType = (SiteType)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["SiteType"]);
                                    break;
                                case "OnvifConfigurationName":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifConfigurationName"] == System.DBNull.Value)
                                        break;
                                    // OnvifConfig is never assigned in this method. Each Onvif
                                    // case writes into the object the SiteObj already holds, so
                                    // that object must be non-null.
                                    sites[r].OnvifConfig.Name = this.m_dataSet.Tables["Site"].Rows[r]["OnvifConfigurationName"].ToString().Trim();
                                    break;
                                case "OnvifHttpsEnabled":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifHttpsEnabled"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.HttpsEnabled = Convert.ToBoolean(this.m_dataSet.Tables["Site"].Rows[r]["OnvifHttpsEnabled"]);
                                    break;
                                case "OnvifConnectionMode":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionMode"] == System.DBNull.Value)
                                        break;
                                    // The Onvif mode columns are cast to their enums without a
                                    // range check, the same as SiteType above.
                                    sites[r].OnvifConfig.ConnectionMode = (ConnectionModes)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionMode"]);
                                    break;
                                case "OnvifConnectionPort":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionPort"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ConnectionPort = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionPort"]);
                                    break;
                                case "OnvifResolutionMode":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionMode"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ResolutionMode = (ResolutionModes)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionMode"]);
                                    break;
                                case "OnvifOperationMode":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifOperationMode"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.OnvifOperationMode = (OnvifOperationModes)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifOperationMode"]);
                                    break;
                                case "OnvifConfigurationName2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifConfigurationName2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.Name2 = this.m_dataSet.Tables["Site"].Rows[r]["OnvifConfigurationName2"].ToString().Trim();
                                    break;
                                case "OnvifConnectionMode2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionMode2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ConnectionMode2 = (ConnectionModes)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifConnectionMode2"]);
                                    break;
                                case "OnvifVideoStream":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoStream"] == System.DBNull.Value)
                                        break;
                                    // The video stream, codec, profile and manufacturer text is
                                    // stored without Trim, unlike the site's other text fields, so
                                    // any surrounding spaces in the reply are kept.
                                    sites[r].OnvifConfig.VideoStream = this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoStream"].ToString();
                                    break;
                                case "OnvifVideoCodec":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoCodec"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.VideoCodec = this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoCodec"].ToString();
                                    break;
                                case "OnvifCodecProfile":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifCodecProfile"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.CodecProfile = this.m_dataSet.Tables["Site"].Rows[r]["OnvifCodecProfile"].ToString();
                                    break;
                                case "OnvifManufacturer":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifManufacturer"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.Manufacturer = this.m_dataSet.Tables["Site"].Rows[r]["OnvifManufacturer"].ToString();
                                    break;
                                case "OnvifCustomSetting":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifCustomSetting"] == System.DBNull.Value)
                                        break;
                                    // The OnvifCustomSetting column fills the IsCustomerSetting
                                    // field; the names differ.
                                    sites[r].OnvifConfig.IsCustomerSetting = Convert.ToBoolean(this.m_dataSet.Tables["Site"].Rows[r]["OnvifCustomSetting"]);
                                    break;
                                case "OnvifBitRate":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifBitRate"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.BitRate = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifBitRate"]);
                                    break;
                                case "OnvifFrameRate":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifFrameRate"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.FrameRate = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifFrameRate"]);
                                    break;
                                case "OnvifVideoQuality":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoQuality"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.VideoQuality = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoQuality"]);
                                    break;
                                case "OnvifResolutionHH1":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionHH1"] == System.DBNull.Value)
                                        break;
                                    // Height and width come from separate columns, and each is set
                                    // only when its own cell is not DBNull. A row can therefore
                                    // fill one dimension of a resolution and leave the other at
                                    // its default.
                                    sites[r].OnvifConfig.ResolutionH1.Height = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionHH1"]);
                                    break;
                                case "OnvifResolutionWH1":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionWH1"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ResolutionH1.Width = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionWH1"]);
                                    break;
                                case "OnvifResolutionH":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionH"] == System.DBNull.Value)
                                        break;
                                    // The column pairs HH1/WH1, H/W, HL/WL and H2/W2 feed four
                                    // separate resolutions: ResolutionH1, Resolution, ResolutionL
                                    // and Resolution2, in that order.
                                    sites[r].OnvifConfig.Resolution.Height = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionH"]);
                                    break;
                                case "OnvifResolutionW":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionW"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.Resolution.Width = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionW"]);
                                    break;
                                case "OnvifResolutionHL":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionHL"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ResolutionL.Height = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionHL"]);
                                    break;
                                case "OnvifResolutionWL":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionWL"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.ResolutionL.Width = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionWL"]);
                                    break;
                                case "OnvifBitRate2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifBitRate2"] == System.DBNull.Value)
                                        break;
                                    // The settings ending in 2 go into their own fields beside the
                                    // unnumbered ones. This covers bit rate, frame rate, quality
                                    // and resolution, plus the name and connection mode above.
                                    // Nothing copies one set into the other.
                                    sites[r].OnvifConfig.BitRate2 = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifBitRate2"]);
                                    break;
                                case "OnvifFrameRate2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifFrameRate2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.FrameRate2 = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifFrameRate2"]);
                                    break;
                                case "OnvifVideoQuality2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoQuality2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.VideoQuality2 = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifVideoQuality2"]);
                                    break;
                                case "OnvifResolutionH2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionH2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.Resolution2.Height = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionH2"]);
                                    break;
                                case "OnvifResolutionW2":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionW2"] == System.DBNull.Value)
                                        break;
                                    sites[r].OnvifConfig.Resolution2.Width = Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["OnvifResolutionW2"]);
                                    break;
                                case "DisplayVideoRatio":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["DisplayVideoRatio"] == System.DBNull.Value)
                                        break;
                                    // DisplayVideoRatio and ConnectionType are enum casts with no
                                    // range check, like the Onvif modes.
                                    sites[r].DisplayVRatio = (DisplayVideoRatio)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["DisplayVideoRatio"]);
                                    break;
                                case "ConnectionType":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["ConnectionType"] == System.DBNull.Value)
                                        break;
                                    sites[r].ConnectionType = (SiteObj.ConnectionTypes)Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["ConnectionType"]);
                                    break;
                                case "AutoNATCode":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["AutoNATCode"] == System.DBNull.Value)
                                        break;
                                    // Convert.ToString gives the same text as ToString for these
                                    // cells. The AutoNAT values are stored without Trim.
                                    sites[r].AutoNATCode = Convert.ToString(this.m_dataSet.Tables["Site"].Rows[r]["AutoNATCode"]);
                                    break;
                                case "AutoNATUrl":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["AutoNATUrl"] == System.DBNull.Value)
                                        break;
                                    sites[r].AutoNATUrl = Convert.ToString(this.m_dataSet.Tables["Site"].Rows[r]["AutoNATUrl"]);
                                    break;                                
                                case "PosUseUtf8":
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["PosUseUtf8"] != DBNull.Value)
                                    {
                                        // The value is converted to int before bool. String values
                                        // like "1" would make Convert.ToBoolean throw, but they
                                        // parse as ints first, and any nonzero value counts as
                                        // true.
                                        sites[r].isPosUseUtf8 = Convert.ToBoolean(Convert.ToInt32(this.m_dataSet.Tables["Site"].Rows[r]["PosUseUtf8"]));
                                    }
                                    break;
                            }
                        }
                    }
                }
            }

            // Listeners always receive a non-null array. It is empty when there are no tables or
            // no Site rows.
            if (sites == null)
            {
                // Both branches raise the same event with the same arguments. This one only swaps
                // the null for an empty array first.
                sites = new SiteObj[0];
                if (OnSiteReceivedEvent != null)
                {
                    OnSiteReceivedEvent(this, sites, m_id);
                }
            }
            else
            {
                if (OnSiteReceivedEvent != null)
                {
                    // m_id is handed on unchanged, so listeners receive the message ID that
                    // DecodeSite was called with.
                    OnSiteReceivedEvent(this, sites, m_id);
                }
            }
            // Only clears the local reference. Listeners still hold the array they were given.
            sites = null;
           
        }

        /// <summary>
        /// Decode IDs and Name of site from response.
        /// </summary>
        /// <param name="m_id">Message_id</param>
        private void DecodeSiteIDandName(int m_id)
        {
            // Starts empty so listeners get a zero-length array when the response holds no Site
            // rows.
            SiteObj[] sites = new SiteObj[0];
            // As in DecodeSite, only the table count is tested before the Site table is looked up
            // by name.
            if (m_dataSet.Tables.Count > 0)
            {
                if (m_dataSet.Tables["Site"].Rows.Count > 0)
                {
                    // The array is sized to the row count, so a row that yields no data still gets
                    // a SiteObj and the indexes stay in step with Rows.
                    sites = new SiteObj[this.m_dataSet.Tables["Site"].Rows.Count];
                    // The short index caps this loop at 32767 rows. More rows would overflow the
                    // index and throw on a negative row index.
                    for (short r = 0; r < (sites.Length); r++)
                    {
                        // Each row gets a fresh object. With no Name column in the reply, the name
                        // keeps its default.
                        sites[r] = new SiteObj();
                        foreach (DataColumn column in this.m_dataSet.Tables["Site"].Columns)
                        {
                            // Unlike DecodeSite, the cell text is trimmed here. Only the Deleted
                            // case reads it; the Site_ID and Name cases read the cell again.
                            string value = this.m_dataSet.Tables["Site"].Rows[r][column.ColumnName].ToString().Trim();
                            int siteIdLength, i;

                            // Only three columns are read, and address, password, Onvif and every
                            // other column are ignored. These SiteObj instances carry just the ID,
                            // the name and the deleted flag.
                            switch (column.ColumnName)
                            {
                                case "Site_ID":
                                    // The ID is padded exactly as in DecodeSite, so IDs from both
                                    // decoders compare equal as strings: "77" becomes "00000077"
                                    // in each.
                                    sites[r].SiteID = this.m_dataSet.Tables["Site"].Rows[r]["Site_ID"].ToString().Trim();
                                    siteIdLength = sites[r].SiteID.Length;
                                    for (i = 0; i < 8 - siteIdLength; i++)
                                    {
                                        sites[r].SiteID = "0" + sites[r].SiteID;
                                    }
                                    break;
                                case "Name":
                                    // DataRow returns DBNull, never null, for missing values, so a
                                    // DBNull Name is stored as an empty string.
                                    if (this.m_dataSet.Tables["Site"].Rows[r]["Name"] == null)
                                        break;
                                    sites[r].Name = this.m_dataSet.Tables["Site"].Rows[r]["Name"].ToString().Trim();
                                    break;
                                case "Deleted":
                                    // The trimmed text is parsed. An empty value (DBNull) leaves
                                    // Deleted at its default.
                                    if (value == string.Empty) break;
                                    // Convert.ToInt32 parses the trimmed text, so "1" gives 1.
                                    // Text such as "true" throws FormatException, and no event is
                                    // raised for the reply.
                                    sites[r].Deleted = Convert.ToInt32(value);
                                    break;
                            }
                        }
                    }
                }
            }

            // Listeners get every site row as received. Rows are not filtered on Deleted here.
            if (OnIncludeDeletedSiteReceivedEvent != null)
            {
                // The array handed over is the one built above, or the empty one when nothing was
                // decoded.
                OnIncludeDeletedSiteReceivedEvent(this, sites, m_id);
            }
        }

        /// <summary>
        /// Convert data set of sitemaps to sitemap objects
        /// </summary>
        /// <param name="ds">the source dataset</param>
        private void ConvertToSiteMapObj(DataSet ds)
        {
            // Starts as an empty array so OnSiteMapReceivedEvent always receives an array, even
            // when ds has no tables or its first table has no rows.
            SiteMapObj[] mapObjs = new SiteMapObj[0];
            // ds is read without a null test, so callers must pass a data set.
            if (ds.Tables.Count > 0)
            {
                // Only the first table is read, whatever its name.
                DataTable table = ds.Tables[0];

                if (table.Rows.Count > 0)
                {
                    mapObjs = new SiteMapObj[table.Rows.Count];
                    for (int r = 0; r < mapObjs.Length; r++)
                    {
                        // One SiteMapObj is built per row, in row order. Columns the reply lacks
                        // leave its fields at their defaults.
                        mapObjs[r] = new SiteMapObj();
                        foreach (DataColumn column in table.Columns)
                        {
                            // Untrimmed cell text, used only to skip the VideoViewType conversion
                            // when the value is empty or DBNull.
                            string value = table.Rows[r][column.ColumnName].ToString();
                            // to fill up the SiteMap_ID with '0'
                            if (column.ColumnName.Equals("SiteMap_ID"))
                            {
                                string mapID = table.Rows[r]["SiteMap_ID"].ToString();
                                // Padding counts the trimmed length but prefixes the untrimmed
                                // string. For example, "12 " gets six zeros and becomes "00000012
                                // ", so surrounding spaces are kept.
                                int siteLength = mapID.Trim().Length;
                                // The loop starts at the trimmed length and stops at 8.
                                // "123456789" gets no zeros, and an empty or DBNull cell becomes
                                // "00000000".
                                for (int i = siteLength; i < 8; i++)
                                {
                                    mapID = "0" + mapID;
                                }
                                mapObjs[r].mapID = mapID;
                            }
                            else if (column.ColumnName.Equals("SiteMap_Name"))
                            {
                                // Name, data file, picture file and description are stored as
                                // untrimmed text. DBNull becomes an empty string through ToString
                                // rather than being skipped.
                                mapObjs[r].name = table.Rows[r]["SiteMap_Name"].ToString();
                            }
                            else if (column.ColumnName.Equals("DataFileName"))
                            {
                                mapObjs[r].dataFileName = table.Rows[r]["DataFileName"].ToString();
                            }
                            else if (column.ColumnName.Equals("PictureFileName"))
                            {
                                mapObjs[r].pictureFileName = table.Rows[r]["PictureFileName"].ToString();
                            }
                            else if (column.ColumnName.Equals("Site_ID"))
                            {
                                // Unlike the site decoders, this Site_ID is not zero-padded.
                                // Comparing it with SiteObj.SiteID needs the same padding.
                                mapObjs[r].siteID = table.Rows[r]["Site_ID"].ToString();
                            }
                            else if (column.ColumnName.Equals("Description"))
                            {
                                mapObjs[r].description = table.Rows[r]["Description"].ToString();
                            }
                            else if (column.ColumnName.Equals("ModifyDate"))
                            {

                            }
                            else if (column.ColumnName.Equals("VideoView_ID"))
                            {
                                // videoViewID is kept as raw text, with no trim or padding, while
                                // ConvertToVideoViewObj pads node IDs to eight characters. The two
                                // compare equal as strings only when the map's text is already in
                                // the padded form.
                                mapObjs[r].videoViewID = table.Rows[r]["VideoView_ID"].ToString();
                            }
                            else if (column.ColumnName.Equals("VideoViewType"))
                            {
                                // value is untrimmed, so a cell holding only spaces passes this
                                // test and Convert.ToInt32 then throws FormatException. A DBNull
                                // cell gives "" and leaves videoViewType unchanged.
                                if(value!=string.Empty)
                                    mapObjs[r].videoViewType = Convert.ToInt32(table.Rows[r]["VideoViewType"]);
                            }
                            else if (column.ColumnName.Equals("Type"))
                            {
                                // An empty or DBNull Type defaults to 0. Any other non-numeric
                                // text throws.
                                if (table.Rows[r]["Type"].ToString() == "")
                                {
                                    mapObjs[r].type = 0;
                                }
                                else
                                {
                                    // The text is parsed as a plain integer. "3" gives 3, while
                                    // "3.0" or "abc" throws FormatException and stops the whole
                                    // conversion.
                                    mapObjs[r].type = Convert.ToInt32(table.Rows[r]["Type"].ToString());
                                }
                            }
                        }
                    }
                }
            }

            if (OnSiteMapReceivedEvent != null)
            {
                // The event is raised once with every row. The ModifyDate column matches an empty
                // branch above, so no SiteMapObj is given a modify date.
                OnSiteMapReceivedEvent(this, mapObjs);
            }
        }

        /// <summary>
        /// Convert dataset to video view objects
        /// </summary>
        /// <param name="ds">the source data set</param>
        /// <param name="isGroupView">whether the video views belong to a group</param>
        private void ConvertToVideoViewObj(DataSet ds, bool isGroupView)
        {
            // Listeners and the tree builder always get a non-null array, which may be empty.
            VideoViewNode[] videoViews = new VideoViewNode[0];
            // ds is read without a null test. Only its first table is used, whatever its name, as
            // in ConvertToSiteMapObj.
            if (ds.Tables.Count > 0)
            {
                DataTable table = ds.Tables[0];

                if (table.Rows.Count > 0)
                {
                    videoViews = new VideoViewNode[table.Rows.Count];
                    for (int r = 0; r < videoViews.Length; r++)
                    {
                        // Each row gets a new VideoViewNode, and columns the reply lacks leave its
                        // fields at their defaults. The tree builder later reads ID, name and
                        // parentID from it.
                        videoViews[r] = new VideoViewNode();
                        foreach (DataColumn column in table.Columns)
                        {
                            if (column.ColumnName.Equals("Node_ID"))
                            {
                                string mapID = table.Rows[r]["Node_ID"].ToString();
                                // Padding works as for SiteMap_ID: zeros are counted against the
                                // trimmed length but prepended to the untrimmed text, so "7"
                                // becomes "00000007".
                                int siteLength = mapID.Trim().Length;
                                for (int i = siteLength; i < 8; i++)
                                {
                                    mapID = "0" + mapID;
                                }
                                // ID is the padded text. The tree builder stores it as each
                                // TreeNode's Tag and parses it back to an integer, so the padding
                                // does not affect parent matching.
                                videoViews[r].ID = mapID;
                            }
                            else if (column.ColumnName.Equals("MyNode_ID"))
                            {
                                // Both Node_ID and MyNode_ID write to ID. If both columns exist,
                                // the one later in column order wins.
                                string mapID = table.Rows[r]["MyNode_ID"].ToString();
                                int siteLength = mapID.Trim().Length;
                                for (int i = siteLength; i < 8; i++)
                                {
                                    mapID = "0" + mapID;
                                }
                                videoViews[r].ID = mapID;
                            }
                            else if (column.ColumnName.Equals("NodeName"))
                            {
                                // name becomes the text of this node's TreeNode in the tree built
                                // below.
                                videoViews[r].name = table.Rows[r]["NodeName"].ToString();
                            }
                            else if (column.ColumnName.Equals("FilePath"))
                            {
                                videoViews[r].filePath = table.Rows[r]["FilePath"].ToString();
                            }
                            else if (column.ColumnName.Equals("ParentID"))
                            {
                                // parentID is stored raw. The tree builder parses it with
                                // Convert.ToInt32, which accepts surrounding spaces, so " 5 "
                                // still matches parent 5. A DBNull cell gives "", which never
                                // parses, so that node is never placed in the tree.
                                videoViews[r].parentID = table.Rows[r]["ParentID"].ToString();
                            }
                            else if (column.ColumnName.Equals("Style"))
                            {
                                // An empty or DBNull Style leaves videoViewStyle at its default.
                                // The value is cast to the enum without range checking.
                                if (table.Rows[r]["Style"].ToString() != "")
                                {
                                    int styley = Convert.ToInt32(table.Rows[r]["Style"].ToString());
                                    videoViews[r].videoViewStyle = (VideoViewXml.VideoViewStyles.Style)(styley);
                                }
                            }
                            else if (column.ColumnName.Equals("NodeType"))
                            {
                                // Any unparsable or empty NodeType falls back to Folder rather
                                // than failing the whole response.
                                try
                                {
                                    int nodeType = Convert.ToInt32(table.Rows[r]["NodeType"].ToString());
                                    // The cast itself does not check the range. A number that
                                    // parses but names no VideoViewNodeType member is stored as it
                                    // is rather than falling back.
                                    videoViews[r].type = (VideoViewNodeType)nodeType;
                                }
                                catch
                                {
                                    videoViews[r].type = VideoViewNodeType.Folder;// default is a folder.
                                }
                            }
                            else if (column.ColumnName.Equals("GroupID"))
                            {
                                // groupID and userID are kept as untrimmed text, and DBNull
                                // becomes an empty string.
                                videoViews[r].groupID = table.Rows[r]["GroupID"].ToString();
                            }
                            else if (column.ColumnName.Equals("UserID"))
                            {
                                videoViews[r].userID = table.Rows[r]["UserID"].ToString();
                            }
                            else if (column.ColumnName.Equals("ModifyDate"))
                            {
                               
                            }
                        }
                    }
                }
            }

            // Only one of the two events fires, chosen by isGroupView. The tree is built and
            // raised for both kinds.
            if (isGroupView)
            {
                // Group views go only to OnGroupVideoViewReceivedEvent. With no subscriber the
                // flat array is dropped, but the tree is still built and raised.
                if (OnGroupVideoViewReceivedEvent != null)
                {
                    OnGroupVideoViewReceivedEvent(this, videoViews);
                }
            }
            else
            {
                if (OnMyVideoViewReceivedEvent != null)
                {
                    OnMyVideoViewReceivedEvent(this, videoViews);
                }
            }
            // This runs after the flat-list listeners, so the tree is built from the same array
            // they got. Changes they make to the nodes show up in the tree.
            ConvertVideoViewNodesObjsToTreeView(videoViews, isGroupView);
        }

        /// <summary>
        /// Convert video view nodes object to tree view.
        /// </summary>
        /// <param name="videoViewNodes">video view nodes</param>
        private void ConvertVideoViewNodesObjsToTreeView(VideoViewNode[] videoViewNodes, bool isGroup)
        {
            // The TreeView is disposed when this block ends, and that includes after the listeners
            // return. Handlers must copy the nodes they need rather than keep the control.
            using (TreeView treeView = new TreeView())
            {
                #region Find Root Nodes
                // Holds the distinct parent IDs as boxed ints, in the order first seen.
                // ArrayList.Contains compares boxed ints by value, so 5 from "5" and 5 from
                // "00000005" count as one.
                ArrayList parentNodes = new ArrayList();
                foreach (VideoViewNode v in videoViewNodes)
                {
                    try
                    {
                        // ParentIDs that don't parse as integers (empty or non-numeric) are
                        // skipped by the empty catch. Such rows never act as a parent key here.
                        int parentId = Convert.ToInt32(v.parentID);
                        if (!parentNodes.Contains(parentId))
                        {
                            parentNodes.Add(parentId);
                        }
                    }
                    catch { }
                }
                #endregion

                #region Build TreeView nodes objects
                // Parents are handled in the order their IDs first appear in the rows, over several
                // passes. A parent whose TreeNode is not in the tree yet is retried on a later pass.
                // Children whose parent never shows up are silently dropped.
                ArrayList placedParents = new ArrayList();
                // The for loop's body is the foreach below, so the whole parent list is walked
                // parentNodes.Count times. Example: rows C (ID 3, parent 2), B (ID 2, parent 1)
                // and A (ID 1, parent 0) give parents [2, 1, 0]. Pass 1 places only 0 and adds A
                // at the root; pass 2 finds A and adds B; pass 3 finds B and adds C. Each depth
                // level needs its own parent ID, so any placeable parent is placed within that
                // many passes.
                for (int pass = 0; pass < parentNodes.Count; pass++)
                foreach (int parentId in parentNodes)
                {
                    // Without this check, a later pass would add the same parent's children again,
                    // once per pass.
                    if (placedParents.Contains(parentId)) continue;
                    // GetChildeNodes skips rows whose ParentID does not parse as an integer, like
                    // the parent scan above.
                    ArrayList childNodes = GetChildeNodes(parentId.ToString(), videoViewNodes);
                    if (childNodes == null) continue;
                    // Null means either the parent ID is the top level or its node has not been
                    // built yet. The two cases are told apart below by checking for ParentID 0.
                    TreeNode parentNodeParent = null;// If it isn't Root.

                    #region Find the parent node in treeView
                    // Only the top-level nodes are walked here. Deeper levels are reached through
                    // CheckChildNodes on each subtree that has children.
                    foreach (TreeNode node in treeView.Nodes)
                    {
                        // Tags hold the zero-padded ID strings. Convert.ToInt32 parses "00000012"
                        // as 12, so this compares numerically with the int parent ID.
                        if (Convert.ToInt32(node.Tag) == parentId)
                        {
                            parentNodeParent = node;
                            break;
                        }
                        if (node.Nodes.Count > 0)
                        {
                            // Depth-first search through this subtree. The loop stops at the first
                            // subtree that holds a match, so a duplicate ID found later in the
                            // tree is never used.
                            parentNodeParent = CheckChildNodes(parentId, node);
                            if (parentNodeParent != null) break;
                        }
                    }
                    #endregion

                    // A parent not yet in the tree is left out of placedParents, so a later pass
                    // retries it. Parent 0 needs no node and is placed on the first pass.
                    if (parentNodeParent == null && parentId != 0) continue;
                    placedParents.Add(parentId);

                    // Children are added in the order the rows arrived, so sibling order in the
                    // tree follows the reply's row order.
                    foreach (VideoViewNode child in childNodes)
                    {
                        TreeNode node = new TreeNode(child.name);
                        // The Tag keeps the padded ID string. Later iterations and passes parse it
                        // back to a number when looking up parents.
                        node.Tag = child.ID;

                        // When no parent node was found, only children whose ParentID is 0 become
                        // top-level nodes. Every other orphan is discarded, not added at the root.
                        if (parentNodeParent == null)// root
                        {
                            if (Convert.ToInt32(child.parentID) == 0)// top parent
                            {
                                // Only children of parent 0 reach this branch, and they become the
                                // roots of the tree.
                                treeView.Nodes.Add(node);
                            }
                        }
                        else
                        {
                            // A node added here can itself be found as the parent of a later entry
                            // in parentNodes, in this pass or a later one.
                            parentNodeParent.Nodes.Add(node);
                        }
                    }
                }
                #endregion

                // Listeners are called synchronously, before the using block disposes the
                // TreeView.
                if (OnVideoViewTreeViewReceivedEvent != null)
                {
                    // isGroup is passed on unchanged from ConvertToVideoViewObj, and the tree
                    // holds whatever nodes could be placed.
                    OnVideoViewTreeViewReceivedEvent(this, treeView, isGroup);
                }
            }
        }

        /// <summary>
        /// To get the children nodes of videoview.
        /// </summary>
        /// <param name="parentID"> the parent ID </param>
        /// <param name="videoViews"> the video view object.</param>
        /// <returns>the child nodes of the parent</returns>
        private ArrayList GetChildeNodes(string parentID, VideoViewNode[] videoViews)
        {
            // Returns an empty list, never null, so the null check in the caller never skips.
            ArrayList childeNodes = new ArrayList();
            // Every call scans all nodes, and the tree builder calls this for each unplaced parent
            // on each pass. The work grows with parents times passes times nodes.
            foreach (VideoViewNode v in videoViews)
            {
                // Both sides are parsed as integers, so "00000005" and "5" match. A row whose
                // parentID does not parse is skipped.
                try
                {
                    // Convert.ToInt32 returns 0 for a null string. A node whose parentID was never
                    // set (no ParentID column) therefore counts as a child of 0 and lands at the
                    // root. An empty string throws instead and is skipped.
                    if (Convert.ToInt32(v.parentID) == Convert.ToInt32(parentID))
                    {
                        childeNodes.Add(v);
                    }
                }
                catch { }
            }

            return childeNodes;
        }
    }
}
