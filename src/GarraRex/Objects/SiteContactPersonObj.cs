/*
 * Holds a contact person attached to a site and converts it to and from CmsMsg.Parameter lists.
 * Fields start as string.Empty, convertToCmsMsgParameters sends only the non-empty ones, and
 * readParameters writes back only the names it recognises. It uses the same wire names as
 * ContactPersonObj for the personal fields. It has no address fields, and it carries Site_ID where
 * ContactPersonObj carries Customer_ID.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// This class defines a site contact person
    /// </summary>
    public class SiteContactPersonObj
    {
        public string FirstName;
        public string LastName;
        public string Title;
        public string Job;
        public string Email;
        public string Phone1;
        public string Phone2;
        public string Fax;
        public string Remarks;
        /// <summary>
        /// Travels as Site_ID.
        /// </summary>
        public string SiteId;
        /// <summary>
        /// Travels as Person_ID.
        /// </summary>
        public string PersonId;

        /// <summary>
        /// constructor
        /// </summary>
        public SiteContactPersonObj()
        {
            // Empty strings mark every field as unset, so a new object converts to an empty list
            // and no Equals check meets a null.
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            this.Title = string.Empty;
            this.Job = string.Empty;
            this.Email = string.Empty;
            this.Phone1 = string.Empty;
            this.Phone2 = string.Empty;
            this.Fax = string.Empty;
            this.Remarks = string.Empty;
            this.SiteId = string.Empty;
            this.PersonId = string.Empty;
        }

        //convert to CmsMsg.Parameter array
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // Order is fixed by the if-blocks: personal fields first, then Site_ID and Person_ID.
            // For example, with Title "X" and SiteId "4" set, the list is Title=X followed by
            // Site_ID=4.
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            CmsMsg.Parameter parameter;

            // Ordinal comparison against string.Empty means only a zero-length value is omitted.
            if (!this.FirstName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("FirstName", this.FirstName);
                parameters.Add(parameter);
            }

            if (!this.LastName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("LastName", this.LastName);
                parameters.Add(parameter);
            }

            if (!this.Title.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Title", this.Title);
                parameters.Add(parameter);
            }

            if (!this.Job.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Job", this.Job);
                parameters.Add(parameter);
            }

            if (!this.Email.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Email", this.Email);
                parameters.Add(parameter);
            }

            if (!this.Phone1.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Phone1", this.Phone1);
                parameters.Add(parameter);
            }

            if (!this.Phone2.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Phone2", this.Phone2);
                parameters.Add(parameter);
            }

            if (!this.Fax.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Fax", this.Fax);
                parameters.Add(parameter);
            }

            if (!this.Remarks.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Remarks", this.Remarks);
                parameters.Add(parameter);
            }

            if (!this.SiteId.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", this.SiteId);
                parameters.Add(parameter);
            }

            if (!this.PersonId.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Person_ID", this.PersonId);
                parameters.Add(parameter);
            }

            return parameters;
        }

        /// <summary>
        /// Copies each recognised entry onto its field. Unrecognised names are skipped, absent
        /// names leave their field as it was, and a duplicate name ends with its last value.
        /// </summary>
        public void readParameters(System.Collections.ArrayList parameters)
        {
            // The cast throws InvalidCastException on any element that is not a CmsMsg.Parameter;
            // an empty list changes nothing.
            for (short parameterCounter = 0; parameterCounter < parameters.Count; parameterCounter++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[parameterCounter];
                // Names are compared exactly and case-sensitively.
                if (parameter.name.Equals("FirstName"))
                {
                    this.FirstName = parameter.value;
                }
                else if (parameter.name.Equals("LastName"))
                {
                    this.LastName = parameter.value;
                }
                else if (parameter.name.Equals("Title"))
                {
                    this.Title = parameter.value;
                }
                else if (parameter.name.Equals("Job"))
                {
                    this.Job = parameter.value;
                }
                else if (parameter.name.Equals("Email"))
                {
                    this.Email = parameter.value;
                }
                else if (parameter.name.Equals("Phone1"))
                {
                    this.Phone1 = parameter.value;
                }
                else if (parameter.name.Equals("Phone2"))
                {
                    this.Phone2 = parameter.value;
                }
                else if (parameter.name.Equals("Fax"))
                {
                    this.Fax = parameter.value;
                }
                else if (parameter.name.Equals("Remarks"))
                {
                    this.Remarks = parameter.value;
                }
                else if (parameter.name.Equals("Site_ID"))
                {
                    this.SiteId = parameter.value;
                }
                else if (parameter.name.Equals("Person_ID"))
                {
                    this.PersonId = parameter.value;
                }

            }
        }
    }
}
