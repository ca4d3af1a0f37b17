/*
 * Holds a customer contact person as a set of string fields and converts it to and from a list of
 * CmsMsg.Parameter name/value pairs. The constructor sets every field to string.Empty, and
 * convertToCmsMsgParameters treats that value as unset and leaves it out of the list it builds.
 * readParameters goes the other way, copying each recognised pair onto the matching field and
 * leaving the rest alone. Most wire names equal the field names, but CustomerId and PersonId
 * travel as Customer_ID and Person_ID. A renamed wire name must therefore be changed in both
 * methods together.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// This class defines a customer contact person
    /// </summary>
    public class ContactPersonObj
    {
        /// <summary>
        /// Every field must stay non-null, because convertToCmsMsgParameters calls Equals on each
        /// value and a null reference there throws NullReferenceException.
        /// </summary>
        public string FirstName;
        public string LastName;
        public string Title;
        public string Job;
        public string Email;
        public string Phone1;
        public string Phone2;
        public string Fax;
        public string Address1;
        public string Address2;
        public string Address3;
        public string City;
        public string State;
        public string Zip;
        public string Country;
        public string Remarks;
        /// <summary>
        /// Sent and read under the name Customer_ID, not CustomerId.
        /// </summary>
        public string CustomerId;
        /// <summary>
        /// Sent and read under the name Person_ID.
        /// </summary>
        public string PersonId;

        /// <summary>
        /// constructor
        /// </summary>
        public ContactPersonObj()
        {
            // Starting every field at string.Empty rather than null keeps the Equals checks in
            // convertToCmsMsgParameters from throwing, and it makes a fresh object convert to an
            // empty list.
            this.FirstName = string.Empty;
            this.LastName = string.Empty;
            this.Title = string.Empty;
            this.Job = string.Empty;
            this.Email = string.Empty;
            this.Phone1 = string.Empty;
            this.Phone2 = string.Empty;
            this.Fax = string.Empty;
            this.Address1 = string.Empty;
            this.Address2 = string.Empty;
            this.Address3 = string.Empty;
            this.City = string.Empty;
            this.State = string.Empty;
            this.Zip = string.Empty;
            this.Country = string.Empty;
            this.Remarks = string.Empty;
            this.CustomerId = string.Empty;
            this.PersonId = string.Empty;
        }

        /// <summary>
        /// convert ContactPersonObj to CmsMsg.Parameter list
        /// </summary>
        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // Parameters are appended in the fixed order of the if-blocks below, from FirstName to
            // Person_ID, with unset fields skipped. For example, with only Phone1 "555" and Zip
            // "1000" set, the list holds two entries: Phone1 first, then Zip.
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            CmsMsg.Parameter parameter;

            // string.Equals compares ordinally and case-sensitively, so only an exactly empty
            // string is skipped; a value of a single space is still sent.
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

            if (!this.Address1.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Address1", this.Address1);
                parameters.Add(parameter);
            }

            if (!this.Address2.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Address2", this.Address2);
                parameters.Add(parameter);
            }

            if (!this.Address3.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Address3", this.Address3);
                parameters.Add(parameter);
            }

            if (!this.City.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("City", this.City);
                parameters.Add(parameter);
            }

            if (!this.State.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("State", this.State);
                parameters.Add(parameter);
            }

            if (!this.Zip.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Zip", this.Zip );
                parameters.Add(parameter);
            }

            if (!this.Country.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Country", this.Country);
                parameters.Add(parameter);
            }

            if (!this.Remarks.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Remarks", this.Remarks);
                parameters.Add(parameter);
            }


            // The identifier fields go last, under underscore names that differ from the field
            // names.
            if (!this.CustomerId.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Customer_ID", this.CustomerId);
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
        /// Fills fields from a list of CmsMsg.Parameter, the reverse of convertToCmsMsgParameters.
        /// A field whose name is absent keeps its current value, so reading into a reused object
        /// mixes old and new data; reading into a fresh object yields only what the list carries.
        /// If a name appears twice, the later entry wins.
        /// </summary>
        public void readParameters(System.Collections.ArrayList parameters)
        {
            // An empty list changes nothing. The cast below throws InvalidCastException if any
            // element is not a CmsMsg.Parameter.
            for (short parameterCounter = 0; parameterCounter < parameters.Count; parameterCounter++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[parameterCounter];
                // Names are matched exactly and case-sensitively, and a name not listed in these
                // branches is ignored without error.
                if (parameter.name.Equals("FirstName"))
                {
                    // The value is assigned as received, so an empty value clears a field that was
                    // set before.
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
                else if (parameter.name.Equals("Address1"))
                {
                    this.Address1 = parameter.value;
                }
                else if (parameter.name.Equals("Address2"))
                {
                    this.Address2 = parameter.value;
                }
                else if (parameter.name.Equals("Address3"))
                {
                    this.Address3 = parameter.value;
                }
                else if (parameter.name.Equals("City"))
                {
                    this.City = parameter.value;
                }
                else if (parameter.name.Equals("State"))
                {
                    this.State = parameter.value;
                }
                else if (parameter.name.Equals("Zip"))
                {
                    this.Zip = parameter.value;
                }
                else if (parameter.name.Equals("Country"))
                {
                    this.Country = parameter.value;
                }
                else if (parameter.name.Equals("Remarks"))
                {
                    this.Remarks = parameter.value;
                }
                else if (parameter.name.Equals("Customer_ID"))
                {
                    this.CustomerId = parameter.value;
                }
                else if (parameter.name.Equals("Person_ID"))
                {
                    this.PersonId = parameter.value;
                }

            }
        }
    }
}
