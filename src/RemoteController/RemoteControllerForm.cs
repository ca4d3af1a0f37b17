/*
 * Lets one window drive another by its title: it can start a program from an executable path,
 * close a window with WM_CLOSE, or invoke a named method. A method call is flattened into a
 * separator-delimited string, encrypted with KEY and sent as WM_COPYDATA. The receiving form's
 * WndProc decrypts it, splits it back into a name and arguments, and raises on_method_callback.
 * Sender and receiver must both use this class so that the key and separator match.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;


namespace RemoteController
{
    public class RemoteControllerForm : Form
    {
        public delegate void RC_method_callback(String method_name, String[] args);
        private RC_method_callback RC_cb;

        /// <summary>
        /// Handlers run inside WndProc on this form's message thread; with no handler attached,
        /// incoming calls are decrypted and then dropped.
        /// </summary>
        public event RC_method_callback on_method_callback {
            add { RC_cb += value; }
            remove { RC_cb =  (RC_method_callback)Delegate.Remove(RC_cb, value); }
        }

        /// <summary>
        /// Must never appear inside a method name or argument, or decoding will split that text
        /// into extra arguments.
        /// </summary>
        private static String SEPERATOR = "|^|";
        private static int KEY = 123;

        // response value
        public static int TAR_NOT_RESPONSE = -3;
        public static int INVALID_METHOD = -2;             // invalid method to call
        public static int TAR_WIN_NOT_FOUND = -1;      // can't find the target window name
        public static int OK = 0;
        public static int ALREADY_OPENED = 1; // target window is opened.

        public RemoteControllerForm():base()
        {
          
        }




        /// <summary>
        /// Returns ALREADY_OPENED without launching when a window with this title exists. OK means
        /// only that the process started, not that its window is up yet. A missing file, a null
        /// Process or any launch exception all become TAR_WIN_NOT_FOUND.
        /// </summary>
        public int RC_start_program(String win_name,String exe_name)
        {
            int handle = -1;
            // check if form already run.
            handle = Win32.FindWindow(null, win_name);
            if (handle != 0)
            {
                return ALREADY_OPENED;
            }


            try
            {
                if (File.Exists(exe_name))
                {
                    System.Diagnostics.Process myp = System.Diagnostics.Process.Start(exe_name);
                    if (myp == null)
                    {
                        return TAR_WIN_NOT_FOUND;
                    }
                }
                else
                {
                    return TAR_WIN_NOT_FOUND;
                }
            }
            catch (Exception)
            {
                return TAR_WIN_NOT_FOUND;
            }

            return OK;
        }

        public int RC_close_program(String win_name)
        {
            int handle;
            handle = Win32.FindWindow(null, win_name);
            if (handle == 0)
            {
                return TAR_WIN_NOT_FOUND;
            }
            // SendMessage waits until the target has handled WM_CLOSE, but OK does not confirm
            // that the window actually closed.
            Win32.SendMessage(handle, Win32.WM_CLOSE, 0, IntPtr.Zero);
            return OK;
        }

        /// <summary>
        /// INVALID_METHOD comes only from an empty method name; a null name throws inside
        /// RC_encode_method.
        /// </summary>
        public int RC_request_method(String win_name, String method_name, String[] args)
        {

            String raw_str = RC_encode_method(method_name, args);
            if (raw_str.Length <= 0)
            {
                return INVALID_METHOD;
            }



            return RC_send_raw_str(win_name, raw_str.ToCharArray());
        }





        private int RC_send_raw_str(String win_name, char[] data)
        {
            int handle;
            Win32.CopyDataStruct cds = new Win32.CopyDataStruct();
            char[] encrypted_data = new char[data.Length];

            // check target form alive ?
            handle = Win32.FindWindow(null, win_name);
            if (handle == 0)
            {
                return TAR_WIN_NOT_FOUND;
            }

            ENCRYPT.E_encrypt_with_key(KEY, data, ref encrypted_data);

            try
            {
                // Counts every UTF-16 char plus one for a terminator, because the receiver reads
                // the block with PtrToStringUni, which stops at the first zero char.
                cds.cbData = (encrypted_data.Length + 1) * 2;
                cds.lpData = Win32.LocalAlloc(64, cds.cbData);
                Marshal.Copy(encrypted_data, 0, cds.lpData, encrypted_data.Length);
                cds.dwData = (IntPtr)1;

                // SendMessage returns only after the target's WndProc has read the data, which is
                // why the buffer can be freed right afterwards in finally.
                Win32.SendMessage((IntPtr)handle, Win32.WM_COPYDATA, IntPtr.Zero, ref cds);
            }

            finally
            {
                cds.Dispose(); // don't forget to do this to free the pointer memory
            }

            return OK;
        }



        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                // Consumed here and not passed to base.WndProc; LParam points to the sender's
                // struct, which is valid only while this handler runs.
                case Win32.WM_COPYDATA:
                        Win32.CopyDataStruct cds = (Win32.CopyDataStruct)Marshal.PtrToStructure(
                        m.LParam, typeof(Win32.CopyDataStruct));
                        string raw_str = Marshal.PtrToStringUni(cds.lpData);

                        char[] decrypted_data = new char[raw_str.Length];
                        ENCRYPT.E_decrypt_with_key(KEY, raw_str.ToCharArray(), ref decrypted_data);

                        if (RC_cb != null)
                        {
                            String method_str = "";
                            String[] args = null;
                            if (RC_decode_method(new String(decrypted_data), ref method_str, ref args))
                            {
                                RC_cb(method_str, args);
                            }
                        }
                    break;

                default:
                    // Passes all messages that we don't care about to default winproc.
                    base.WndProc(ref m);
                    break;

            }
        }


        /// <summary>
        /// Example: "move" with args {"1","2"} gives "method|^|move|^|1|^|2". With null or empty
        /// args the result ends in a separator, which decodes back as a single empty argument.
        /// </summary>
        private String RC_encode_method(String method_name, String[] args)
        {
            String raw_str;
            if (method_name.Equals(""))
            {
                return "";
            }
            else
            {
                raw_str = "method" + SEPERATOR;
                raw_str += method_name + SEPERATOR;

                if (args != null)
                {
                    for (int i = 0; i < args.Length-1; i++)
                    {
                        raw_str += args[i] + SEPERATOR;
                    }


                    if (args.Length > 0)
                    {
                        raw_str += args[args.Length - 1];
                    }
                }
            }

            return raw_str;
        }

        /// <summary>
        /// Returns false unless there are at least two parts and the first is exactly "method".
        /// Every part after the name becomes an argument, so args is non-null whenever this returns
        /// true.
        /// </summary>
        private bool RC_decode_method(String raw_str, ref String method_name, ref String[] args)
        {
            String[] strs = null;
            int num_of_args;
            String[] SEPERATORS = { SEPERATOR };
           

            //Split the line
            
            strs = raw_str.Split(SEPERATORS, StringSplitOptions.None);  

            if (strs == null || strs.Length < 2)
            {
                return false;
            }

            if (!strs[0].Equals("method"))
            {
                return false;
            }

            method_name = strs[1];
            num_of_args = strs.Length - 2;

            args = new String[num_of_args];

            for (int i = 0; i < num_of_args; i++)
            {
                args[i] = strs[i + 2];
            }

            return true;

        }




    }


}
