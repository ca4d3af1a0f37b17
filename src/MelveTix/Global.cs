/*
 * Holds a shared thread-join timeout constant, expressed in seconds.
 */
using System.IO.Ports;

namespace MelveTix
{
    class Global
    {
        public const int DEFAULT_THREAD_JOIN_TIME_OUT_IN_SECOND = 5;
    }
}
