/*
 * User connection status runs from NotDefined at 200 to ClearAlarm at 211; connection type runs
 * from 1000 to 1002.
 */
using System;

namespace GarraRex.Objects
{
    // For NetClient Connection Status
    public enum UserConnectionState {
        /// <summary>
        /// A field that is never set holds 0, which no member here names.
        /// </summary>
        NotDefined = 200,
        Connecting,
        Connected, 
        Disconnecting,
        Disconnected,       
        PutOnHold,
        Timeout,
        Error,
        RemarksNone,
        RemarksActivation,
        RemarksFalseEvent,        
        ClearAlarm
    }

    // For Connection Type
    public enum UserConnectionType
    {
        NotDefined = 1000,
        Dialback,
        Direct
    }

}
