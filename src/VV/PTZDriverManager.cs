/*
 * Reads a driver file as raw bytes and splits it at the marker bytes 0x80, 0x81 and 0x82 into an
 * ASCII Name and Code on a new PTZDriver. GetPTZDriver is the only entry point and keeps no state
 * between calls.
 */
using System;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace VV
{
    public class PTZDriverManager
    {
        /*
         * Word1 = 0x80
         * Word2 = 0x81
         * Word3 = 0x82
         */
        public class PTZDriver
        {
            private String m_name;
            private String m_code;

            public String Name
            {
                get { return m_name; }
                set { m_name = value; }
            }

            public String Code
            {
                get { return m_code; }
                set { m_code = value; }
            }
        }

        /// <summary>
        /// A missing or empty file yields a driver whose Name and Code are both null, unlike a
        /// malformed file, which gets an empty Code.
        /// </summary>
        public static PTZDriver GetPTZDriver(String path)
        {
                PTZDriver driver = new PTZDriver();

                if(File.Exists(path))
                {
                    byte[] bytes = File.ReadAllBytes(path);

                    int index1 = 0;
                    int index2 = 0;
                    int index3 = 0;

                    if (bytes != null && bytes.Length > 0)
                    {
                        // The scan keeps the last 0x80 and 0x81 seen before the first 0x82 and
                        // stops there, so later markers are ignored.
                        for (int i = 0; i < bytes.Length; i++)
                        {
                            if (bytes[i] == 0x80)
                            {
                                index1 = i;
                            }
                            else if (bytes[i] == 0x81)
                            {
                                index2 = i;
                            }
                            else if (bytes[i] == 0x82)
                            {
                                index3 = i;
                                break;
                            }
                        }

                        // Index 0 also means "not found", so a file lacking 0x80 still passes if
                        // 0x81 and 0x82 follow in order.
                        if (index1 < index2 && index2 < index3)
                        {
                            // With markers at 0, 5 and 9, Name comes from bytes 1 to 4 and Code
                            // from bytes 6 to 8.
                            driver.Name = Encoding.ASCII.GetString(bytes, index1 + 1, index2 - index1 - 1);
                            driver.Code = Encoding.ASCII.GetString(bytes, index2 + 1, index3 - index2 - 1);
                        }
                        else
                        {
                            // An empty code tells the caller not to install the file.
                            driver.Code = "";
                        }
                    }
                }

                return driver;
        }
    }
}
