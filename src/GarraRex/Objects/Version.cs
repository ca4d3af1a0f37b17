/*
 * Holds a version number string paired with its last-modified date and time.
 */
using System;
using static GarraRex.CmsMsg;

namespace GarraRex.Objects
{
    public class Version
    {
        public string versionNum;
        public DateTime lastModifiedDate;

        public Version()
        {
        }
    }
}
