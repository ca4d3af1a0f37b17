/*
 * Most methods here validate their arguments, then hand a request to m_ic for contact persons,
 * users, groups, customers, key holders, access rights, cameras and several logs, and return the
 * int that m_ic gives back or a ReturnCode value. String ids are checked for null or empty before
 * the login state, so a bad argument yields eINVALID_PARAMETER even when no user is logged in. The
 * methods that take a Delegate store it in m_delegateHash under the positive message id returned
 * by m_ic. The private m_ic_On... handlers later receive that id, pick the one event subscriber
 * whose Target equals the stored delegate's Target, invoke it and remove the entry, so an entry
 * must be stored before its handler runs. Site camera images are also kept as JPEG files at a path
 * built from the info object, m_commonPath and m_clientType, and GetSiteACameraImageData looks
 * there before asking m_ic.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarraRex;
using GarraRex.Objects;
using System.IO;



namespace IC
{
    public partial class VVInfoClient
    {
        /*Guards*/
        public int DeleteAccess_Ctrl(string site_id, string group_id)
        {
            // Both ids are required. group_id is tested first, and both tests run before
            // m_userLoggedIn is consulted.
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (site_id == null || site_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            // When no user is logged in nothing is sent; otherwise the value from m_ic is returned
            // unchanged.
            if (m_userLoggedIn)
                return m_ic.deleteAccess_Ctrl(site_id, group_id);
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /*For ContactPerson management*/
        public int AddContactPerson(string firstname, string lastname, string title, string job, string email, string phone1, string phone2, string fax, string address1, string address2, string address3, string city, string state, string zip, string country, string remarks, string customer_id)
        {
            // This overload sets every contact field and checks none of them, so null or empty
            // values go into the object as given.
            if (m_userLoggedIn)
            {
                // The object only gathers the values; convertToCmsMsgParameters turns it into the
                // parameter list that m_ic receives.
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                contactPersonObj.FirstName = firstname;
                contactPersonObj.LastName = lastname;
                contactPersonObj.Title = title;
                contactPersonObj.Job = job;
                contactPersonObj.Email = email;
                contactPersonObj.Phone1 = phone1;
                contactPersonObj.Phone2 = phone2;
                contactPersonObj.Fax = fax;
                contactPersonObj.Address1 = address1;
                contactPersonObj.Address2 = address2;
                contactPersonObj.Address3 = address3;
                contactPersonObj.City = city;
                contactPersonObj.State = state;
                contactPersonObj.Zip = zip;
                contactPersonObj.Country = country;
                contactPersonObj.Remarks = remarks;
                // A new contact is tied to its customer through CustomerId, while the update
                // overloads identify the record by PersonId instead.
                contactPersonObj.CustomerId = customer_id;

                return m_ic.addContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }
        public int AddContactPerson(string firstname, string lastname, string title, string job, string email, string phone1, string phone2, string fax, string customer_id)
        {
            // Short form: the address lines, city, state, zip, country and remarks are never
            // assigned, so they keep whatever a fresh ContactPersonObj holds when it is converted.
            if (m_userLoggedIn)
            {
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                contactPersonObj.FirstName = firstname;
                contactPersonObj.LastName = lastname;
                contactPersonObj.Title = title;
                contactPersonObj.Job = job;
                contactPersonObj.Email = email;
                contactPersonObj.Phone1 = phone1;
                contactPersonObj.Phone2 = phone2;
                contactPersonObj.Fax = fax;
                contactPersonObj.CustomerId = customer_id;

                return m_ic.addContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateContactPerson(string firstname, string lastname, string title, string job, string email, string phone1, string phone2, string fax, string address1, string address2, string address3, string city, string state, string zip, string country, string remarks, string person_id)
        {
            // The record is identified by PersonId. No argument, including person_id, is validated
            // before the request is sent.
            if (m_userLoggedIn)
            {
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                contactPersonObj.FirstName = firstname;
                contactPersonObj.LastName = lastname;
                contactPersonObj.Title = title;
                contactPersonObj.Job = job;
                contactPersonObj.Email = email;
                contactPersonObj.Phone1 = phone1;
                contactPersonObj.Phone2 = phone2;
                contactPersonObj.Fax = fax;
                contactPersonObj.Address1 = address1;
                contactPersonObj.Address2 = address2;
                contactPersonObj.Address3 = address3;
                contactPersonObj.City = city;
                contactPersonObj.State = state;
                contactPersonObj.Zip = zip;
                contactPersonObj.Country = country;
                contactPersonObj.Remarks = remarks;
                contactPersonObj.PersonId = person_id;

                return m_ic.updateContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateContactPerson(string firstname, string lastname, string title, string job, string email, string phone1, string phone2, string fax, string person_id)
        {
            // Same as the full update, but the address and remarks fields of the object are left
            // unassigned.
            if (m_userLoggedIn)
            {
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                contactPersonObj.FirstName = firstname;
                contactPersonObj.LastName = lastname;
                contactPersonObj.Title = title;
                contactPersonObj.Job = job;
                contactPersonObj.Email = email;
                contactPersonObj.Phone1 = phone1;
                contactPersonObj.Phone2 = phone2;
                contactPersonObj.Fax = fax;
                contactPersonObj.PersonId = person_id;

                return m_ic.updateContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteContactPerson(string person_id)
        {
            // Only PersonId is set, so the message carries just the key of the contact to remove.
            if (person_id == null || person_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                contactPersonObj.PersonId = person_id;

                return m_ic.deleteContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetContactPerson(string customer_id)
        {
            // customer_id is the only input and must be non-empty, since it is the whole filter of
            // the lookup.
            if (customer_id == null || customer_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.ContactPersonObj contactPersonObj = new GarraRex.Objects.ContactPersonObj();
                // Setting only CustomerId makes the request a lookup of that customer's contacts.
                contactPersonObj.CustomerId = customer_id;

                return m_ic.getContactPerson(contactPersonObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetContactPersonBySite(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // site_id goes to m_ic as a plain string, not through a ContactPersonObj.
                return m_ic.getContactPersonBySite(site_id);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetContactPersonBySite()
        {
            if (m_userLoggedIn)
            {
                // This calls getContactPerson, not getContactPersonBySite, with an empty
                // ArrayList, so the request carries no filter parameters at all.
                return m_ic.getContactPerson(new ArrayList());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /*For User management*/
        public int GetUser()
        {
            if (m_userLoggedIn)
            {
                // Takes no arguments; only the login state gates the call.
                return m_ic.getUser();
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int AddUser(string user_name, string password, string group_id)
        {
            // Checked in the order name, password, group; the first empty value stops the method
            // before the login test.
            if (user_name == null || user_name.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (password == null || password.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.UserInfoObj userInfoObj = new GarraRex.Objects.UserInfoObj();
                userInfoObj.user_name = user_name;
                // The password passes through Encryption.Encrypt, so the object and the outgoing
                // message hold only its encrypted form.
                Encryption enc = new Encryption();
                userInfoObj.password = enc.Encrypt(password);
                userInfoObj.group_id = group_id;

                return m_ic.insertUser(userInfoObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateUser(string user_id, string user_name, string password, string group_id)
        {
            // Every field, password included, is required, so each update re-sends an encrypted
            // password along with the name and group.
            if (user_id == null || user_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (user_name == null || user_name.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (password == null || password.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.UserInfoObj userInfoObj = new GarraRex.Objects.UserInfoObj();
                userInfoObj.user_id = user_id;
                userInfoObj.user_name = user_name;
                Encryption enc = new Encryption();
                userInfoObj.password = enc.Encrypt(password);
                userInfoObj.group_id = group_id;

                return m_ic.updateUser(userInfoObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteUser(string user_id)
        {
            if (user_id == null || user_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // Only the id is sent; no user object is built for a delete.
                return m_ic.deleteUser(user_id);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetCameraListBySite(string site_id)
        {
            if (site_id == null || site_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // Only SiteID is set, which limits the list to that site's cameras.
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.SiteID = site_id;

                return m_ic.getCameraList(cameraObj.convertToCmsMsgParameters());
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetAllCameraList()
        {
            if (m_userLoggedIn)
            {
                // A CameraObj with no fields assigned is sent, so the request carries no site or
                // channel filter.
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();

                return m_ic.getCameraList(cameraObj.convertToCmsMsgParameters());
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetCameraListByCam(string site_id, int channelID)
        {
            // -1 is the only channel value refused; other negative numbers pass this check.
            if (site_id == null || site_id.Equals(string.Empty) || channelID == -1) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.SiteID = site_id;
                // The int is narrowed to short. In an unchecked context 70000 becomes 4464 (70000
                // - 65536).
                cameraObj.ChannelID = (short)(channelID);

                return m_ic.getCameraList(cameraObj.convertToCmsMsgParameters());
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateCameraInfo(string image_id, short channel, string name, string remarks)
        {
            // Only image_id is required; name and remarks may be null or empty.
            if (image_id == null || image_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.ImageID = image_id;
                cameraObj.ChannelID = channel;
                cameraObj.Name = name;
                cameraObj.Remarks = remarks;

                return m_ic.updateCameraList(cameraObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateCameraImage(string uploadingpath, string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.ImageID = image_id;

                // This two-argument updateCameraList also carries the file path; uploadingpath
                // itself is not checked here.
                return m_ic.updateCameraList(uploadingpath, cameraObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteCameraImage(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                // Only ImageID is set, so the delete is keyed by the image alone.
                cameraObj.ImageID = image_id;

                return m_ic.deleteCameraList(cameraObj.convertToCmsMsgParameters());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int AddCameraImage(string uploadingpath, string site_id, short channel, string name, string remarks)
        {
            // A new image has no image_id yet, so it is keyed by site and channel, and only
            // site_id is checked.
            if (site_id == null || site_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.SiteID = site_id;
                cameraObj.ChannelID = channel;
                cameraObj.Name = name;
                cameraObj.Remarks = remarks;

                // The upload path and the camera parameters go to m_ic together in one insert
                // call.
                return m_ic.insertCameraList(uploadingpath, cameraObj.convertToCmsMsgParameters());
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetCameraImage(string image_id)
        {
            if (image_id == null || image_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
                cameraObj.ImageID = image_id;

                // Keyed by ImageID only; the picture is requested through m_ic and nothing is read
                // locally in this method.
                return m_ic.getCameraPicture(cameraObj.convertToCmsMsgParameters());
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetSiteCameraImageInfo(Delegate del, string siteID, ushort camMask, ushort sortingType)
        {
            // Three checks run before the login state: a non-empty siteID, a non-zero camMask and
            // a siteID that parses as an int.
            if (string.IsNullOrEmpty(siteID))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // A mask of zero selects no camera, so it is refused.
            if (0 == camMask)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            int nSiteID = 0;
            // Any siteID that is not an integer, such as "A5", ends the call here.
            if (!int.TryParse(siteID, out nSiteID))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // siteID is rewritten in canonical form. For example "007" parses to 7 and is sent as
            // "7", and " 12 " becomes "12".
            siteID = nSiteID.ToString();

            if (m_userLoggedIn)
            {
                // The three parameters are named SiteID, CamMask and SortingType and carry decimal
                // strings; a camMask of 5 goes out as "5".
                ArrayList msgparams = new ArrayList();
                CmsMsg.Parameter param = new CmsMsg.Parameter("SiteID", siteID);
                msgparams.Add(param);
                param = new CmsMsg.Parameter("CamMask", camMask.ToString());
                msgparams.Add(param);
                param = new CmsMsg.Parameter("SortingType", sortingType.ToString());
                msgparams.Add(param);

                // The id that m_ic returns is both the key that links this request to its delegate
                // and the value this method returns.
                int msgid = m_ic.getSiteCameraImageInfo(msgparams);
                // Add throws if msgid is already a key. A failure code from m_ic is not stored, so
                // a repeated failure cannot collide here.
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);

                return msgid;
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }



        private void m_ic_OnGetSiteCameraImageInfoEvent(System.Collections.Generic.List<SiteCameraImageInfo> siteCameraImageInfoList, int msg_id)
        {
            // The event's subscribers are walked one by one instead of raising the event, so only
            // the subscriber tied to this request is called.
            Delegate[] dels = OnGetSiteCameraImageInfoEvent.GetInvocationList();

            foreach (Delegate del in dels)
            {
                // The stored delegate is looked up on each pass. A subscriber matches when its
                // Target, the object behind the handler, equals the stored delegate's Target; the
                // method itself is not compared.
                Delegate d = (Delegate)m_delegateHash[msg_id];
                if (d != null && del.Target.Equals(d.Target))
                {
                    object[] args = new object[1];
                    args[0] = siteCameraImageInfoList;
                    // DynamicInvoke passes the list as the only argument, so a matching subscriber
                    // must accept exactly one parameter of a compatible type.
                    del.DynamicInvoke(args);
                    // Removing the entry and then breaking means at most one subscriber is called
                    // for each msg_id, and that key is free for a later Add.
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
        }

        public int GetSiteACameraImageData(Delegate del, SiteCameraImageInfo siteCameraImageInfo)
        {
            // siteCameraImageInfo must be non-null, since its SiteID is read before any other
            // check; the image path is also computed before the login test.
            if (siteCameraImageInfo.SiteID == null || siteCameraImageInfo.SiteID == string.Empty)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // The cache location depends on the info object together with m_commonPath and
            // m_clientType.
            string imagePath = siteCameraImageInfo.GetImagePath(m_commonPath, m_clientType);

            try
            {
                if (m_userLoggedIn)
                {
                    // If a cached file exists it is loaded locally and delivered through the
                    // handler straight away, instead of waiting for a reply.
                    if (File.Exists(imagePath))
                    {
                        Image image = null;
                        // GDI+ may read from an image's source stream later, so a copy is kept
                        // and the stream is closed once it is made.
                        using (FileStream fs = new FileStream(imagePath, FileMode.Open))
                        using (Image streamImage = Image.FromStream(fs))
                        {
                            image = new Bitmap(streamImage);
                        }

                        {
                            // A request with null parameters is still made, only to obtain a
                            // message id under which the delegate can be stored for the handler.
                            int msgid = m_ic.getSiteACameraImageData(null);
                            if (msgid > 0)
                                m_delegateHash.Add(msgid, del);

                            // The handler runs synchronously here, so the caller's delegate
                            // receives the cached image before this method returns.
                            m_ic_OnGetSiteACameraImageDataEvent(siteCameraImageInfo, image, msgid);

                            // This path returns 0 instead of the message id.
                            return 0;
                        }
                    }
                    else
                    {
                        // With no cached file the full info is sent, and the stored delegate stays
                        // in m_delegateHash until m_ic_OnGetSiteACameraImageDataEvent is called
                        // with this id.
                        int msgid = m_ic.getSiteACameraImageData(siteCameraImageInfo.convertToCmsMsgParameters());
                        if (msgid > 0)
                            m_delegateHash.Add(msgid, del);

                        return msgid;
                    }
                }
            }
            catch
            {
                // Any exception from opening the file, decoding the image, calling m_ic or adding
                // to m_delegateHash is turned into eUNKNOWN_ERROR.
                return (int)ReturnCode.eUNKNOWN_ERROR;
            }

            // Reached only when m_userLoggedIn is false, because every logged-in path either
            // returns or throws inside the try.
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }


        private void m_ic_OnGetSiteACameraImageDataEvent(SiteCameraImageInfo siteCameraImageInfo, Image image, int msg_id)
        {
            // Matching works as in the other handlers, but the subscriber receives two arguments:
            // the info object and the Image.
            Delegate[] dels = OnGetSiteACameraImageDataEvent.GetInvocationList();

            foreach (Delegate del in dels)
            {
                Delegate d = (Delegate)m_delegateHash[msg_id];
                if (d != null && del.Target.Equals(d.Target))
                {
                    object[] args = new object[2];
                    args[0] = siteCameraImageInfo;
                    args[1] = image;
                    // The Image is handed to the subscriber as it is, and this method keeps no
                    // reference to it afterwards.
                    del.DynamicInvoke(args);
                    m_delegateHash.Remove(msg_id);
                    break;

                }
            }
        }

        public int UpdateSiteACameraImage(Delegate del, SiteCameraImageInfo siteCameraImageInfo, Image image)
        {
            // This method never consults m_userLoggedIn; only SiteID is validated.
            if (string.IsNullOrEmpty(siteCameraImageInfo.SiteID))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            try
            {
                string dirPath = siteCameraImageInfo.GetImageDir(m_commonPath, m_clientType);
                string imagePath = siteCameraImageInfo.GetImagePath(m_commonPath, m_clientType);

                try
                {
                    // The image directory is deleted recursively and then recreated, so afterwards
                    // it holds only the file about to be saved.
                    if (Directory.Exists(dirPath))
                    {
                        Directory.Delete(dirPath, true);
                    }

                    Directory.CreateDirectory(dirPath);
                }
                catch (Exception ex)
                {
                    // Directory errors are logged and swallowed, so saving the image and sending
                    // the request still go ahead.
                    GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex);
                }

                {
                    // The JPEG is written to imagePath before the request, because the request
                    // passes that same path to m_ic.
                    SaveImage(image, imagePath);

                    int msgid = m_ic.updateSiteACameraImage(imagePath, siteCameraImageInfo.convertToCmsMsgParameters());
                    if (msgid > 0)
                        m_delegateHash.Add(msgid, del);

                    return msgid;
                }
            }
            catch (Exception ex)
            {
                // Errors from building the paths, saving, calling m_ic or adding the delegate are
                // logged here.
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex);
            }

            // Reached only after an exception, since the try returns msgid otherwise.
            return (int)ReturnCode.eUNKNOWN_ERROR;
        }

        private bool SaveImage(Image image, string path)
        {
            try
            {
                // The Bitmap copy is what gets saved, and ImageFormat.Jpeg fixes the file format
                // whatever extension the path has.
                Bitmap bmp = new Bitmap(image);
                bmp.Save(path, System.Drawing.Imaging.ImageFormat.Jpeg);

                return true;
            }
            catch
            {
                // Any exception becomes false, so a caller never sees an exception from saving.
                return false;
            }
        }

        public int DeleteSiteACameraImage(Delegate del, SiteCameraImageInfo siteCameraImageInfo)
        {
            // As with the update, no login check comes before the request; only SiteID is
            // validated.
            if (siteCameraImageInfo.SiteID == null || siteCameraImageInfo.SiteID == string.Empty)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            try
            {
                // Only positive ids store the delegate, and any exception from m_ic or from the
                // Add is logged and reported as eUNKNOWN_ERROR.
                int msgid = m_ic.deleteSiteACameraImage(siteCameraImageInfo.convertToCmsMsgParameters());
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);

                return msgid;
            }
            catch (Exception ex)
            {
                GarraRex.DebugTools.DebugLog.WriteExceptionLine(this, ex);
            }

            return (int)ReturnCode.eUNKNOWN_ERROR;
        }


        /// <summary>
        /// Same shape as the delete handler: the subscriber gets the info object and a success
        /// flag, and the entry is dropped after the first matching call.
        /// </summary>
        private void m_ic_OnUpdateSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess, int msg_id)
        {
            Delegate[] dels = OnUpdateSiteACameraImageEvent.GetInvocationList();

            foreach (Delegate del in dels)
            {
                Delegate d = (Delegate)m_delegateHash[msg_id];
                if (d != null && del.Target.Equals(d.Target))
                {
                    object[] args = new object[2];
                    args[0] = siteCameraImageInfo;
                    args[1] = isSuccess;
                    del.DynamicInvoke(args);
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
        }

        private void m_ic_OnDeleteSiteACameraImageEvent(SiteCameraImageInfo siteCameraImageInfo, bool isSuccess, int msg_id)
        {
            // The deletion outcome goes only to the subscriber whose Target matches the delegate
            // stored by DeleteSiteACameraImage.
            Delegate[] dels = OnDeleteSiteACameraImageEvent.GetInvocationList();

            foreach (Delegate del in dels)
            {
                Delegate d = (Delegate)m_delegateHash[msg_id];
                if (d != null && del.Target.Equals(d.Target))
                {
                    object[] args = new object[2];
                    args[0] = siteCameraImageInfo;
                    args[1] = isSuccess;
                    del.DynamicInvoke(args);
                    m_delegateHash.Remove(msg_id);
                    break;
                }
            }
        }

        public int GetUserGroupIndividualSwitchMonitoringRight(Delegate del, int groupID)
        {
            // The delegate is required because its stored entry is how the reply to this request
            // is matched; groupID is not range-checked.
            if (null == del)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                // groupID goes to m_ic as an int, and the returned id decides whether the delegate
                // is stored.
                int msgid = m_ic.GetUserGroupIndividualSwitchMonitoringRight(groupID);
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);

                return msgid;
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateUserGroupIndividualSwitchMonitoringRight(Delegate del, int groupID, Dictionary<int, uint> updatedSiteSwitchMaskDic)
        {
            if (null == del)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                // The dictionary, mapping int keys to uint masks, goes to m_ic as it is and is not
                // checked for null or empty.
                int msgid = m_ic.UpdateUserGroupIndividualSwitchMonitoringRight(groupID, updatedSiteSwitchMaskDic);
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);

                return msgid;
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }


        public int GetGroup(Delegate del)
        {
            // A null delegate is refused, since the result of this request is matched through it.
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                // getGroup takes no filter, so the request is the same for every caller; only the
                // delegate differs.
                int msgid = m_ic.getGroup();
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);
                return msgid;
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /*For User Group management*/
        public int AddGroup(string group_name)
        {
            // The name is sent as a plain string; no group object is built.
            if (group_name == null || group_name.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                return m_ic.insertGroup(group_name);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateGroup(string group_id, string group_name)
        {
            // Both the id and the new name must be non-empty, and the id is checked first.
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (group_name == null || group_name.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                return m_ic.updateGroup(group_id, group_name);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteGroup(string group_id)
        {
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // Only group_id is sent; the delete is keyed by it alone.
                return m_ic.deleteGroup(group_id);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /*For KeyHolder management*/
        public int GetKeyHolder(string site_id)
        {
            // site_id is the only filter, so it must be non-empty.
            if (site_id == null || site_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                GarraRex.Objects.KeyHolderObj keyholderObj = new GarraRex.Objects.KeyHolderObj();
                keyholderObj.SiteId = site_id;
                // Only SiteId is set on the object, narrowing the lookup to that site.
                return m_ic.getKeyHolder(keyholderObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetKeyHolder()
        {
            // An empty parameter list asks for key holders without a site filter.
            if (m_userLoggedIn)
                return m_ic.getKeyHolder(new ArrayList());
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int AddKeyHolder(string key1firstname, string key1lastname, string key1phone1, string key1phone2, string key2firstname, string key2lastname, string key2phone1, string key2phone2, string key3firstname, string key3lastname, string key3phone1, string key3phone2, string site_id, string customer_id)
        {
            // The three key holders are flattened into numbered fields, and none of them is
            // validated, so any may be null or empty.
            if (m_userLoggedIn)
            {
                GarraRex.Objects.KeyHolderObj keyHolderObj = new GarraRex.Objects.KeyHolderObj();
                keyHolderObj.Key1FirstName = key1firstname;
                keyHolderObj.Key1LastName = key1lastname;
                keyHolderObj.Key1Phone1 = key1phone1;
                keyHolderObj.Key1Phone2 = key1phone2;
                keyHolderObj.Key2FirstName = key2firstname;
                keyHolderObj.Key2LastName = key2lastname;
                keyHolderObj.Key2Phone1 = key2phone1;
                keyHolderObj.Key2Phone2 = key2phone2;
                keyHolderObj.Key3FirstName = key3firstname;
                keyHolderObj.Key3LastName = key3lastname;
                keyHolderObj.Key3Phone1 = key3phone1;
                keyHolderObj.Key3Phone2 = key3phone2;
                // The add sets both CustomerId and SiteId; the update below sets only SiteId.
                keyHolderObj.CustomerId = customer_id;
                keyHolderObj.SiteId = site_id;

                return m_ic.addKeyHolder(keyHolderObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int UpdateKeyHolder(string key1firstname, string key1lastname, string key1phone1, string key1phone2, string key2firstname, string key2lastname, string key2phone1, string key2phone2, string key3firstname, string key3lastname, string key3phone1, string key3phone2, string site_id)
        {
            if (m_userLoggedIn)
            {
                GarraRex.Objects.KeyHolderObj keyHolderObj = new GarraRex.Objects.KeyHolderObj();
                keyHolderObj.Key1FirstName = key1firstname;
                keyHolderObj.Key1LastName = key1lastname;
                keyHolderObj.Key1Phone1 = key1phone1;
                keyHolderObj.Key1Phone2 = key1phone2;
                keyHolderObj.Key2FirstName = key2firstname;
                keyHolderObj.Key2LastName = key2lastname;
                keyHolderObj.Key2Phone1 = key2phone1;
                keyHolderObj.Key2Phone2 = key2phone2;
                keyHolderObj.Key3FirstName = key3firstname;
                keyHolderObj.Key3LastName = key3lastname;
                keyHolderObj.Key3Phone1 = key3phone1;
                keyHolderObj.Key3Phone2 = key3phone2;
                // SiteId is the only key the update carries.
                keyHolderObj.SiteId = site_id;

                return m_ic.updateKeyHolder(keyHolderObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        /*Guards*/
        public int AddRight_Ctrl(string group_id, int right_id)
        {
            // right_id is an int here but is sent as its decimal string; for example 12 becomes
            // "12".
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                return m_ic.insertRight_Ctrl(group_id, right_id.ToString());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteRight_Ctrl(string group_id, int right_id)
        {
            if (group_id == null || group_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // Same conversion as the add: the right is removed by group_id and the string form
                // of right_id.
                return m_ic.deleteRight_Ctrl(group_id, right_id.ToString());
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int AddCustomer(string company_name)
        {
            // company_name is the only field this overload sends, so it must be non-empty.
            if (company_name == null || company_name.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                return m_ic.addCustomer(company_name);
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int AddCustomer(CustomerObj customerObj)
        {
            // customerObj must be non-null, since its CompanyName is read before any check.
            if (customerObj.CompanyName == null || customerObj.CompanyName.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                // The list is built by hand with the parameter names Company and ThroughPut rather
                // than through a convert method.
                ArrayList msgparams = new ArrayList();

                CmsMsg.Parameter param = new CmsMsg.Parameter("Company", customerObj.CompanyName);
                msgparams.Add(param);

                // MaxThroughPut is sent as its ToString text and is not checked in any way.
                param = new CmsMsg.Parameter("ThroughPut", customerObj.MaxThroughPut.ToString());
                msgparams.Add(param);

                return m_ic.AddCustomer(msgparams);
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int UpdateCustomer(string customer_id, string company_name)
        {
            if (customer_id == null || customer_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;
            if (company_name == null || company_name.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                return m_ic.updateCustomer(customer_id, company_name);
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }


        public int UpdateCustomer(CustomerObj customerObj)
        {
            // Both ID and CompanyName are required; ID goes out first, under the name Customer_ID,
            // followed by the other two parameters.
            if (customerObj.ID == null || customerObj.ID.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (customerObj.CompanyName == null || customerObj.CompanyName.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                ArrayList msgparams = new ArrayList();
                CmsMsg.Parameter param = new CmsMsg.Parameter("Customer_ID", customerObj.ID);
                msgparams.Add(param);

                param = new CmsMsg.Parameter("Company", customerObj.CompanyName);
                msgparams.Add(param);

                param = new CmsMsg.Parameter("ThroughPut", customerObj.MaxThroughPut.ToString());
                msgparams.Add(param);

                return m_ic.UpdateCustomer(msgparams);
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int DeleteCustomer(string customer_id)
        {
            if (customer_id == null || customer_id.Equals(string.Empty)) return (int)ReturnCode.eINVALID_PARAMETER;

            if (m_userLoggedIn)
            {
                // Only customer_id is sent, and it must be non-empty.
                return m_ic.deleteCustomer(customer_id);
            }
            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int GetCustomer(Delegate del)
        {
            // A null delegate is refused, because the customer list is matched to the caller
            // through m_delegateHash.
            if (del == null)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                int msgid = m_ic.getCustomer();
                if (msgid > 0)
                    m_delegateHash.Add(msgid, del);
                return msgid;
            }

            return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int LogError(string site_id, string user_id, short errorCode)
        {
            // LogError never consults m_userLoggedIn; it sends m_clientID and the given ids
            // whenever site_id is non-empty.
            if (site_id == null || site_id == string.Empty)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // user_id and errorCode are passed on without any check.
            return m_ic.logError(m_clientID, site_id, user_id, errorCode);
        }

        public int LogSoftwareSetting(SoftwareOperation operation, string remarks)
        {
            if (m_userLoggedIn)
            {
                GarraRex.Objects.SoftwareOperationObj softObj = new GarraRex.Objects.SoftwareOperationObj();
                softObj.clientID = m_clientID;
                // clientType is set from a fixed string literal here, not from m_clientType.
                softObj.clientType = "sureSIGHTVV";
                softObj.operation = operation;
                softObj.remarks = remarks;

                return m_ic.logSoftwareSetting(softObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int LogUserConnection(string site_id, UserConnectionState state, string remarks)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                // This overload records the logged-in user from m_userID and leaves type and
                // siteDateTime unassigned.
                GarraRex.Objects.UserConnectionObj userConnectionObj = new GarraRex.Objects.UserConnectionObj();
                userConnectionObj.clientID = m_clientID;
                userConnectionObj.siteID = site_id;
                userConnectionObj.userID = m_userID;
                userConnectionObj.state = state;
                userConnectionObj.remarks = remarks;

                return m_ic.logUserConn(userConnectionObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int LogUserConnection(string site_id, UserConnectionState state, UserConnectionType type, string remarks)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                GarraRex.Objects.UserConnectionObj userConnectionObj = new GarraRex.Objects.UserConnectionObj();
                userConnectionObj.clientID = m_clientID;
                userConnectionObj.siteID = site_id;
                userConnectionObj.userID = m_userID;
                userConnectionObj.state = state;
                // Adds the connection type to what the first overload sends.
                userConnectionObj.type = type;
                userConnectionObj.remarks = remarks;

                return m_ic.logUserConn(userConnectionObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int LogUserConnection(string site_id, UserConnectionState state, UserConnectionType type, DateTime siteDateTime, string remarks)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                GarraRex.Objects.UserConnectionObj userConnectionObj = new GarraRex.Objects.UserConnectionObj();
                userConnectionObj.clientID = m_clientID;
                userConnectionObj.siteID = site_id;
                userConnectionObj.userID = m_userID;
                userConnectionObj.state = state;
                userConnectionObj.type = type;
                userConnectionObj.remarks = remarks;
                // siteDateTime is the only field this overload adds over the typed one.
                userConnectionObj.siteDateTime = siteDateTime;

                return m_ic.logUserConn(userConnectionObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }

        public int LogUserConnection(string site_id, UserConnectionState state, string remarks, string user_id)
        {
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            if (m_userLoggedIn)
            {
                GarraRex.Objects.UserConnectionObj userConnectionObj = new GarraRex.Objects.UserConnectionObj();
                userConnectionObj.clientID = m_clientID;
                userConnectionObj.siteID = site_id;
                // This overload logs the given user_id instead of m_userID, and user_id is not
                // checked.
                userConnectionObj.userID = user_id;
                userConnectionObj.state = state;
                userConnectionObj.remarks = remarks;

                return m_ic.logUserConn(userConnectionObj.convertToCmsMsgParameters());
            }
            else
                return (int)ReturnCode.eUSER_NOT_LOGIN;
        }
        public int LogUserOperation(UserOperation operation)
        {
            if (m_userLoggedIn)
            {
                // An empty remarks string is sent rather than null.
                return m_ic.logUserOperation(m_clientID, m_userID, operation, "");
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int LogUserOperation(UserOperation operation, string remarks)
        {
            if (m_userLoggedIn)
            {
                return m_ic.logUserOperation(m_clientID, m_userID, operation, remarks);
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int LogPeopleCountingOperation(int operation, string serialNum, DateTime centerDateTime, DateTime siteDateTime, string remarks, int camID)
        {
            if (m_userLoggedIn)
            {
                // m_userID is added from the session; the other values pass through unchanged.
                return m_ic.LogPeopleCountingOperation(operation, serialNum, centerDateTime, siteDateTime, remarks, m_userID, camID);
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int LogUserOperation(UserOperation operation, string remarks, string siteID)
        {
            if (m_userLoggedIn)
            {
                int nSiteID = 0;
                // A null or empty siteID is allowed. Only a non-empty value that is not an integer
                // stops the call, returning 0 without contacting m_ic: "15" passes, while "A5"
                // returns 0.
                if (!string.IsNullOrEmpty(siteID) && !int.TryParse(siteID, out nSiteID))
                {
                    return 0;
                }
                // The original siteID string is sent, not the parsed number, so " 15" passes the
                // check and goes out with its spaces.
                return m_ic.logUserOperation(m_clientID, m_userID, operation, remarks, siteID);
            }
            else
            {
                return (int)ReturnCode.eUSER_NOT_LOGIN;
            }
        }

        public int LogEvent(string site_id, string user_id, string serialNo, string refCode, FenriNia.FenriNia.EventTypes eventtype,
            FenriNia.FenriNia.EventStatus eventstatus, int source_id, DateTime sitedatetime)
        {
            if (site_id == null || site_id == string.Empty)
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // The event is built and sent whether or not a user is logged in, and writerClientID
            // comes from m_clientID.
            EventObj evtObj = new EventObj();
            evtObj.writerClientID = m_clientID;
            evtObj.siteID = site_id;
            evtObj.userID = user_id;
            evtObj.eventtype = eventtype;
            evtObj.eventstatus = eventstatus;
            evtObj.sourceID = source_id;
            evtObj.siteDateTime = sitedatetime;
            evtObj.serialNo = serialNo;
            evtObj.refCode = refCode;

            // user_id, serialNo and refCode are not checked; the enum values and source_id go into
            // the object as given.
            return m_ic.logEvent(evtObj.convertToCmsMsgParameters());
        }

        public int GetSiteLog(string site_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // The log queries never consult m_userLoggedIn. page_num, filter and the date range
            // pass through unchecked, including an end earlier than the start.
            if (site_id == null || site_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            return m_ic.getSiteLog(site_id, page_num, filter, startdatetime, enddatetime);
        }

        public int GetSiteLogWithCustomer(string customer_id, short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            if (customer_id == null || customer_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // Same as GetSiteLog, but the logs are selected by customer_id.
            return m_ic.getSiteLogWithCustomer(customer_id, page_num, filter, startdatetime, enddatetime);
        }

        public int GetAllSiteLog(short page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // No argument is checked, and no site or customer narrows the query.
            return m_ic.getAllSiteLog(page_num, filter, startdatetime, enddatetime);
        }

        public int GetUserLog(string user_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            if (user_id == null || user_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // Only user_id is validated before the query is handed to m_ic.
            return m_ic.getUserLog(user_id, page_num, filter, startdatetime, enddatetime);
        }

        public int GetUserLogWithGroup(string group_id, short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            if (group_id == null || group_id.Equals(string.Empty))
            {
                return (int)ReturnCode.eINVALID_PARAMETER;
            }

            // group_id selects the users whose logs are returned.
            return m_ic.getUserLogWithGroup(group_id, page_num, filter, startdatetime, enddatetime);
        }

        public int GetAllUserLog(short page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // No argument is checked, and no user or group narrows the query.
            return m_ic.getAllUserLog(page_num, filter, startdatetime, enddatetime);
        }

        public int GetSystemLog(string server_id, short page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
        {
            // server_id is passed on without the null or empty check the other log queries apply
            // to their ids.
            return m_ic.getSysLog(server_id, page_num, filter, startdatetime, enddatetime);
        }

    }
}
