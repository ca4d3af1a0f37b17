/*
 * Holds dial-back entries with a retry count and delay, compares two infos by their IP entries
 * only, and copies an info through Clone.
 */
using System;

namespace GarraRex.NetworkManager
{
	public class DialBackInfo : ICloneable
	{
		public DialBackEntry[] Entry;
		public GeneralEventActionCount RetryCount;
		public GeneralEventActionDelay RetryDuration;

        /// <summary>
        /// Only IP entries are compared. Each IP entry of this info is looked up among all of obj's
        /// entries. With isOnly1EntryCompare, the first IP match decides
        /// true.
        /// </summary>
        public bool IsRelativelyEquals(object obj, bool isOnly1EntryCompare)
        {
			// Returns false when obj is not a DialBackInfo or has no entry array.
			DialBackInfo _obj = obj as DialBackInfo;
			if ( null == _obj || null == _obj.Entry )
				return false;

			bool isEntryFound;
			for(int j=0; j<Entry.Length; j++)
			{
				isEntryFound = false;
				// Non-IP entries are skipped, so an info without IP entries matches any obj that
				// has an entry array.
				if ( Entry[j].Type == DialBackEntryTypes.IP )
				{
					for(int k=0; k<_obj.Entry.Length; k++)
					{
						if ( _obj.Entry[k].Type == Entry[j].Type && 
							_obj.Entry[k].PhoneOrIP == Entry[j].PhoneOrIP 
							&& _obj.Entry[k].Port == Entry[j].Port
							&& _obj.Entry[k].ExtraInfo == Entry[j].ExtraInfo )
						{
							if (isOnly1EntryCompare)
								return true;
							isEntryFound = true;
							break;
						}
					}
					
					// An unmatched IP entry returns false here, even with isOnly1EntryCompare.
					if ( !isEntryFound )
						return false;
				}
			}

			return true;
		}

		public object Clone()
		{
			DialBackInfo temp = new DialBackInfo();
			// The copy always holds four entries, so this.Entry needs at least four elements, and
			// any beyond four are dropped.
			temp.Entry = new DialBackEntry[4];
			for(int i=0; i<temp.Entry.Length; i++)
			{
				temp.Entry[i].Type = this.Entry[i].Type;
				temp.Entry[i].PhoneOrIP = this.Entry[i].PhoneOrIP;
				temp.Entry[i].Port = this.Entry[i].Port;
				temp.Entry[i].ExtraInfo = this.Entry[i].ExtraInfo;

                temp.RetryCount = RetryCount; 
                temp.RetryDuration = RetryDuration;
			}
			return temp;
		}

	}
}
