/*
 * A small window takes key=value command-line arguments and, for action=playback, forwards a URL,
 * a normalized start time and a camera to the sureSIGHT window through RC_request_method, which it
 * inherits from RemoteControllerForm. It then shows the outcome. ACTION splits the arguments into
 * the action name and two parallel lists of keys and values. The constructor stores the arguments,
 * and the Load handler parses them. The one-second timer then counts m_close_counter down to close
 * the window automatically, and hovering over the button cancels that countdown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RemoteController;

namespace sureSIGHT_ctrl
{
    public partial class sureSIGHT_ctrl : RemoteControllerForm
    {
        // Version
        private const string VERSION = "V1.01.00";

        // Action
        private ACTION m_action = new ACTION();

        // Command mode args
        private string[] m_cmd_args;

        // Close counter
        private int m_close_counter = -1;

        // Target program name
        private static string TAR_PROGRAM_NAME = "sureSIGHT";

        // Constructor function
        public sureSIGHT_ctrl(string[] args)
        {
            // The arguments are only kept here; they are parsed in sureSIGHT_ctrl_Load, which runs
            // after construction.
            m_cmd_args = args;
            InitializeComponent();
            m_version.Text = VERSION; // Set version
        }

        /// <summary>
        /// Each error or playback path sets the countdown to 3. A non-playback action leaves it at
        /// -1 and sets no message, so the window stays open until Close is clicked.
        /// </summary>
        private void sureSIGHT_ctrl_Load(object sender, EventArgs e)
        {
            // Check cmd arguments
            if (m_cmd_args.Length <= 0)
            {
                m_close_counter = 3;
                m_msg.ForeColor = System.Drawing.Color.Red;
                m_msg.Text = "No action taken!";
                return;
            }

            // Parse cmd arguments
            m_action.A_parse(m_cmd_args);
            // m_action stays null when no argument had the key "action".
            if( m_action.m_action == null)
            {
                m_close_counter = 3;
                m_msg.ForeColor = System.Drawing.Color.Red;
                m_msg.Text = "Invalid action!";
                return;
            }

            // Find target program and send command
            if (m_action.m_action.Equals("playback"))
            {
                // Get video info
                String url = m_action.A_find_arg("url");
                String start_time = m_action.A_find_arg("start_time");
                String cam = m_action.A_find_arg("cam");
                String silent_mode = m_action.A_find_arg("silent");
                // The countdown is set before validation, so the error messages below also close
                // on their own.
                m_close_counter = 3;

                // Check input data
                if ( url.Equals("") || start_time.Equals("") )
                {
                    m_msg.ForeColor = System.Drawing.Color.Red;
                    m_msg.Text = "Invalid call!\nInvalid URL or start time.";
                    return;
                }
                // On success, start_time is rewritten in place as "hh:mm:ss dd/mm/yyyy".
                if (!SSC_adjust_datetime_format(ref start_time))
                {
                    m_msg.ForeColor = System.Drawing.Color.Red;
                    m_msg.Text = "Invalid start time.";
                    return;
                }
                if (cam.Equals(""))
                {
                    cam = "all";
                }
                
                // The target receives the values in this order: url, start time, camera.
                List<string> playback = new List<string>();
                playback.Add(url);
                playback.Add(start_time);
                playback.Add(cam);

                // Request target program
                int return_val;
                return_val = RC_request_method(TAR_PROGRAM_NAME, m_action.m_action, playback.ToArray());
                // The request has already been sent at this point, so silent mode only skips the
                // result message. Only the exact text "true" enables it.
                if ( silent_mode.Equals("true") ) // Silent mode
                {
                    Close();
                    return;
                }
                // Negative return values other than TAR_WIN_NOT_FOUND are reported as a generic
                // error.
                if (return_val == TAR_WIN_NOT_FOUND)
                {
                    m_msg.ForeColor = System.Drawing.Color.Red;
                    m_msg.Text = "sureSIGHT not started!\n" +
                        "Please run the sureSIGHT program.";
                }
                else if (return_val < 0)
                {
                    m_msg.ForeColor = System.Drawing.Color.Red;
                    m_msg.Text = "Call playback error!";
                }
                else
                {
                    m_msg.ForeColor = System.Drawing.Color.Black;
                    // This shows the raw arguments, not the normalized start time or the "all"
                    // camera default.
                    m_msg.Text = "Playback video\n  URL : " + m_action.A_find_arg("url") + 
                        "\n  Start time : " + m_action.A_find_arg("start_time") +
                        "\n  Cam : " + m_action.A_find_arg("cam");
                }
            }
        }
        
        // Click close button
        private void m_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Timer handler
        private void m_timer_Tick(object sender, EventArgs e)
        {
            // A value of -1 means no countdown. Starting from 3, successive ticks show (3), (2),
            // (1) and (0), and the window closes on the fourth tick.
            if(m_close_counter < 0)
            {
                m_close.Text = "&Close";
                return;
            }
            if (m_close_counter == 0)
            {
                m_close.Text = "&Close (" + m_close_counter + ")";
                m_close_counter = -1;
                Close();
                return;
            }

            m_close.Text = "&Close (" + m_close_counter + ")";
            m_close_counter--;
        }

        // Mouse hover close button
        private void m_close_MouseHover(object sender, EventArgs e)
        {
            // Setting -1 makes the next tick restore the plain label, which stops the automatic
            // close.
            m_close_counter = -1;
        }

        // Adjust datetime format
        private bool SSC_adjust_datetime_format(ref string datetime)
        {
            // Exactly one space must separate the two parts, and they may come in either order.
            String[] date_time = datetime.Split(' ');
            if(date_time.Length != 2)
            {
                return false;
            }
            // A first part with three colon-separated fields is taken to be the time, so "time
            // date" input is swapped before formatting.
            String[] test_format = date_time[0].Split(':');
            if( test_format.Length == 3 )
            {
                String time_part = SSC_adjust_time_format(date_time[0]);
                date_time[0] = SSC_adjust_date_format(date_time[1]);
                date_time[1] = time_part;
            }
            else
            {
                date_time[0] = SSC_adjust_date_format(date_time[0]);
                date_time[1] = SSC_adjust_time_format(date_time[1]);
            }
            // Both helpers return "" when their part fails to parse or validate.
            if (date_time[0].Equals("") || date_time[1].Equals(""))
            {
                return false;
            }
            // The output always puts the time first, for example "7:8:9" plus a y/m/d date gives
            // "07:08:09 dd/mm/yyyy".
            datetime = date_time[1] + " " + date_time[0];

            return true;
        }

        // Adjust date format
        private string SSC_adjust_date_format(string date)
        {
            // The date must have exactly three slash-separated fields.
            String[] date_info = date.Split('/');
            if (date_info.Length != 3)
            {
                return "";
            }

            int month, day, year;
            String date_str;
            // Non-numeric or out-of-range Int16 fields throw here and are caught, so the method
            // returns "".
            try
            {
                // Accepted formats are day/month/year and year/month/day
                month = Convert.ToInt16(date_info[1]);
                year = Convert.ToInt16(date_info[0]);
                // A first field above 1000 means year/month/day. Otherwise the order is
                // day/month/year, so "5/3/21" gives day 5 and year 21.
                if (year <= 1000)
                {
                    day = year;
                    year = Convert.ToInt16(date_info[2]);
                }
                else
                {
                    day = Convert.ToInt16(date_info[2]);
                }
                // This rejects two-digit years such as the 21 in the example above.
                if (year < 1000) // Invalid year
                {
                    return "";
                }
                // Check date, if yes then return
                DateTime test_date = new DateTime(year, month, day);
                date_str = String.Format("{0:D2}", day) + "/" + String.Format("{0:D2}", month) + "/" + 
                    String.Format("{0:D4}", year);
            }
            catch (Exception)
            {
                return "";
            }
            return date_str;
        }

        // Adjust time format
        private string SSC_adjust_time_format(string time)
        {
            // Fields are hour:minute:second, and each may be one digit.
            String[] time_info = time.Split(':');
            if (time_info.Length != 3)
            {
                return "";
            }

            int hour, min, sec;
            String time_str;
            try
            {
                // Correct format is h:m:s
                hour = Convert.ToInt16(time_info[0]);
                min = Convert.ToInt16(time_info[1]);
                sec = Convert.ToInt16(time_info[2]);

                // Check time, if yes then return
                DateTime test_time = new DateTime(2000, 1, 1, hour, min, sec);
                time_str = String.Format("{0:D2}", hour) + ":" + String.Format("{0:D2}", min) + ":" +
                    String.Format("{0:D2}", sec);
            }
            catch (Exception)
            {
                return "";
            }
            return time_str;
        }
    }

    /// <summary>
    /// The lists are parallel: m_arg_val[i] is the value for the key m_arg_type[i].
    /// </summary>
    class ACTION
    {
        public String m_action;
        public List<String> m_arg_type = new List<String>();
        public List<String> m_arg_val = new List<String>();

        // Get cmd argument
        public bool A_parse(String[] data)
        {
            // Only the lists are cleared; m_action keeps any earlier value if a later parse has no
            // action key.
            m_arg_val.Clear();
            m_arg_type.Clear();
            if (data == null || data.Length <= 0)
            {
                return false;
            }

            for (int i = 0; i < data.Length; i++)
            {
                // Find the first '=' position
                int pos = data[i].IndexOf('=');
                // Arguments without '=' or starting with '=' are skipped. Splitting at the first
                // '=' lets values, such as URLs with query strings, contain '='.
                if (pos > 0)
                {
                    String type = data[i].Substring(0, pos).Trim();
                    String val = data[i].Substring(pos + 1).Trim();
                    // A repeated action key overwrites the earlier one. Repeated other keys are
                    // all stored, but A_find_arg returns the first.
                    if (type.Equals("action"))
                    {
                        m_action = val;
                    }
                    else
                    {
                        m_arg_type.Add(type);
                        m_arg_val.Add(val);
                    }
                }
            }
            return true;
        }

        // Find argument by type, return "" if not found
        public String A_find_arg(String type)
        {
            // Matching is exact and case-sensitive. A missing key returns "", which Load cannot
            // tell apart from a key given with an empty value.
            for (int i = 0; i < m_arg_type.Count; i++)
            {
                if (m_arg_type[i].Equals(type))
                {
                    return m_arg_val[i];
                }
            }
            return "";
        }
    }
}
