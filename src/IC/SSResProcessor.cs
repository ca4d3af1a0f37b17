/*
 * Turns "SS" responses and pushed commands into typed objects and .NET events. ProcessDataSet
 * reads an XML response file into the shared m_dataSet and takes the request type and message id
 * from the file name. It then calls a decoder that walks one named table row by row, copies chosen
 * columns into site, server, customer or settings arrays, and raises the matching event, and the
 * file is deleted afterwards. ProcessMessagePush deserializes a CmsMsg from bytes and maps its
 * command name to a helper or an event. The decoders read only m_dataSet, so they must run after
 * ProcessDataSet has loaded it for the current file.
 */
using System;
using System.Data;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using GarraRex.DebugTools;

namespace IC
{
    #region << 輔助class >>
    /// <summary>
    /// Subclass of ResponseProcessor that overrides its two entry points, ProcessDataSet and
    /// ProcessMessagePush, and exposes one event per decoded result or pushed command. Response
    /// types that ProcessDataSet does not handle itself are passed to the base implementation.
    /// </summary>
    internal class SSResProcessor : ResponseProcessor
    {
        #region << Private Member function >>

        /// <summary>
        /// 中斷連線
        /// </summary>
        /// <param name="msg"></param>
        private void Disconnect_Txer(GarraRex.CmsMsg msg)
        {
            // Both values start as empty strings, so a message that lacks Site_ID or User_ID still
            // raises the event, with "" for the missing one. The loop below can only overwrite
            // them.
            string site_id = "", user_id = "";

            // Every parameter is checked, and a later parameter with the same name overwrites an
            // earlier one: with two Site_ID entries "A" then "B", the event gets "B". Names other
            // than Site_ID and User_ID are ignored.
            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter p = (GarraRex.CmsMsg.Parameter)msg.body.parameters[i];

                // String.Equals here is an ordinal, case-sensitive match, so a parameter named
                // "site_id" is not recognized. A parameter whose name is null throws on this call,
                // and ProcessMessagePush logs it and raises no event.
                if (p.name.Equals("Site_ID"))
                {
                    site_id = p.value;
                }
                else if (p.name.Equals("User_ID"))
                {
                    user_id = p.value;
                }
            }

            if (OnTxDisconnectEvent != null)
            {
                // The header msg_id must be numeric. If it is not, the conversion throws before
                // the event is raised, and the caller logs the error.
                OnTxDisconnectEvent(this, site_id, user_id, Convert.ToInt32(msg.header.msg_id));
            }
        }

        /// <summary>
        /// msg && ds => object
        /// </summary>
        private void DecodeCustomer(int m_id)
        {
            // Tables["Customer"] is looked up by name. If the table is absent while other tables
            // exist, the lookup result is null and the exception is logged by ProcessDataSet.
            if ((m_dataSet.Tables.Count > 0) && (m_dataSet.Tables["Customer"].Rows.Count > 0))
            {
                // Both arrays are sized to the row count and indexed by row, so an ID and its
                // company name share the same index. An entry stays null when the table lacks that
                // column; for example, every CompanyName entry is null when there is no Company
                // column.
                string[] CustomerID = new string[m_dataSet.Tables["Customer"].Rows.Count];
                string[] CompanyName = new string[m_dataSet.Tables["Customer"].Rows.Count];

                // Columns are matched by name inside each row, so their order in the XML does not
                // matter. A DBNull cell becomes an empty string through ToString, and an empty
                // Customer_ID is then padded to "00000000".
                for (short i = 0; i < CustomerID.Length; i++)
                {
                    foreach (DataColumn m_col in m_dataSet.Tables["Customer"].Columns)
                    {
                        switch (m_col.ColumnName)
                        {
                            case "Customer_ID":
                                // IDs are left-padded with zeros to 8 characters, so "123" becomes
                                // "00000123". IDs of 8 or more characters are kept as they are.
                                CustomerID[i] = m_dataSet.Tables["Customer"].Rows[i][m_col.ColumnName].ToString().Trim();
                                // The length is read once before the loop because the loop makes
                                // the string longer. For "123" the length is 3, so the loop runs 8
                                // - 3 = 5 times. Testing the live length instead would stop early
                                // and give "000123".
                                int idLength = CustomerID[i].Length;
                                for (int z = 0; z < (8 - idLength); z++)
                                {
                                    CustomerID[i] = "0" + CustomerID[i];
                                }

                                break;
                            case "Company":
                                CompanyName[i] = m_dataSet.Tables["Customer"].Rows[i][m_col.ColumnName].ToString().Trim();
                                break;
                            default:
                                break;
                        }
                    }
                }

                // Unlike DecodeSite, no event is raised when the DataSet has no tables or the
                // Customer table has no rows, so subscribers never get an empty customer list from
                // this method.
                if (OnCustomerReceivedEvent != null)
                {
                    // m_id is the number that ProcessDataSet parsed from the response file name,
                    // passed through unchanged.
                    OnCustomerReceivedEvent(this, CustomerID, CompanyName, m_id);
                }
            }
        }

        /// <summary>
        /// 連遠端螢幕
        /// </summary>
        private void Connect_Txer(GarraRex.CmsMsg msg)
        {
            // Same parameter scan as Disconnect_Txer: empty defaults, the last matching parameter
            // wins, and other names are ignored.
            string site_id = "", user_id = "";

            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter p = (GarraRex.CmsMsg.Parameter)msg.body.parameters[i];

                if (p.name.Equals("Site_ID"))
                {
                    site_id = p.value;
                }
                else if (p.name.Equals("User_ID"))
                {
                    user_id = p.value;
                }
            }

            // The header msg_id goes through the same Convert.ToInt32 call as in Disconnect_Txer,
            // so a non-numeric id stops this event in the same way.
            if (OnTxConnectEvent != null)
            {
                OnTxConnectEvent(this, site_id, user_id, Convert.ToInt32(msg.header.msg_id));
            }
        }

        /// <summary>
        /// 鎖定遠端螢幕
        /// </summary>
        private void Lock_Txer(GarraRex.CmsMsg msg)
        {
            string site_id = "";
            // Without a Lock parameter the event still fires with false, the same value an
            // explicit "False" gives, so a handler cannot tell the two cases apart.
            bool lock_value = false;

            for (short i = 0; i < msg.body.parameters.Count; i++)
            {
                GarraRex.CmsMsg.Parameter p = (GarraRex.CmsMsg.Parameter)msg.body.parameters[i];

                if (p.name.Equals("Site_ID"))
                {
                    site_id = p.value;
                }
                else if (p.name.Equals("Lock"))
                {
                    // Convert.ToBoolean on text accepts only "True" or "False", in any letter
                    // case. Other text throws, and the whole push is dropped by the caller's
                    // catch.
                    lock_value = Convert.ToBoolean(p.value);
                }
            }

            // This event carries no user ID and no message id, unlike the connect and disconnect
            // events, and msg.header is never read here.
            if (OnTxLockEvent != null)
            {
                OnTxLockEvent(this, site_id, lock_value);
            }
        }

        /// <summary>
        /// msg && ds => object
        /// </summary>
        private void DecodeSite(int m_id)
        {
            // siteobj stays null unless the Site table has rows. The null test after the loop
            // relies on this to send an empty array instead.
            GarraRex.Objects.SiteObj[] siteobj = null;

            // When the DataSet has no tables, the && stops before Tables["Site"] is read. When
            // other tables exist but none is named Site, the indexer gives null and reading Rows
            // throws; ProcessDataSet logs it and no site event is raised.
            if ((m_dataSet.Tables.Count > 0) && (m_dataSet.Tables["Site"].Rows.Count > 0))
            {
                siteobj = new GarraRex.Objects.SiteObj[m_dataSet.Tables["Site"].Rows.Count];

                for (int i = 0; i < siteobj.Length; i++)
                {
                    // Each row gets a new SiteObj. A column the table lacks, or a DBNull cell
                    // skipped below, leaves that member at whatever value the SiteObj starts with.
                    siteobj[i] = new GarraRex.Objects.SiteObj();

                    string keyVal;

                    // The switch is the last statement in this loop body, so the continue used in
                    // most cases below and the break used in others both move on to the next
                    // column. A continue on DBNull skips only that one field, not the rest of the
                    // row.
                    foreach (DataColumn m_col in m_dataSet.Tables["Site"].Columns)
                    {
                        // keyVal is the text form of the cell. DBNull gives an empty string, so
                        // the null test under UserName never skips, and a DBNull user name becomes
                        // "".
                        keyVal = m_dataSet.Tables["Site"].Rows[i][m_col.ColumnName].ToString();
                        switch (m_col.ColumnName)
                        {
                            case "Site_ID":
                                // The site ID is padded with zeros to 8 characters, in the same
                                // way as customer IDs. For example, "42" becomes "00000042".
                                siteobj[i].SiteID = m_dataSet.Tables["Site"].Rows[i]["Site_ID"].ToString().Trim();
                                // The length is taken once before the loop, as in DecodeCustomer,
                                // because the ID grows while it is padded. A 10-character ID gives
                                // a negative bound, so the loop body never runs.
                                int idLength = siteobj[i].SiteID.Length;
                                for (int z = 0; z < (8 - idLength); z++)
                                {
                                    siteobj[i].SiteID = "0" + siteobj[i].SiteID;
                                }
                                break;
                            case "Name":
                                if (m_dataSet.Tables["Site"].Rows[i]["Name"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Name = m_dataSet.Tables["Site"].Rows[i]["Name"].ToString().Trim();
                                break;
                            case "Phone":
                                if (m_dataSet.Tables["Site"].Rows[i]["Phone"] == DBNull.Value)
                                    continue;
                                siteobj[i].Phone = m_dataSet.Tables["Site"].Rows[i]["Phone"].ToString().Trim();
                                break;
                            case "Phone2":
                                if (m_dataSet.Tables["Site"].Rows[i]["Phone2"] == DBNull.Value)
                                    continue;
                                siteobj[i].Phone2 = m_dataSet.Tables["Site"].Rows[i]["Phone2"].ToString().Trim();
                                break;
                            case "Serial_Num":
                                if (m_dataSet.Tables["Site"].Rows[i]["Serial_Num"] == DBNull.Value)
                                    continue;
                                siteobj[i].Serial_Num = m_dataSet.Tables["Site"].Rows[i]["Serial_Num"].ToString().Trim();
                                break;
                            case "Reg_Code":
                                if (m_dataSet.Tables["Site"].Rows[i]["Reg_Code"] != DBNull.Value)
                                {
                                    siteobj[i].Reg_code = m_dataSet.Tables["Site"].Rows[i]["Reg_Code"].ToString().Trim();
                                }

                                // This check runs even when the cell is DBNull. A stored "0" is
                                // treated as no registration code and stored as an empty string.
                                if (siteobj[i].Reg_code == "0")
                                {
                                    siteobj[i].Reg_code = string.Empty;
                                }
                                break;
                            case "Ref_Code":
                                if (m_dataSet.Tables["Site"].Rows[i]["Ref_Code"] == DBNull.Value)
                                    continue;
                                siteobj[i].Ref_Code = m_dataSet.Tables["Site"].Rows[i]["Ref_Code"].ToString().Trim();
                                break;
                            case "Model":
                                if (m_dataSet.Tables["Site"].Rows[i]["Model"] == DBNull.Value)
                                    continue;
                                siteobj[i].Model = m_dataSet.Tables["Site"].Rows[i]["Model"].ToString().Trim();
                                break;
                            case "Password":
                                if (m_dataSet.Tables["Site"].Rows[i]["Password"] == DBNull.Value)
                                    continue;
                                // A new Encryption instance is made for each password cell.
                                // Password receives the result of Decrypt, not the stored text.
                                Encryption enc = new Encryption();
                                string pwd = m_dataSet.Tables["Site"].Rows[i]["Password"].ToString().Trim();
                                // Only non-empty passwords are decrypted. An empty one leaves
                                // Password at its default.
                                if (pwd != string.Empty)
                                    siteobj[i].Password = enc.Decrypt(pwd);
                                break;
                            case "Security_Mode":
                                if (m_dataSet.Tables["Site"].Rows[i]["Security_Mode"] == DBNull.Value)
                                    continue;
                                // This field and the other numeric fields use Convert.ToInt32,
                                // which throws on non-numeric text. Such a row stops the whole
                                // site decode, and the error is logged by ProcessDataSet.
                                siteobj[i].Security_mode = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["Security_Mode"]);
                                break;
                            case "Dev_Type":
                                if (m_dataSet.Tables["Site"].Rows[i]["Dev_Type"] == DBNull.Value)
                                    continue;
                                siteobj[i].Dev_Type = m_dataSet.Tables["Site"].Rows[i]["Dev_Type"].ToString().Trim();
                                break;
                            case "Deleted":
                                if (m_dataSet.Tables["Site"].Rows[i]["Deleted"] == System.DBNull.Value)
                                    continue;
                                // Convert.ToInt32 takes the cell object. An integer cell converts
                                // directly and a text cell is parsed, so "1" becomes 1.
                                siteobj[i].Deleted = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["Deleted"]);
                                break;
                            case "Address1":
                                if (m_dataSet.Tables["Site"].Rows[i]["Address1"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Address1 = m_dataSet.Tables["Site"].Rows[i]["Address1"].ToString().Trim();
                                break;
                            case "Address2":
                                if (m_dataSet.Tables["Site"].Rows[i]["Address2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Address2 = m_dataSet.Tables["Site"].Rows[i]["Address2"].ToString().Trim();
                                break;
                            case "Address3":
                                if (m_dataSet.Tables["Site"].Rows[i]["Address3"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Address3 = m_dataSet.Tables["Site"].Rows[i]["Address3"].ToString().Trim();
                                break;
                            case "City":
                                if (m_dataSet.Tables["Site"].Rows[i]["City"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].City = m_dataSet.Tables["Site"].Rows[i]["City"].ToString().Trim();
                                break;
                            case "State":
                                if (m_dataSet.Tables["Site"].Rows[i]["State"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].State = m_dataSet.Tables["Site"].Rows[i]["State"].ToString().Trim();
                                break;
                            case "Zip":
                                if (m_dataSet.Tables["Site"].Rows[i]["Zip"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].ZipCode = m_dataSet.Tables["Site"].Rows[i]["Zip"].ToString().Trim();
                                break;
                            case "Country":
                                if (m_dataSet.Tables["Site"].Rows[i]["Country"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Country = m_dataSet.Tables["Site"].Rows[i]["Country"].ToString().Trim();
                                break;
                            case "Customer_ID":
                                // Padding below applies to whatever CustomerID the SiteObj holds,
                                // including its default when the cell is DBNull.
                                if (m_dataSet.Tables["Site"].Rows[i]["Customer_ID"] != DBNull.Value)
                                {
                                    siteobj[i].CustomerID = m_dataSet.Tables["Site"].Rows[i]["Customer_ID"].ToString().Trim();
                                }

                                // The count is read once before the loop, for the same reason as
                                // the Site_ID padding. For example, "7" gets seven zeros and
                                // becomes "00000007".
                                int iCnt = siteobj[i].CustomerID.Length;
                                for (int z = 0; z < (8 - iCnt); z++)
                                {
                                    siteobj[i].CustomerID = "0" + siteobj[i].CustomerID;
                                }
                                break;
                            case "Picture":
                                if (m_dataSet.Tables["Site"].Rows[i]["Picture"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].Picture = m_dataSet.Tables["Site"].Rows[i]["Picture"].ToString().Trim();
                                break;
                            case "Remarks":
                                if (m_dataSet.Tables["Site"].Rows[i]["Remarks"] == DBNull.Value)
                                    continue;
                                siteobj[i].remarks = m_dataSet.Tables["Site"].Rows[i]["Remarks"].ToString().Trim();
                                break;
                            case "SiteMap_ID":
                                if (m_dataSet.Tables["Site"].Rows[i]["SiteMap_ID"] == DBNull.Value)
                                    continue;
                                siteobj[i].siteMapID = m_dataSet.Tables["Site"].Rows[i]["SiteMap_ID"].ToString().Trim();
                                break;
                            case "UserName":
                                if (keyVal == null)
                                    continue;
                                siteobj[i].userName = keyVal.Trim();
                                break;
                            case "IsSupportHDD":
                                if (m_dataSet.Tables["Site"].Rows[i]["IsSupportHDD"] == System.DBNull.Value)
                                    continue;
                                // Convert.ToBoolean on the cell accepts a bool as it is, parses
                                // the text "True" or "False" in any letter case, and treats a
                                // numeric cell as true when it is nonzero. Other text throws and
                                // ends the whole site decode.
                                siteobj[i].isSupportHDD = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["IsSupportHDD"]);
                                break;
                            case "IsSupportSD":
                                if (m_dataSet.Tables["Site"].Rows[i]["IsSupportSD"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].isSupportSD = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["IsSupportSD"]);
                                break;
                            case "SiteType":
                                if (m_dataSet.Tables["Site"].Rows[i]["SiteType"] == System.DBNull.Value)
                                    continue;
                                // The integer is cast to the enum without a range check, so values
                                // the enum does not define pass through unchanged. The other enum
                                // casts below work the same way.
                                siteobj[i].siteType = (GarraRex.Objects.SiteType)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["SiteType"]);
                                break;
                            case "OnvifConfigurationName":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName"] == DBNull.Value)
                                    continue;
                                // Every Onvif column writes through siteobj[i].OnvifConfig, so
                                // that member must already be non-null on a new SiteObj. If it
                                // were null, the first Onvif column would throw and no site event
                                // would be raised.
                                siteobj[i].OnvifConfig.Name = m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName"].ToString().Trim();
                                break;
                            case "OnvifHttpsEnabled":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifHttpsEnabled"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.HttpsEnabled = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["OnvifHttpsEnabled"]);
                                break;
                            case "OnvifConnectionMode":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ConnectionMode = (GarraRex.Objects.ConnectionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode"]);
                                break;
                            case "OnvifConnectionPort":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionPort"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ConnectionPort = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionPort"]);
                                break;
                            case "OnvifResolutionMode":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionMode"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ResolutionMode = (GarraRex.Objects.ResolutionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionMode"]);
                                break;
                            case "OnvifOperationMode":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifOperationMode"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.OnvifOperationMode = (GarraRex.Objects.OnvifOperationModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifOperationMode"]);
                                break;
                            case "OnvifConfigurationName2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName2"] == DBNull.Value)
                                    continue;
                                // Columns with a 2 suffix fill a second set of Onvif fields, such
                                // as Name2, ConnectionMode2, BitRate2 and Resolution2, next to the
                                // unsuffixed ones. Each is read only when its own column is
                                // present and not DBNull.
                                siteobj[i].OnvifConfig.Name2 = m_dataSet.Tables["Site"].Rows[i]["OnvifConfigurationName2"].ToString().Trim();
                                break;
                            case "OnvifConnectionMode2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ConnectionMode2 = (GarraRex.Objects.ConnectionModes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifConnectionMode2"]);
                                break;
                            case "OnvifVideoStream":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoStream"] == DBNull.Value)
                                    continue;
                                // These Onvif text fields are stored without Trim, unlike most
                                // other string columns.
                                siteobj[i].OnvifConfig.VideoStream = m_dataSet.Tables["Site"].Rows[i]["OnvifVideoStream"].ToString();
                                break;
                            case "OnvifVideoCodec":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoCodec"] == DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.VideoCodec = m_dataSet.Tables["Site"].Rows[i]["OnvifVideoCodec"].ToString();
                                break;
                            case "OnvifCodecProfile":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifCodecProfile"] == DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.CodecProfile = m_dataSet.Tables["Site"].Rows[i]["OnvifCodecProfile"].ToString();
                                break;
                            case "OnvifManufacturer":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifManufacturer"] == DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.Manufacturer = m_dataSet.Tables["Site"].Rows[i]["OnvifManufacturer"].ToString();
                                break;
                            case "OnvifCustomSetting":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifCustomSetting"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.IsCustomerSetting = Convert.ToBoolean(m_dataSet.Tables["Site"].Rows[i]["OnvifCustomSetting"]);
                                break;
                            case "OnvifBitRate":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.BitRate = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate"]);
                                break;
                            case "OnvifFrameRate":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.FrameRate = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate"]);
                                break;
                            case "OnvifVideoQuality":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.VideoQuality = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality"]);
                                break;
                            case "OnvifResolutionHH1":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHH1"] == System.DBNull.Value)
                                    continue;
                                // Height and width of each resolution come from separate columns,
                                // HH1 here and WH1 next. A row that has only one of them leaves
                                // the other dimension at its default. The plain, L and 2
                                // resolution pairs below follow the same rule.
                                siteobj[i].OnvifConfig.ResolutionH1.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHH1"]);
                                break;
                            case "OnvifResolutionWH1":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWH1"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ResolutionH1.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWH1"]);
                                break;
                            case "OnvifResolutionH":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.Resolution.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH"]);
                                break;
                            case "OnvifResolutionW":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.Resolution.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW"]);
                                break;
                            case "OnvifResolutionHL":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHL"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ResolutionL.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionHL"]);
                                break;
                            case "OnvifResolutionWL":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWL"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.ResolutionL.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionWL"]);
                                break;
                            case "OnvifBitRate2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.BitRate2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifBitRate2"]);
                                break;
                            case "OnvifFrameRate2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.FrameRate2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifFrameRate2"]);
                                break;
                            case "OnvifVideoQuality2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.VideoQuality2 = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifVideoQuality2"]);
                                break;
                            case "OnvifResolutionH2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.Resolution2.Height = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionH2"]);
                                break;
                            case "OnvifResolutionW2":
                                if (m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW2"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].OnvifConfig.Resolution2.Width = Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["OnvifResolutionW2"]);
                                break;
                            case "DisplayVideoRatio":
                                if (m_dataSet.Tables["Site"].Rows[i]["DisplayVideoRatio"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].DisplayVRatio = (GarraRex.Objects.DisplayVideoRatio)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["DisplayVideoRatio"]);
                                break;
                            case "ConnectionType":
                                if (m_dataSet.Tables["Site"].Rows[i]["ConnectionType"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].ConnectionType = (GarraRex.Objects.SiteObj.ConnectionTypes)Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["ConnectionType"]);
                                break;
                            case "AutoNATCode":
                                if (m_dataSet.Tables["Site"].Rows[i]["AutoNATCode"] == System.DBNull.Value)
                                    continue;
                                // Convert.ToString is used here instead of ToString().Trim(), so
                                // the AutoNAT code and URL keep any spaces around them from the
                                // XML.
                                siteobj[i].AutoNATCode = Convert.ToString(m_dataSet.Tables["Site"].Rows[i]["AutoNATCode"]);
                                break;
                            case "AutoNATUrl":
                                if (m_dataSet.Tables["Site"].Rows[i]["AutoNATUrl"] == System.DBNull.Value)
                                    continue;
                                siteobj[i].AutoNATUrl = Convert.ToString(m_dataSet.Tables["Site"].Rows[i]["AutoNATUrl"]);
                                break;
                            case "PosUseUtf8":
                                if (m_dataSet.Tables["Site"].Rows[i]["PosUseUtf8"] != System.DBNull.Value)
                                {
                                    // The value is converted to int first, so any nonzero number
                                    // gives true and 0 gives false.
                                    siteobj[i].isPosUseUtf8 = Convert.ToBoolean(Convert.ToInt32(m_dataSet.Tables["Site"].Rows[i]["PosUseUtf8"]));
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }

            // A null array becomes an empty array, so handlers never receive null.
            if (siteobj == null)
            {
                siteobj = new GarraRex.Objects.SiteObj[0];
                // Both branches raise the same event with a non-null array. The empty-array branch
                // runs when the DataSet had no tables or the Site table had no rows. With three
                // rows, handlers get a three-element array in table order.
                if(OnSiteReceivedEvent!=null)
                  OnSiteReceivedEvent(this, siteobj, m_id);
            }
            else
            {
                if(OnSiteReceivedEvent!=null)
                  OnSiteReceivedEvent(this, siteobj, m_id);
            }

            siteobj = null;
        }

        /// <summary>
        /// msg && ds => object
        /// </summary>
        private void DecodeServer(int m_id)
        {
            // The empty-input rules differ from DecodeSite. With no tables at all, handlers get an
            // empty array. With a Server table that has zero rows, the inner test fails and no
            // event is raised at all.
            if (m_dataSet.Tables.Count > 0)
            {
                // Tables["Server"] gives null when the DataSet has tables but none with that name,
                // and reading Rows then throws. ProcessDataSet logs it, and no server event
                // follows.
                if (m_dataSet.Tables["Server"].Rows.Count > 0)
                {
                    GarraRex.Objects.ServerObj[] serverobj = new GarraRex.Objects.ServerObj[m_dataSet.Tables["Server"].Rows.Count];

                    // Each row gets a new ServerObj, and columns are matched by name, so a missing
                    // column leaves that member at its default.
                    for (short i = 0; i < serverobj.Length; i++)
                    {
                        serverobj[i] = new GarraRex.Objects.ServerObj();

                        foreach (DataColumn m_col in m_dataSet.Tables["Server"].Columns)
                        {
                            switch (m_col.ColumnName)
                            {
                                case "IP":
                                    // Text columns here call ToString on the cell, and
                                    // DBNull.ToString gives an empty string. A null IP, Name or
                                    // Server_ID therefore becomes "" instead of being skipped as
                                    // in DecodeSite.
                                    serverobj[i].IP = m_dataSet.Tables["Server"].Rows[i]["IP"].ToString().Trim();
                                    break;
                                case "Name":
                                    serverobj[i].Name = m_dataSet.Tables["Server"].Rows[i]["Name"].ToString().Trim();
                                    break;
                                case "Port":
                                    // Port and Site_Num are converted without checks. DBNull or
                                    // non-numeric text throws, and ProcessDataSet logs the error.
                                    serverobj[i].Port = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[i]["Port"]);
                                    break;
                                case "Server_ID":
                                    serverobj[i].ServerID = m_dataSet.Tables["Server"].Rows[i]["Server_ID"].ToString().Trim();
                                    break;
                                case "Site_Num":
                                    serverobj[i].Site_Num = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[i]["Site_Num"]);
                                    break;
                                case "StartDate":
                                    // StartDate is parsed with m_cultureInfo, so the date text
                                    // must follow that culture's format.
                                    serverobj[i].StartDate = Convert.ToDateTime(m_dataSet.Tables["Server"].Rows[i]["StartDate"], m_cultureInfo);
                                    break;
                                case "EventImagePort":
                                    // EventImagePort is set only when the text is an integer.
                                    // Otherwise it keeps its default.
                                    if (GarraRex.Helper.IsInteger(m_dataSet.Tables["Server"].Rows[i]["EventImagePort"].ToString()))
                                    {
                                        // The cell is converted again from the object. The
                                        // IsInteger test on its text guards this call, so a blank
                                        // or non-numeric port does not throw.
                                        serverobj[i].EventImagePort = Convert.ToInt32(m_dataSet.Tables["Server"].Rows[i]["EventImagePort"]);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }

                    if (OnServerReceivedEvent != null)
                    {
                        // The array holds one ServerObj per row, in table order, and m_id comes
                        // from the file name.
                        OnServerReceivedEvent(this, serverobj, m_id);
                    }
                }
            }
            else
            {
                GarraRex.Objects.ServerObj[] serverobj = new GarraRex.Objects.ServerObj[0];
                if (OnServerReceivedEvent != null)
                {
                    OnServerReceivedEvent(this, serverobj, m_id);
                }
            }
        }

        #endregion

        #region << Public Member Function >>

        public SSResProcessor()
        {
            // Marks this processor for the "SS" client type in the base class.
            SetClientType("SS");
        }

        #endregion

        #region << Virtual Method >>

        //轉換dataset
        public override void ProcessDataSet(string filepath, string filename)
        {
            // The file is always deleted after this try/catch, whether decoding succeeded, failed
            // or fell through to the base class, so a file that fails to parse is logged once and
            // not retried.
            try
            {
                // Each call makes a new DataSet that replaces the previous one, so the decoders
                // called below see only this file's tables. The DataSet name plays no part in the
                // lookups, which go by table name.
                m_dataSet = new DataSet("CMSDATASET");
                XmlReaderSettings readerSettings = new XmlReaderSettings();
                // DTD processing is prohibited and no resolver is set, so the received file cannot
                // pull in external entities or documents while it is read.
                readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                readerSettings.XmlResolver = null;
                // The path is joined by plain concatenation, so filepath must end with a directory
                // separator: "in/" plus "getSite_x_12.xmd" opens "in/getSite_x_12.xmd". The reader
                // is disposed before any decoding starts.
                using (XmlReader reader = XmlReader.Create(filepath + filename, readerSettings))
                {
                    // Without an inline schema, ReadXml infers tables and columns from element
                    // names, and each repeated row element becomes one DataRow. This is why the
                    // decoders look up tables such as "Site" and columns such as "Customer_ID" by
                    // name. Inferred cells hold text, which the Convert calls then parse.
                    m_dataSet.ReadXml(reader);
                }

                // The file name carries the request type and the message id, separated by
                // underscores, with the ".xmd" extension removed first. For example,
                // "getSite_x_12.xmd" becomes "getSite_x_12", which gives c_type "getSite" and m_id
                // 12.
                string file = filename.Replace(".xmd", "");
                // Split keeps empty parts, so "getSite__12" still gives three parts and an id of
                // 12. Replace removes ".xmd" wherever it appears in the name, not only at the end.
                string[] chars = file.Split(new char[] { '_' });

                // Only parts 0 and 2 are used, and whatever lies between the first two underscores
                // is ignored. The type match in the switch below is case-sensitive.
                string c_type = chars[0];
                // The id must be the third underscore-separated part and must be numeric. A name
                // with fewer parts or a non-numeric id throws, and the catch below only logs it.
                int m_id = Convert.ToInt32(chars[2]);

                switch (c_type)
                {
                    case "getSite":	//site list
                        DecodeSite(m_id);
                        break;
                    case "getServer":
                        DecodeServer(m_id);
                        break;
                    case "getCustomer":
                        DecodeCustomer(m_id);
                        break;
                    case "getSysSet":
                        {
                            // No event is raised when the table has no rows. Subscribers only ever
                            // see a non-empty settings array.
                            if ((m_dataSet.Tables.Count > 0) && (m_dataSet.Tables["SystemSettings"].Rows.Count > 0))
                            {
                                // One SystemSettings object is created per row, kept in table
                                // order.
                                GarraRex.Objects.SystemSettings[] settings = new GarraRex.Objects.SystemSettings[m_dataSet.Tables["SystemSettings"].Rows.Count];
                                
                                for (short i = 0; i < settings.Length; i++)
                                {
                                    settings[i] = new GarraRex.Objects.SystemSettings();

                                    // Columns other than Category, Type and Value are ignored. A
                                    // row that lacks one of these columns leaves that field at its
                                    // default.
                                    foreach (DataColumn m_col in m_dataSet.Tables["SystemSettings"].Columns)
                                    {
                                        switch (m_col.ColumnName)
                                        {
                                            case "Category":
                                                settings[i].category = m_dataSet.Tables["SystemSettings"].Rows[i]["Category"].ToString().Trim();
                                                break;
                                            case "Type":
                                                settings[i].type = m_dataSet.Tables["SystemSettings"].Rows[i]["Type"].ToString().Trim();
                                                break;
                                            case "Value":
                                                settings[i].value = m_dataSet.Tables["SystemSettings"].Rows[i]["Value"].ToString().Trim();
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                }

                                if (OnSystemSettingsReceivedEvent != null)
                                {
                                    // Unlike the site, server and customer events, this event does
                                    // not pass the message id.
                                    OnSystemSettingsReceivedEvent(this, settings);
                                }
                            }
                        }
                        break;
                    // The site check list is not decoded. Subscribers receive the whole DataSet
                    // together with the request type.
                    case "getSiteCheLis":
                        // The DataSet object itself is handed over. The next ProcessDataSet call
                        // assigns a new DataSet to m_dataSet and does not clear this one, so a
                        // handler that keeps the reference still sees these tables.
                        if (OnSiteCheckListRecievedEvent != null)
                        {
                            OnSiteCheckListRecievedEvent(this, c_type, m_dataSet);
                        }
                        break;
                    // Any request type not handled here is passed to the base processor with the
                    // same path and name.
                    default:
                        // By this point the file has already been read into m_dataSet here. It is
                        // still on disk when the base method runs, because the delete comes after
                        // this switch.
                        base.ProcessDataSet(filepath, filename);
                        break;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged as two lines, message then stack trace, and is not
                // rethrown. The caller gets no signal that decoding failed, and control goes on to
                // the delete below.
                DebugLog.WriteExceptionLine(this, ex.Message);
                DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }

            // The existence check avoids an exception when the base processor or a handler has
            // already removed the file.
            if (File.Exists(filepath + filename))
            {
                // The delete is outside the try, so an exception thrown by File.Delete itself is
                // not caught here and reaches the caller.
                File.Delete(filepath + filename);
            }
        }
        
        /// <summary>
        /// Pushed commands arrive as a serialized CmsMsg. Any deserialization error or handler
        /// exception is logged and the message is dropped.
        /// </summary>
        public override void ProcessMessagePush(byte[] buffer, string filename)
        {
            try
            {
                MemoryStream memory = new MemoryStream(buffer);
                // This instance only supplies its type to the serializer. Deserialize returns a
                // new CmsMsg that replaces it.
                GarraRex.CmsMsg msg = new GarraRex.CmsMsg();

                // A new XmlSerializer for the CmsMsg type is built on each push. Malformed XML or
                // a root element that does not match makes Deserialize throw
                // InvalidOperationException, which the catch below logs.
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(msg.GetType());
                memory.Seek(0, System.IO.SeekOrigin.Begin);
                msg = (GarraRex.CmsMsg)xs.Deserialize(memory);
                memory.Close();

                // Command names are matched case-sensitively. Unknown commands are ignored.
                switch (msg.body.command)
                {
                    // The helpers for these three commands receive the whole message, so they can
                    // read both the body parameters and the header id.
                    case "disconnectserver":
                        Disconnect_Txer(msg);
                        break;
                    case "connecttxer":
                        Connect_Txer(msg);
                        break;
                    case "locktxer":
                        Lock_Txer(msg);
                        break;
                    case "reqSync":
                        // These four commands carry no data to the handler, and any parameters
                        // they have are not read.
                        if (OnTxSyncEvent != null)
                        {
                            OnTxSyncEvent(this);
                        }
                        break;
                    case "reqUpdateSysStatus":
                        if (OnUpdateSysStatusEvent != null)
                        {
                            OnUpdateSysStatusEvent(this);
                        }
                        break;
                    case "RestartCom":
                        if (OnRestartEventEvent != null)
                        {
                            OnRestartEventEvent(this);
                        }
                        break;
                    case "reqSSDoSiteCheck":
                        if (OnRequestToDoSiteCheckEvent != null)
                        {
                            OnRequestToDoSiteCheckEvent(this);
                        }
                        break;
                    case "enableSS":
                        // The parameters are scanned only when someone is subscribed. Each
                        // parameter named "enableSS" raises one event.
                        if (OnEnableSSEvent != null)
                        {
                            for (int i = 0; i < msg.body.parameters.Count; i++)
                            {
                                GarraRex.CmsMsg.Parameter p = (GarraRex.CmsMsg.Parameter)msg.body.parameters[i];
                                if (p.name == "enableSS")
                                {
                                    // The value counts as true only when it equals
                                    // true.ToString(), which is "True". Any other text, including
                                    // "true", gives false.
                                    OnEnableSSEvent(this, (p.value == true.ToString()) ? true : false);
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in ProcessDataSet, the message and stack trace are logged and the push is
                // dropped without rethrowing.
                DebugLog.WriteExceptionLine(this, ex.Message);
                DebugLog.WriteExceptionLine(this, ex.StackTrace);
            }
        }

        #endregion

        #region << Event Definition >>

        /// <summary>
        /// Each event below is raised only when it has subscribers. All of them are raised on the
        /// thread that called ProcessDataSet or ProcessMessagePush.
        /// </summary>
        public delegate void SiteReceivedEvent(object sender, GarraRex.Objects.SiteObj[] siteobj, int msg_id);

        /// <summary>
        /// serverobj is never null: it is an empty array when the DataSet has no tables, and
        /// otherwise one entry per row. msg_id is the id from the response file name.
        /// </summary>
        public delegate void ServerReceivedEvent(object sender, GarraRex.Objects.ServerObj[] serverobj, int msg_id);

        /// <summary>
        /// site_id and user_id are "" when the pushed message lacks those parameters, and msg_id is
        /// the header id converted to int.
        /// </summary>
        public delegate void TxDisconnectEvent(object sender, string site_id, string user_id, int msg_id);
        
        public delegate void TxConnectEvent(object sender, string site_id, string user_id, int msg_id);

        /// <summary>
        /// lock_value is false both when the message says "False" and when it has no Lock
        /// parameter.
        /// </summary>
        public delegate void TxLockEvent(object sender, string site_id, bool lock_value);

        public delegate void TxSyncEvent(object sender);

        public delegate void UpdateSysStatusEvent(object sender);

        public delegate void RequestToDoSiteCheckEvent(object sender);

        public delegate void SystemSettingsReceivedEvent(object sender, GarraRex.Objects.SystemSettings[] settings);
        
        /// <summary>
        /// customer_ids and company_names have the same length and are aligned by index.
        /// </summary>
        public delegate void CustomerReceivedEvent(object sender, string[] customer_ids, string[] company_names, int msg_id);

        /// <summary>
        /// As raised in ProcessDataSet, cmd is the request type "getSiteCheLis" and ds is the
        /// DataSet read from the response file.
        /// </summary>
        public delegate void SiteCheckListReceivedEvent(object sender, string cmd, System.Data.DataSet ds);

        public delegate void RestartEventEvent(object sender);

        public delegate void EnableSSEvent(object sender, bool enable);

        /// <summary>
        /// Raised for each getSite response that decodes without an exception, with an empty array
        /// when there is nothing to decode.
        /// </summary>
        public event SiteReceivedEvent OnSiteReceivedEvent;

        public event ServerReceivedEvent OnServerReceivedEvent;

        public event TxDisconnectEvent OnTxDisconnectEvent;

        public event TxConnectEvent OnTxConnectEvent;

        public event TxLockEvent OnTxLockEvent;

        public event TxSyncEvent OnTxSyncEvent;

        public event UpdateSysStatusEvent OnUpdateSysStatusEvent;

        public event RequestToDoSiteCheckEvent OnRequestToDoSiteCheckEvent;

        public event SystemSettingsReceivedEvent OnSystemSettingsReceivedEvent;

        /// <summary>
        /// Raised only when the Customer table exists and has rows. An empty result raises nothing.
        /// </summary>
        public event CustomerReceivedEvent OnCustomerReceivedEvent;

        public event SiteCheckListReceivedEvent OnSiteCheckListRecievedEvent;

        public event RestartEventEvent OnRestartEventEvent;

        public event EnableSSEvent OnEnableSSEvent;
        #endregion
    }
    #endregion
}
