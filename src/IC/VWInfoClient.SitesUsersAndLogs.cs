/*
 * Wraps site, contact person, user, right, camera image, group, key holder, customer and log
 * operations of VWInfoClient as calls that each return an int. Many methods first reject a null or
 * empty key argument with ResultCode.PARAMETER_ERROR. Most then read the shared m_userLoggedIn
 * flag and return ResultCode.NOT_LOGIN when it is false. Only after both checks pass do they fill
 * a data object such as SiteObj, or take the raw strings, and pass the result of
 * convertToCmsMsgParameters (or the strings) to a matching m_ic method, returning its int
 * unchanged. The log, report, site check, alarm image and settings queries skip the login check
 * and forward their arguments directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Net.Sockets;

using GarraRex.Objects;
using GarraRex.Objects.Event;


namespace IC
{
	public partial class VWInfoClient
	{
		//=========================================
		// API for Site Operation
		//=========================================
		public int DeleteSite(string site_id)
		{			
			// The id check runs before the login check, so a logged-out caller passing an empty id
			// gets PARAMETER_ERROR rather than NOT_LOGIN; the same order holds in every method
			// here that validates arguments.
			if (site_id == null || site_id.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			
			if (m_userLoggedIn)
			{
				// Only SiteID is assigned on the new SiteObj; every other property keeps what the
				// SiteObj constructor leaves there when convertToCmsMsgParameters builds the list
				// for deleteSite.
				GarraRex.Objects.SiteObj site = new GarraRex.Objects.SiteObj();
				site.SiteID = site_id;
				return m_ic.deleteSite(site.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Checks serial_num, name, phone, password, dev_type and customer_id in that order and
		/// returns PARAMETER_ERROR at the first null or empty one. ref_code, model, phone2,
		/// userName, site_act, the address fields, picture and remarks are copied without checks
		/// and may be null.
		/// </summary>
		public int AddSite(string ref_code, string model, string serial_num, string reg_code, string name, int security_mode, 
                            string phone, string phone2, string password, string userName,
                            string site_act, string dev_type, string address1, string address2, string address3, 
                            string city, string state, string zip, string country, string customer_id, string picture,
                            string remarks)
		{
			if (serial_num == null || serial_num.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			// A missing registration code does not fail the call; it is replaced by the string
			// "0", so passing reg_code null or "" sends Reg_code "0".
			if (reg_code == null || reg_code.Equals(String.Empty))
			{
				reg_code = "0";
			}
			if (name == null || name.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (phone == null || phone.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (password == null || password.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (dev_type == null || dev_type.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (customer_id == null || customer_id.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			
			
			if (m_userLoggedIn)
			{
				GarraRex.Objects.SiteObj site = new GarraRex.Objects.SiteObj();
				site.Ref_Code =ref_code;
				site.Model = model ;
				site.Serial_Num = serial_num;
				site.Reg_code = reg_code;
				site.Name =name ;
				site.Security_mode = security_mode;
				site.Phone = phone;
				
				// The SiteObj receives only the output of Encrypt, never the plain password
				// argument, so the parameter list built below carries the encrypted form.
				Encryption encrypt = new Encryption();
				site.Password = encrypt.Encrypt(password);
				
				site.Site_Act = site_act;
				site.Dev_Type = dev_type;
				site.Address1 = address1;
				site.Address2 = address2;
				site.Address3 = address3;
				site.City = city;
				site.State = state ;
				site.ZipCode = zip;
				site.Country = country;
				site.CustomerID = customer_id;
				site.Picture = picture ;
				site.remarks = remarks;
				site.Phone2 = phone2;
				site.userName = userName;
				


                // Whatever int addSite returns is handed straight back to the caller; no mapping
                // to ResultCode happens here.
                return m_ic.addSite(site.convertToCmsMsgParameters());

			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Unlike the other site calls, this one builds the parameter list by hand. It adds two
		/// Parameter entries named Site_ID and Customer_ID, in that order, to a fresh ArrayList
		/// instead of going through a SiteObj.
		/// </summary>
		public int UpdateSiteCustomer(string siteID, string customerID)
		{
			if (siteID == null || siteID.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (customerID == null || customerID.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				ArrayList param = new ArrayList();
				GarraRex.CmsMsg.Parameter siteIDPr = new GarraRex.CmsMsg.Parameter("Site_ID", siteID);
				param.Add(siteIDPr);
				GarraRex.CmsMsg.Parameter cusIDPr = new GarraRex.CmsMsg.Parameter("Customer_ID", customerID);
				param.Add(cusIDPr);

				return m_ic.UpdateSiteCustomer(param);
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Mirrors AddSite, but the site is identified by site_id instead of a customer id. It
		/// validates only serial_num and site_id; name, phone, password and dev_type are not
		/// checked here.
		/// </summary>
		public int UpdateSite(string ref_code, string model, string serial_num, string reg_code, string name, int security_mode, 
                                string phone, string phone2, string password, string userName,
								string site_act, string dev_type, string address1, string address2, string address3, 
								string city, string state, string zip, string country, string site_id, string picture,
                                string remarks)
		{
			if (serial_num == null || serial_num.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (reg_code == null || reg_code.Equals(String.Empty))
			{
				// Same fallback as AddSite: a missing reg_code becomes "0".
				reg_code = "0";
			}
			if (site_id == null || site_id.Equals(String.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}

			if (m_userLoggedIn)
			{
				GarraRex.Objects.SiteObj site = new GarraRex.Objects.SiteObj();
				site.Ref_Code =ref_code;
				site.Model = model ;
				site.Serial_Num = serial_num;
				site.Reg_code = reg_code;
				site.Name =name ;
				site.Security_mode = security_mode;
				site.Phone = phone;

				// As in AddSite, only the encrypted form of password is placed on the SiteObj.
				Encryption encrypt = new Encryption();
				site.Password = encrypt.Encrypt(password);

				site.Site_Act = site_act;
				site.Dev_Type = dev_type;
				site.Address1 = address1;
				site.Address2 = address2;
				site.Address3 = address3;
				site.City = city;
				site.State = state ;
				site.ZipCode = zip;
				site.Country = country;
				// site_id takes the slot that CustomerID fills in AddSite; CustomerID is not
				// assigned on this object.
				site.SiteID = site_id;
				site.Picture = picture ;
				site.remarks = remarks;
				site.Phone2 = phone2;
				site.userName = userName;


                return m_ic.updateSite(site.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}
		
		
		//============================================
		// API for Site Contact Person Operation
		//===========================================
		public int AddSiteContactPerson(string firstname, string lastname, string title, string job, string email, 
			                             string phone1, string phone2, string fax, string site_id)
		{
			// No argument is checked here. Every field, site_id included, is copied as given, and
			// only the login flag can stop the call.
			if (m_userLoggedIn)
			{
				GarraRex.Objects.SiteContactPersonObj person = new GarraRex.Objects.SiteContactPersonObj();
				person.FirstName = firstname;
				person.LastName	 = lastname;
				person.Title = title;
				person.Job = job;
				person.Email = email;
				person.Phone1 = phone1;
				person.Phone2 = phone2;
				person.Fax = fax;
				// SiteId ties the new person to a site; the update counterpart sets PersonId
				// instead and sends no site id.
				person.SiteId = site_id;
				return m_ic.addSiteContactPerson(person.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}

		}

        /// <summary>
        /// Copies the same fields as AddSiteContactPerson, except that the record is identified by
        /// person_id through PersonId.
        /// </summary>
        public int UpdateSiteContactPerson(string firstname, string lastname, string title, string job, string email,
												 string phone1, string phone2, string fax, string person_id)
		{
			if (m_userLoggedIn)
			{
				GarraRex.Objects.SiteContactPersonObj person = new GarraRex.Objects.SiteContactPersonObj();
				person.FirstName = firstname;
				person.LastName	 = lastname;
				person.Title = title;
				person.Job = job;
				person.Email = email;
				person.Phone1 = phone1;
				person.Phone2 = phone2;
				person.Fax = fax;
                person.PersonId = person_id;
				return m_ic.updateSiteContactPerson(person.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

        public int DeleteSiteContactPerson(string person_id)
		{
			if (person_id == null || person_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Only PersonId is assigned, so the rest of the converted list comes from
				// SiteContactPersonObj's own defaults.
				GarraRex.Objects.SiteContactPersonObj person = new GarraRex.Objects.SiteContactPersonObj();
                person.PersonId = person_id;
				return m_ic.deleteSiteContactPerson(person.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Filters by site: SiteId is the only property set before conversion.
		/// </summary>
		public int GetSiteContactPerson(string site_id)
		{
			if (site_id == null || site_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.SiteContactPersonObj person = new GarraRex.Objects.SiteContactPersonObj();
				person.SiteId = site_id;
				return  m_ic.getSiteContactPerson(person.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// The parameterless overload passes an empty ArrayList to the same getSiteContactPerson
		/// call, so no site id is sent.
		/// </summary>
		public int GetSiteContactPerson()
		{
			if (m_userLoggedIn)
			{				
				return m_ic.getSiteContactPerson(new ArrayList());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}


        //============================================
        // API for User Right
        //============================================
        public int GetRight()
        {
            if (m_userLoggedIn)
            {
				// Only the part of m_userID before the first underscore is sent. For "42_admin",
				// Split gives ["42", "admin"] and val[0] is "42"; an id with no underscore is sent
				// whole.
				string[] val = m_userID.Split('_');
				return m_ic.getUserRight(val[0]);				
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        public int GetRight(string user_id)
        {
            if (user_id == null || user_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
				// Applies the same trimming to the caller's id. An id such as "_7" yields val[0]
				// == "", and that value passed the emptiness check above because the check ran on
				// the untrimmed string.
				string[] val = user_id.Split('_');
				return m_ic.getUserRight(val[0]);				
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// Forwards the group id as given, with none of the underscore trimming that GetRight
        /// applies.
        /// </summary>
        public int GetRight_Ctrl(string group_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.getRight_Ctrl(group_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// Looks up access-control entries by site; GetAccess_CtrlByGroup is the same call keyed by
        /// group.
        /// </summary>
        public int GetAccess_Ctrl(string site_id)
        {
            if (site_id == null || site_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.getAccess_Ctrl(site_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// Counterpart of GetAccess_Ctrl keyed by group instead of site; both pass the raw id
        /// string.
        /// </summary>
        public int GetAccess_CtrlByGroup(string group_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.getAccess_CtrlByGroup(group_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// group_id is checked before site_id, and either failing gives the same PARAMETER_ERROR.
        /// The pair is then passed in site, group order to insertAccess_Ctrl.
        /// </summary>
        public int AddAccess_Ctrl(string site_id, string group_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            if (site_id == null || site_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            if (m_userLoggedIn)
            {
                return m_ic.insertAccess_Ctrl(site_id, group_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// Same checks and argument order as AddAccess_Ctrl, routed to deleteAccess_Ctrl.
        /// </summary>
        public int DeleteAccess_Ctrl(string site_id, string group_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            if (site_id == null || site_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            if (m_userLoggedIn)
            {
                return m_ic.deleteAccess_Ctrl(site_id, group_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        //============================================
        // API for Contact Person
        //===========================================
        public int AddContactPerson(string firstname, string lastname, string title, string job, string email,
                                        string phone1, string phone2, string fax, string address1, string address2,
                                        string address3, string city, string state, string zip, string country,
                                        string remarks, string customer_id)
		{
			// The full overload validates no argument. It copies the name, job, contact, address
			// and remarks fields plus customer_id onto a ContactPersonObj.
			if (m_userLoggedIn)
			{
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
				conPerson.FirstName = firstname;
				conPerson.LastName = lastname;
				conPerson.Title = title;
				conPerson.Job = job;
				conPerson.Email = email;
				conPerson.Phone1 = phone1;
				conPerson.Phone2 = phone2;
				conPerson.Fax = fax;
				conPerson.Address1 = address1;
				conPerson.Address2 = address2;
				conPerson.Address3 = address3;
				conPerson.City = city;
				conPerson.State = state;
				conPerson.Zip = zip;
				conPerson.Country =country;
				conPerson.Remarks = remarks;
				conPerson.CustomerId = customer_id;
				return m_ic.addContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// The short overload sets only the name, title, job, email, phone and fax fields plus
		/// CustomerId. It leaves Address1 to Address3, City, State, Zip, Country and Remarks at the
		/// ContactPersonObj defaults, then uses the same addContactPerson call.
		/// </summary>
		public int AddContactPerson(string firstname, string lastname, string title, string job, string email,
										string phone1, string phone2, string fax, string customer_id)
		{
			if (m_userLoggedIn)
			{
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
				conPerson.FirstName = firstname;
				conPerson.LastName = lastname;
				conPerson.Title = title;
				conPerson.Job = job;
				conPerson.Email = email;
				conPerson.Phone1 = phone1;
				conPerson.Phone2 = phone2;
				conPerson.Fax = fax;
				conPerson.CustomerId = customer_id;
                return m_ic.addContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// The full update assigns the same fields as the long AddContactPerson, but the record is
		/// keyed by person_id through PersonId and no customer id is sent.
		/// </summary>
		public int UpdateContactPerson(string firstname, string lastname, string title, string job, string email,
											string phone1, string phone2, string fax, string address1, string address2,
											string address3, string city, string state, string zip, string country,
											string remarks, string person_id)
		{
			if (m_userLoggedIn)
			{
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
				conPerson.FirstName = firstname;
				conPerson.LastName = lastname;
				conPerson.Title = title;
				conPerson.Job = job;
				conPerson.Email = email;
				conPerson.Phone1 = phone1;
				conPerson.Phone2 = phone2;
				conPerson.Fax = fax;
				conPerson.Address1 = address1;
				conPerson.Address2 = address2;
				conPerson.Address3 = address3;
				conPerson.City = city;
				conPerson.State = state;
				conPerson.Zip = zip;
				conPerson.Country = country;
				conPerson.Remarks = remarks;
                conPerson.PersonId = person_id;
				return m_ic.updateContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// The short update does not assign the address and remarks fields, so what the converted
		/// list holds for them depends on ContactPersonObj's defaults.
		/// </summary>
		public int UpdateContactPerson(string firstname, string lastname, string title, string job, string email,
										string phone1, string phone2, string fax, string person_id)
		{
			if (m_userLoggedIn)
			{
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
				conPerson.FirstName = firstname;
				conPerson.LastName = lastname;
				conPerson.Title = title;
				conPerson.Job = job;
				conPerson.Email = email;
				conPerson.Phone1 = phone1;
				conPerson.Phone2 = phone2;
				conPerson.Fax = fax;
				conPerson.PersonId = person_id;
				
				return m_ic.updateContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int DeleteContactPerson(string person_id)
		{
			if (person_id == null || person_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Deletion is keyed only by PersonId; no other property is set.
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
                conPerson.PersonId = person_id;
                return m_ic.deleteContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int GetContactPerson(string customer_id)
		{
			if (customer_id == null || customer_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Lists contact persons for one customer by setting only CustomerId before
				// conversion.
				GarraRex.Objects.ContactPersonObj conPerson = new GarraRex.Objects.ContactPersonObj();
				conPerson.CustomerId = customer_id;
				return m_ic.getContactPerson(conPerson.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

        public int GetContactPersonBySite(string site_id)
        {
            if (site_id == null || site_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // site_id goes to getContactPersonBySite as a plain string, with no
                // ContactPersonObj in between.
                return m_ic.getContactPersonBySite(site_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

		/// <summary>
		/// The parameterless overload calls getContactPerson, not getContactPersonBySite, with an
		/// empty ArrayList, so neither a customer nor a site filter is sent.
		/// </summary>
		public int GetContactPersonBySite()
		{
			if (m_userLoggedIn)
			{
				return m_ic.getContactPerson(new ArrayList());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}
		
		//===============================================
		// API for User Operation
		//===============================================
		public int GetUser()
		{
			if (m_userLoggedIn)
			{
				// No arguments; only the login flag gates this call.
				return m_ic.getUser();
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// All three arguments are required. The password is encrypted before it is placed on the
		/// UserInfoObj, and user_id is not set on the object.
		/// </summary>
		public int AddUser(string user_name, string password, string group_id)
		{
			if (user_name == null || user_name.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (password == null || password.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (group_id == null || group_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.UserInfoObj userInfoObj = new GarraRex.Objects.UserInfoObj();
				userInfoObj.user_name =user_name;

				Encryption encrypt = new Encryption();
				userInfoObj.password = encrypt.Encrypt(password);

				userInfoObj.group_id = group_id;
				return m_ic.insertUser(userInfoObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// All four values are required, password included, so every update through this method
		/// re-sends an encrypted password along with name and group.
		/// </summary>
		public int UpdateUser(string user_id, string user_name, string password, string group_id)
		{
			if (user_id == null || user_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (user_name == null || user_name.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (password == null || password.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (group_id == null || group_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.UserInfoObj userInfoObj = new GarraRex.Objects.UserInfoObj();
				userInfoObj.user_id = user_id;
				userInfoObj.user_name = user_name;

				Encryption encrypt = new Encryption();
				userInfoObj.password = encrypt.Encrypt(password);
				
				userInfoObj.group_id = group_id;

				return m_ic.updateUser(userInfoObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int DeleteUser(string user_id)
		{
			if (user_id == null || user_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;
			if (m_userLoggedIn)
			{
				// The id string goes directly to deleteUser instead of being wrapped in a
				// UserInfoObj.
				return m_ic.deleteUser(user_id);
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		//===============================================
		// API for Image Operation
		//===============================================
		public int GetCameraListBySite(string site_id)
		{
			if (site_id == null || site_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Only SiteID is set, so ChannelID stays at CameraObj's default;
				// GetCameraListByCam differs only by also setting the channel.
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.SiteID = site_id;
				return m_ic.getCameraList(cameraObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int GetCameraListByCam(string site_id, int channelID)
		{
			// -1 is the only channel value rejected here; any other int, including other
			// negatives, goes on to the cast below.
			if (site_id == null || site_id.Equals(String.Empty) || channelID == -1)
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.SiteID = site_id;

				// This is a narrowing cast to Int16. In an unchecked context, 70000 becomes 4464
				// (70000 - 65536), so values outside -32768..32767 wrap instead of failing.
				cameraObj.ChannelID = (Int16)channelID;
				return m_ic.getCameraList(cameraObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Keyed by ImageID; channel, name and remarks are not checked and are sent as given to
		/// updateCameraList.
		/// </summary>
		public int UpdateCameraInfo(string image_id, Int16 channel, string name, string remarks)
		{
			if (image_id == null || image_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.ImageID = image_id;
				cameraObj.ChannelID = channel;
				cameraObj.Name = name;
				cameraObj.Remarks = remarks;
				return m_ic.updateCameraList(cameraObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int UpdateCameraImage(string uploadingpath, string image_id)
		{
			if (image_id == null || image_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.ImageID = image_id;
				// Uses the two-argument updateCameraList overload, which takes uploadingpath
				// alongside a list holding only ImageID; uploadingpath itself is not checked here.
				return (m_ic.updateCameraList(uploadingpath, cameraObj.convertToCmsMsgParameters()));
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int DeleteCameraImage(string image_id)
		{
			if (image_id == null || image_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Deletion needs only the image id on the CameraObj.
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.ImageID = image_id;
				return (m_ic.deleteCameraList(cameraObj.convertToCmsMsgParameters()));
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// Only site_id is required. The new image is described by site, channel, name and remarks
		/// with no ImageID set, and uploadingpath is passed to insertCameraList as a separate
		/// argument.
		/// </summary>
		public int AddCameraImage(string uploadingpath, string site_id, Int16 channel, string name, string remarks)
		{
			if (site_id == null || site_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.SiteID = site_id;
				cameraObj.ChannelID = channel;
				cameraObj.Name = name;
				cameraObj.Remarks = remarks;
				return m_ic.insertCameraList(uploadingpath, cameraObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int GetCameraImage(string image_id)
		{
			if (image_id == null || image_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// Fetches one picture by ImageID through getCameraPicture.
				GarraRex.Objects.CameraObj cameraObj = new GarraRex.Objects.CameraObj();
				cameraObj.ImageID = image_id;
				return m_ic.getCameraPicture(cameraObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

        //==================================================
        // Api for Group Operation
        //==================================================
        
        public int GetGroup(Delegate del)
        {
            // The callback is required even though the request itself takes no arguments, because
            // it is what gets stored for the returned id.
            if (del == null)
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // The value getGroup returns serves both as this method's result and as the key
                // under which del is stored in m_delegateHash.
                int invokeID = m_ic.getGroup();
                // A failure code (not above 0) is no invoke id, so no callback is stored for it.
                if (invokeID > 0)
                    m_delegateHash.Add(invokeID, del);
                return invokeID;
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        /// <summary>
        /// Only a name is needed, and unlike GetGroup no callback is stored, so the caller receives
        /// just the int result.
        /// </summary>
        public int AddGroup(string group_name)
        {
            if (group_name == null || group_name.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            if (m_userLoggedIn)
            {
                return m_ic.insertGroup(group_name);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        public int UpdateGroup(string group_id, string group_name )
        {
            // group_id is checked first, then group_name; both are then passed to updateGroup as
            // separate strings.
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;
            

            if (group_name == null || group_name.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.updateGroup(group_id , group_name);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        public int DeleteGroup(string group_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // The group id string is forwarded as is to deleteGroup.
                return m_ic.deleteGroup(group_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        //==============================================================
        // API for Key Holder
        //============================================================
        public int GetKeyHolder(string site_id)
        {
            if (site_id == null || site_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
				// Only SiteId is set on the KeyHolderObj before conversion.
				GarraRex.Objects.KeyHolderObj keyHolderObj = new GarraRex.Objects.KeyHolderObj();
				keyHolderObj.SiteId = site_id;
				return m_ic.getKeyHolder(keyHolderObj.convertToCmsMsgParameters());
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

		public int GetKeyHolder()
		{
			if (m_userLoggedIn)
			{
				// Sends an empty ArrayList to the same getKeyHolder call, so no site filter is
				// sent.
				return m_ic.getKeyHolder(new ArrayList());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

        /// <summary>
        /// No argument is validated. The three holders' first name, last name and two phone numbers
        /// each go into the numbered Key1 to Key3 properties, followed by CustomerId and SiteId.
        /// </summary>
        public int AddKeyHolder(string key1firstname, string key1lastname, string key1phone1, string key1phone2,
                                string key2firstname, string key2lastname, string key2phone1, string key2phone2,
                                string key3firstname, string key3lastname, string key3phone1, string key3phone2,
                                string site_id, string customer_id)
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
				keyHolderObj.CustomerId = customer_id;

                keyHolderObj.SiteId = site_id;
                return m_ic.addKeyHolder(keyHolderObj.convertToCmsMsgParameters());
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        /// <summary>
        /// Copies the same fields as AddKeyHolder minus CustomerId; the update identifies the
        /// record only by SiteId.
        /// </summary>
        public int UpdateKeyHolder(string key1firstname, string key1lastname, string key1phone1, string key1phone2,
                                    string key2firstname, string key2lastname, string key2phone1, string key2phone2,
                                    string key3firstname, string key3lastname, string key3phone1, string key3phone2,
                                    string site_id)
			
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

                keyHolderObj.SiteId = site_id;
                return m_ic.updateKeyHolder(keyHolderObj.convertToCmsMsgParameters());
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        //====================================================
        // API for Right Operation
        //===================================================

        public int AddRight_Ctrl(string group_id, int right_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // right_id is sent as its decimal string, so 12 becomes "12". Only group_id is
                // checked, so any int, including zero or a negative, is accepted.
                return m_ic.insertRight_Ctrl(group_id, right_id.ToString());
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }

        }

        public int DeleteRight_Ctrl(string group_id, int right_id)
        {
            if (group_id == null || group_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // Same conversion and checks as AddRight_Ctrl, routed to deleteRight_Ctrl.
                return m_ic.deleteRight_Ctrl(group_id, right_id.ToString());
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        //================================================================
        // API for Customer Operation
        //===============================================
        public int AddCustomer(string company_name)
        {
            if (company_name == null || company_name.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // A customer is created from its company name alone.
                return m_ic.addCustomer(company_name);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        public int UpdateCustomer(string customer_id, string company_name)
        {

            // customer_id is checked before company_name, and both are required.
            if (customer_id == null || customer_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (company_name == null || company_name.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                return m_ic.updateCustomer(customer_id, company_name);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        public int DeleteCustomer(string customer_id)
        {


            if (customer_id == null || customer_id.Equals(String.Empty))
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // The customer id string goes directly to deleteCustomer.
                return m_ic.deleteCustomer(customer_id);
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }

        public int GetCustomer(Delegate del)
        {
            if (del == null)
                return (int)ResultCode.PARAMETER_ERROR;

            if (m_userLoggedIn)
            {
                // Uses the same callback bookkeeping as GetGroup: the delegate is stored in
                // m_delegateHash under the id getCustomer returns, but only when that id is above
                // 0.
                int invokeID = m_ic.getCustomer();
                if (invokeID > 0)
                    m_delegateHash.Add(invokeID, del);
                return invokeID;
            }
            else
            {
                return (int)ResultCode.NOT_LOGIN;
            }
        }


        //==========================================
        // API for System Log
        //==========================================	

		public int LogError(string site_id, string user_id, Int16 errorCode)
		{
			// Records an error without consulting m_userLoggedIn, so it also runs before login.
			// The == here compares string contents, just as Equals does elsewhere; user_id is not
			// checked.
			if (site_id == null || site_id == String.Empty)
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			return m_ic.logError(m_clientID, site_id, user_id, errorCode);
		}

		public int LogSoftwareSetting(SoftwareOperation operation, string remarks)
		{
			if (m_userLoggedIn)
			{
				// Stamps the entry with this client's m_clientID and the CLIENT_TYPE value, so
				// callers supply only the operation and remarks.
				SoftwareOperationObj softwareOper = new SoftwareOperationObj();
				softwareOper.clientID = m_clientID;
				softwareOper.clientType = CLIENT_TYPE;
				softwareOper.operation = operation;
				softwareOper.remarks = remarks;

				return m_ic.logSoftwareSetting(softwareOper.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int LogUserConnection(string site_id, UserConnectionState state, string remarks)
		{
			if (site_id == null || site_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// userID comes from the m_userID field, not from an argument, so this overload
				// logs the connection for the client's current user.
				GarraRex.Objects.UserConnectionObj userConn = new GarraRex.Objects.UserConnectionObj();
				userConn.clientID = m_clientID;
				userConn.siteID = site_id;
				userConn.userID = m_userID;
				userConn.state = state;
				userConn.remarks = remarks;
				return m_ic.logUserConn(userConn.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// This overload takes the user id from the caller instead of m_userID; only site_id is
		/// checked, not user_id.
		/// </summary>
		public int LogUserConnection(string site_id, UserConnectionState state, string remarks, string user_id)
		{
			if (site_id == null || site_id.Equals(string.Empty))
			{
				return (int)ResultCode.PARAMETER_ERROR;
			}
			if (m_userLoggedIn)
			{
				GarraRex.Objects.UserConnectionObj userConn = new GarraRex.Objects.UserConnectionObj();
				userConn.clientID = m_clientID;
				userConn.siteID = site_id;
				userConn.userID = user_id;
				userConn.state = state;
				userConn.remarks = remarks;
				return m_ic.logUserConn(userConn.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int LogUserOperation(UserOperation operation)
		{
			if (m_userLoggedIn)
			{
				// Sends an empty remarks string, so this matches calling the two-argument overload
				// with "".
				return m_ic.logUserOperation(m_clientID, m_userID, operation, "");
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int LogUserOperation(UserOperation operation, string remarks)
		{
			if (m_userLoggedIn)
			{
				// Passes the caller's remarks together with m_clientID and m_userID.
				return m_ic.logUserOperation(m_clientID, m_userID, operation, remarks);
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		/// <summary>
		/// The log queries forward page_num, filter and the time window unchanged and do not
		/// consult m_userLoggedIn; only the key id, when there is one, is checked.
		/// </summary>
		public int GetSiteLog(string site_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			if (site_id == null || site_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			return m_ic.getSiteLog(site_id, page_num, filter, startdatetime, enddatetime);
		}

		public int GetSiteLogWithCustomer(string customer_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			if (customer_id == null || customer_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            // Same shape as GetSiteLog, keyed by customer instead of site.
            return m_ic.getSiteLogWithCustomer(customer_id, page_num, filter, startdatetime, enddatetime);
		}

		public int GetAllSiteLog(Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			// There is no key to validate, so this is a plain pass-through.
			return m_ic.getAllSiteLog(page_num, filter, startdatetime, enddatetime);
		}

		public int GetUserLog(string user_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			// User-log queries check user_id or group_id, then forward the rest untouched.
			if (user_id == null || user_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.getUserLog(user_id, page_num, filter, startdatetime, enddatetime);
		}

		public int GetUserLogWithGroup(string group_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			if (group_id == null || group_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.getUserLogWithGroup(group_id, page_num, filter, startdatetime, enddatetime);
		}

		public int GetAllUserLog(Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			return m_ic.getAllUserLog(page_num, filter, startdatetime, enddatetime);
		}

        public int GetSystemLog(string server_id, Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			// server_id is not checked here, unlike the site and user queries; GetAllSystemLog
			// uses the getSysLog overload that omits a server id.
			return m_ic.getSysLog(server_id, page_num, filter, startdatetime, enddatetime);
		}

        public int GetAllSystemLog(Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime)
		{
			return m_ic.getSysLog(page_num, filter, startdatetime, enddatetime);
		}

		/// <summary>
		/// The report variants take the same arguments as the matching Get...Log method plus
		/// extension, and call the rep counterpart; extension is passed through without checks.
		/// </summary>
		public int GetReportSiteLog(string site_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			if (site_id == null || site_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.repSiteLog(site_id, page_num, filter, startdatetime, enddatetime, extension);
		}

		public int GetReportSiteLogWithCustomer(string customer_id, Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			if (customer_id == null || customer_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.repSiteLogWithCustomer(customer_id, page_num, filter, startdatetime, enddatetime, extension);
		}

		public int GetReportAllSiteLog(Int16 page_num, SiteFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			// Covers every site, with no key to validate.
			return m_ic.repAllSiteLog(page_num, filter, startdatetime, enddatetime, extension);
		}

		public int GetReportUserLog(string user_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			if (user_id == null || user_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.repUserLog(user_id, page_num, filter, startdatetime, enddatetime, extension);
		}

		public int GetReportUserLogWithGroup(string group_id, Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			if (group_id == null || group_id.Equals(String.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

            return m_ic.repUserLogWithGroup(group_id, page_num, filter, startdatetime, enddatetime, extension);
		}

		public int GetReportAllUserLog(Int16 page_num, UserFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			// Covers every user, with no key to validate.
			return m_ic.repAllUserLog(page_num, filter, startdatetime, enddatetime, extension);
		}

        public int GetReportSystemLog(string server_id, Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			// As with GetSystemLog, server_id is not validated, and the all-servers form is the
			// repSysLog overload without it.
			return m_ic.repSysLog(server_id, page_num, filter, startdatetime, enddatetime, extension);
		}

        public int GetReportAllSystemLog(Int16 page_num, SystemFilter filter, DateTime startdatetime, DateTime enddatetime, string extension)
		{
			return m_ic.repSysLog(page_num, filter, startdatetime, enddatetime, extension);
		}

        //-----------------Site Check-----------------
        public int GetSiteCheckLog(Int16 filter, string checktime, int pagenum, int pagesize)
        {
            // Site-check calls are plain pass-throughs with no validation or login check; pagenum
            // and pagesize are int here, while the log queries use Int16 page numbers.
            return m_ic.getSiteCheckLog(filter, checktime, pagenum, pagesize);
        }

        public int getReportSiteCheckLog(DateTime startdatetime, DateTime enddatetime, string ext)
        {
            // The report form takes only a time window and an extension.
            return m_ic.repSiteCheckLog(startdatetime, enddatetime, ext);
        }

        public int GetSiteCheckList(int filter)
        {
            return m_ic.getSiteCheckList(filter);
        }


		//--------- alarm image ------------------ 
		public int GetAlarmImage(string site_id, Int16 page_num)
		{
			GarraRex.Objects.AlarmImage alarmImageObj = new GarraRex.Objects.AlarmImage();
			alarmImageObj.siteID = site_id; 
			// There is no check on site_id or login here; site_id and page_num go straight to
			// getAlarmImage.
			return m_ic.getAlarmImage(site_id, page_num);
		}

		public int MarkAlarmImageAsRead(string image_id)
		{
			if (image_id == null || image_id.Equals(string.Empty))
				return (int)ResultCode.PARAMETER_ERROR;

			if (m_userLoggedIn)
			{
				// The update carries only the image id and the status AlarmImageStatus.Read, so
				// marking an image as read needs no other image fields.
				GarraRex.Objects.AlarmImage alarmImageObj = new GarraRex.Objects.AlarmImage();
				alarmImageObj.AlarmImageID = image_id;
				alarmImageObj.status = AlarmImageStatus.Read;
				return m_ic.updateAlarmImage(alarmImageObj.convertToCmsMsgParameters());
			}
			else
			{
				return (int)ResultCode.NOT_LOGIN;
			}
		}

		public int GetSystemSettings()
		{
			// Sends an empty parameter list and, unlike most calls here, does not check
			// m_userLoggedIn.
			return m_ic.getSysSettings(new ArrayList());
		}


	}
}
