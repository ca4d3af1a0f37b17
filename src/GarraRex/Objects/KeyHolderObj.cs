/*
 * Holds the key holders of one site: up to three people, each with a first name, a last name and
 * two phone numbers, plus the site and customer identifiers. It converts to and from lists of
 * CmsMsg.Parameter in the same way as the contact objects. Fields start as string.Empty,
 * convertToCmsMsgParameters sends only the non-empty ones, and readParameters copies back only the
 * names it recognises. The three holders are told apart only by the Key1, Key2 and Key3 prefixes,
 * which appear in both the field names and the wire names.
 */
using System;

namespace GarraRex.Objects
{
    /// <summary>
    /// This class defines key holder object
    /// </summary>
    public class KeyHolderObj
    {
        /// <summary>
        /// Sent and read as Site_ID.
        /// </summary>
        public string SiteId;
        /// <summary>
        /// Sent and read as Customer_ID.
        /// </summary>
        public string CustomerId;
        /// <summary>
        /// Holder slots are independent: any mix of the twelve Key fields may be empty, and each
        /// empty one is left out of the parameter list. For example, a slot with only Key2Phone1
        /// set yields a single Key2Phone1 entry.
        /// </summary>
        public string Key1FirstName;
        public string Key1LastName;
        public string Key1Phone1;
        public string Key1Phone2;
        public string Key2FirstName;
        public string Key2LastName;
        public string Key2Phone1;
        public string Key2Phone2;
        public string Key3FirstName;
        public string Key3LastName;
        public string Key3Phone1;
        public string Key3Phone2;

        public KeyHolderObj()
        {
            // string.Empty here is the unset marker tested by convertToCmsMsgParameters; a null in
            // any field would make its Equals call throw.
            this.SiteId = string.Empty;
            this.CustomerId = string.Empty;
            this.Key1FirstName = string.Empty;
            this.Key1LastName = string.Empty;
            this.Key1Phone1 = string.Empty;
            this.Key1Phone2 = string.Empty;
            this.Key2FirstName = string.Empty;
            this.Key2LastName = string.Empty;
            this.Key2Phone1 = string.Empty;
            this.Key2Phone2 = string.Empty;
            this.Key3FirstName = string.Empty;
            this.Key3LastName = string.Empty;
            this.Key3Phone1 = string.Empty;
            this.Key3Phone2 = string.Empty;
        }

        public System.Collections.ArrayList convertToCmsMsgParameters()
        {
            // Entries come out in if-block order: Site_ID, then Customer_ID, then holders 1 to 3,
            // each with first name, last name, Phone1 and Phone2. With SiteId "10" and Key1Phone1
            // "555" set, the list is Site_ID=10 followed by Key1Phone1=555.
            System.Collections.ArrayList parameters = new System.Collections.ArrayList();
            CmsMsg.Parameter parameter;

            // Only an exactly empty string is skipped, by ordinal comparison, so whitespace values
            // are still sent.
            if (!this.SiteId.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Site_ID", this.SiteId);
                parameters.Add(parameter);
            }

            if (!this.CustomerId.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Customer_ID", this.CustomerId);
                parameters.Add(parameter);
            }

            if (!this.Key1FirstName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key1FirstName", this.Key1FirstName);
                parameters.Add(parameter);
            }

            if (!this.Key1LastName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key1LastName", this.Key1LastName);
                parameters.Add(parameter);
            }

            if (!this.Key1Phone1.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key1Phone1", this.Key1Phone1);
                parameters.Add(parameter);
            }

            if (!this.Key1Phone2.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key1Phone2", this.Key1Phone2);
                parameters.Add(parameter);
            }

            if (!this.Key2FirstName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key2FirstName", this.Key2FirstName);
                parameters.Add(parameter);
            }

            if (!this.Key2LastName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key2LastName", this.Key2LastName);
                parameters.Add(parameter);
            }

            if (!this.Key2Phone1.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key2Phone1", this.Key2Phone1);
                parameters.Add(parameter);
            }

            if (!this.Key2Phone2.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key2Phone2", this.Key2Phone2);
                parameters.Add(parameter);
            }

            if (!this.Key3FirstName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key3FirstName", this.Key3FirstName);
                parameters.Add(parameter);
            }

            if (!this.Key3LastName.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key3LastName", this.Key3LastName);
                parameters.Add(parameter);
            }

            if (!this.Key3Phone1.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key3Phone1", this.Key3Phone1);
                parameters.Add(parameter);
            }

            if (!this.Key3Phone2.Equals(string.Empty))
            {
                parameter = new CmsMsg.Parameter("Key3Phone2", this.Key3Phone2);
                parameters.Add(parameter);
            }


            return parameters;
        }

        /// <summary>
        /// Reverse of convertToCmsMsgParameters. It checks Customer_ID before Site_ID while the
        /// writer emits Site_ID first, which has no effect because each entry is matched on its own
        /// name regardless of position. Fields with no matching entry keep their previous values,
        /// and a repeated name leaves its last value.
        /// </summary>
        public void readParameters(System.Collections.ArrayList parameters)
        {
            // An empty list leaves the object unchanged, and an element that is not a
            // CmsMsg.Parameter makes the cast throw InvalidCastException.
            for (short parameterCounter = 0; parameterCounter < parameters.Count; parameterCounter++)
            {
                CmsMsg.Parameter parameter = (CmsMsg.Parameter)parameters[parameterCounter];
                // Matching is exact and case-sensitive, so a name such as key1firstname falls
                // through every branch and is ignored.
                if (parameter.name.Equals("Customer_ID"))
                {
                    this.CustomerId = parameter.value;
                }
                else if (parameter.name.Equals("Site_ID"))
                {
                    this.SiteId = parameter.value;
                }
                else if (parameter.name.Equals("Key1FirstName"))
                {
                    this.Key1FirstName = parameter.value;
                }
                else if (parameter.name.Equals("Key1LastName"))
                {
                    this.Key1LastName = parameter.value;
                }
                else if (parameter.name.Equals("Key1Phone1"))
                {
                    this.Key1Phone1 = parameter.value;
                }
                else if (parameter.name.Equals("Key1Phone2"))
                {
                    this.Key1Phone2 = parameter.value;
                }
                else if (parameter.name.Equals("Key2FirstName"))
                {
                    this.Key2FirstName = parameter.value;
                }
                else if (parameter.name.Equals("Key2LastName"))
                {
                    this.Key2LastName = parameter.value;
                }
                else if (parameter.name.Equals("Key2Phone1"))
                {
                    this.Key2Phone1 = parameter.value;
                }
                else if (parameter.name.Equals("Key2Phone2"))
                {
                    this.Key2Phone2 = parameter.value;
                }
                else if (parameter.name.Equals("Key3FirstName"))
                {
                    this.Key3FirstName = parameter.value;
                }
                else if (parameter.name.Equals("Key3LastName"))
                {
                    this.Key3LastName = parameter.value;
                }
                else if (parameter.name.Equals("Key3Phone1"))
                {
                    this.Key3Phone1 = parameter.value;
                }
                else if (parameter.name.Equals("Key3Phone2"))
                {
                    this.Key3Phone2 = parameter.value;
                }

            }
        }
    }
}
