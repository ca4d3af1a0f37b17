namespace VV
{
    public partial class GlobalConnectionManager
    {
        /// <summary>
        /// Tags which ConnectionManager a notification came from or a command was routed to. Live,
        /// Event and Dialback match the three constructor arguments.
        /// </summary>
        public enum UnitTypes { Live, Event, Dialback }
    }
}
