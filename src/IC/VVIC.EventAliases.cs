/*
 * Exposes three public events of the control through custom accessors, each passing subscribe and
 * unsubscribe on to a separate delegate member, so handlers attached here run whenever that member
 * is invoked.
 */
using System.Windows.Forms;

using System.Net.Sockets;
using System.Xml.Serialization;
using Microsoft.Win32;
using CalroZa;

namespace IC
{
    public partial class VVIC : ICControl
    {
        #region Declare Event
        public event SystemSettingsUpdatedEvent OnSystemSettingsUpdated
        {
            add { OnSystemSettingsUpdatedEvent += value; }
            // Removing a handler that was never added leaves the delegate unchanged.
            remove { OnSystemSettingsUpdatedEvent -= value; }
        }

        public event ContactPersonReceivedWithCompanyEvent OnContactPersonReceivedWithCompany
        {
            add { OnContactPersonReceivedWithCompanyEvent += value; }
            remove { OnContactPersonReceivedWithCompanyEvent -= value; }
        }

        /// <summary>
        /// Handlers added to OnGroupReceivedEvent are stored on OnGroupInfoReceivedEvent.
        /// </summary>
        public event GroupInfoReceivedEvent OnGroupReceivedEvent
        {
            add { OnGroupInfoReceivedEvent += value; }
            remove { OnGroupInfoReceivedEvent -= value; }
        }

        #endregion
    }
}
