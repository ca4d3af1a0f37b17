using System;

namespace IC.ModelSync
{
	/// <summary>This class is used to sync the following status: NotRetrieved, Retrieving No Prior, Retrieving With Prior, Retrieved</summary>
	public class RetrieveStatus
	{
		/// <summary>
		/// Since when sync, Unable to anti-netgo the events (the reason is unknown), 
		/// And thread function should doesn't include parameters (treat as thread handle functions that do not inherit threads >>> no parameter pass),
		/// I assume that a working group is a single-threaded working group, In addition to the event anti-netgo, all other functions should be performed on the same thread. 
		/// </summary>
		public delegate void OnRetry(Type parentType, string name);


		/// <summary>
		/// Static, so one handler serves every instance; it is raised inside the status lock, so a
		/// handler that calls back into the same instance from another thread would block until
		/// TrySynchronize returns.
		/// </summary>
		public static OnRetry OnRetryEvent;


		private object m_lockReadWriteStatus = new object();	// To lock reading and writing of status


		private Status m_status;	
		
		
		private DateTime m_timestamp;				// To prevent infinite retrieving

		private Type m_parentType;

		private string m_name;


		/// <summary>
		/// TrySynchronize moves both NotRetrieved and NotRetrievedPrior to Retrieving, and a
		/// timeout hands Retrieving to a new caller with a fresh timestamp. Retrieved never changes unless a Set
		/// method is called.
		/// </summary>
		public enum Status
		{
			NotRetrievedPrior,		// Not Retrieve, The Event is concurrently occurring - Not Retrieve but may invoke wrong event (cannot return back NotRetrieved, otherwise dead lock)
			NotRetrieved,			// Not Retrieve, Event is not occurring, so can return back NotRetrieved (a FuncStatus that not retrieved and no event occurring, Used to retrieve the first thread)
			Retrieving,				// Another thread has taken charge of retrieving, Can and must directly return back (Note!!! to prevent infinite waiting, check the elapsed time)
			Retrieved				// Another thread has taken charge of retrieving, and completed, Can directly return back or wait for lock to return the wanted result
		};


		/// <summary>New RetrieveStatus in NotRetrieved Status </summary>
		public RetrieveStatus(Type parentType, string name)
		{
			m_status = Status.NotRetrieved;
			// The timestamp only matters while in Retrieving, and every path into Retrieving
			// resets it.
			m_timestamp = DateTime.Now;
			m_parentType = parentType;
			m_name = name;
		}



		public void SetNotRetrieved() { lock (m_lockReadWriteStatus) { m_status = Status.NotRetrieved; } }

		public bool IsNotRetrieved()  { lock (m_lockReadWriteStatus) { return m_status == Status.NotRetrieved; } }

		
		
		
		public void SetNotRetrievedPrior() { lock (m_lockReadWriteStatus) { m_status = Status.NotRetrievedPrior; } }

		public bool IsNotRetrievedPrior()  { lock (m_lockReadWriteStatus) { return m_status == Status.NotRetrievedPrior; } }

		
		
		
		/// <summary>
		/// Resets the timestamp so the timeout counts from when retrieving began, not from
		/// construction.
		/// </summary>
		private void SetRetrieving()    { lock (m_lockReadWriteStatus) { m_status = Status.Retrieving; m_timestamp = DateTime.Now; } }
		
		public bool IsRetrieving()      { lock (m_lockReadWriteStatus) { return m_status == Status.Retrieving; } }

		
		
		
		public void SetRetrieved()      { lock (m_lockReadWriteStatus) { m_status = Status.Retrieved; m_timestamp = DateTime.Now; } }
		public bool IsRetrieved()       { lock (m_lockReadWriteStatus) { return m_status == Status.Retrieved; } }

		
		

		
		/// <summary>Check if Retrieving is timeout</summary>
		private bool IsTimeout(int timeout)
		{
			// Must be called with the lock held, as TrySynchronize does. With timeout 30 and a
			// timestamp of 10:00:00, this returns true only after 10:00:30.
			if (m_status == Status.Retrieving) { return m_timestamp.AddSeconds(timeout).CompareTo(DateTime.Now) < 0; }
			else { return false; }
		}
		

		
		
		
		/// <summary>
		/// Try to synchronize all the repeat operations, and try to avoid waiting time and doing repeatedly.
		/// But if Event occurs between the two operations, it will be doing repeatedly.
		/// </summary>
		public RetrieveStatus.Status TrySynchronize(int timeout)
		{
			// The check and the move to Retrieving happen under one lock, so only one caller sees
			// a NotRetrieved result and does the retrieval.
			lock (m_lockReadWriteStatus)
			{
				RetrieveStatus.Status rtn;
				switch (m_status)
				{
					case RetrieveStatus.Status.NotRetrieved:
						// The caller that gets NotRetrieved or NotRetrievedPrior back owns the
						// retrieval and must call SetRetrieved when it finishes, or later callers
						// wait until the timeout.
						m_status = RetrieveStatus.Status.Retrieving; m_timestamp = DateTime.Now;
						rtn = RetrieveStatus.Status.NotRetrieved;
						break;

					case RetrieveStatus.Status.NotRetrievedPrior:
						m_status = RetrieveStatus.Status.Retrieving; m_timestamp = DateTime.Now;
						// Returns the prior state unchanged so the caller can tell an event was
						// occurring.
						rtn = RetrieveStatus.Status.NotRetrievedPrior;
						break;

					case RetrieveStatus.Status.Retrieving:
						// A stalled retrieval is handed to the current caller: the status stays
						// Retrieving with a fresh timestamp, and that caller gets NotRetrieved
						// back and must retrieve.
						if (IsTimeout(timeout))
						{
							// Raised before the status is reset, so a handler still sees
							// Retrieving. An exception from the handler leaves the status in
							// Retrieving.
							if (OnRetryEvent != null) OnRetryEvent(m_parentType, m_name);
							m_status = RetrieveStatus.Status.Retrieving; m_timestamp = DateTime.Now;
							rtn = RetrieveStatus.Status.NotRetrieved; 
						}
						else { rtn = RetrieveStatus.Status.Retrieving; }
						break;

					case RetrieveStatus.Status.Retrieved:
						rtn = RetrieveStatus.Status.Retrieved;
						break;

					default:
						throw new Exception("Invalid Status");
				}
				return rtn;
			}
		}
		
	}	
}
