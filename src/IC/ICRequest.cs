/*
 * Holds a command and file name pair with a sent flag. The two-argument constructor marks the
 * request unsent, while ms and buffer stay null until a caller assigns them.
 */
using System;
using System.IO;

namespace IC
{
    public class ICRequest
    {
        public string cmd;
        public string filename;
        public bool sent;
        public System.IO.MemoryStream ms;
        public Byte[] buffer;
       
        #region constructor
        public ICRequest() { }

        public ICRequest(string cmd, string filename)
        {
            this.cmd = cmd;
            this.filename = filename;
            this.sent = false;
        }
        #endregion
    }
}
