/*
 * Sorts device serial numbers and model strings into families, converts between ASCII bytes and
 * strings and between compact date text and DateTime, and turns numeric codes into translated
 * labels. The two-letter family checks share one private matcher, and the MQ and ONVIF checks use
 * the same prefix-or-contains rule over three characters. The serial-plus-model checks then add a
 * model prefix test, which ignores case, on top of those. Each lookup that takes a code as a
 * string trims it, checks it with IsInteger, converts it to Int16 and switches on it, passing a
 * fixed English phrase to LangTranslationLib.LangTranslator.Translate. ParseSiteCheckResultCode is
 * the one exception to that pattern. ParseOperationCode is the only lookup that calls another one,
 * handing codes it does not list to ParseUserOperationiCode.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace GarraRex
{
    using ProjectGlobal = global::ProjectGlobal.ProjectGlobal;

    /// <summary>
    /// Static helpers shared by the console: device-family checks on serial numbers and models,
    /// ASCII and date conversions, and lookups that turn numeric codes into translated text. The
    /// class holds no per-call state except the shared ASCIIEncoding instance.
    /// </summary>
    public static class Helper
    {

        #region Static Func
        /// <summary>
        /// True for the JN, MP and VN families. Because the prefix check also matches codes in the
        /// middle of a serial, a serial holding any of those codes anywhere counts as a TVT SDK
        /// device.
        /// </summary>
        public static bool IsTVTSdkSerialNo(string serialNo)
        {
            // The three checks run from left to right and stop at the first true one, and each
            // scans the whole serial with Contains. For "12VN", the JN and MP checks fail on both
            // the leading pair and Contains, and only the VN check returns true.
            if (Helper.IsJNSerialNo(serialNo) || Helper.IsMPSerialNo(serialNo) || Helper.IsVNSerialNo(serialNo))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Auto-NAT applies only to the JN and VN families; the MP family is excluded here, unlike
        /// in IsTVTSdkSerialNo.
        /// </summary>
        public static bool IsSupportTVTAutoNAT(string serial)
        {
            // IsKNSerialNo is counted neither here nor in IsTVTSdkSerialNo, so a serial such as
            // "KN1234" returns false from both, because it holds none of JN, MP or VN.
            return IsJNSerialNo(serial) || IsVNSerialNo(serial);
        }

        /// <summary>
        /// Returns true when the serial starts with the prefix or contains it anywhere. For
        /// example, with prefix "JN", both "JN1234" and "12JN34" match, but "jn1234" does not,
        /// because the comparison is case-sensitive. Null or empty input returns false.
        /// </summary>
        private static bool IsSerialNoPrefixMatch(string prefix, string serialNo)
        {
            // The null check, the Substring call and the Contains call all sit inside the try, so
            // any exception from them becomes the false at the end rather than reaching the
            // caller.
            try
            {
                // Null and "" leave here before Substring runs, so they return false without going
                // through the catch.
                if (string.IsNullOrEmpty(serialNo))
                {
                    return false;
                }
                // Substring(0, 2) throws on a one-character serial. The catch below turns that
                // into false, so "J" is rejected before the Contains test runs. Because of this, a
                // one-character serial that equals the prefix can never match.
                if (serialNo.Substring(0, 2) == prefix)
                {
                    return true;
                }
                // A serial that is not rejected by the check above matches on Contains alone, so
                // the prefix test before it only short-circuits. A serial holding two family
                // codes, such as "MPxxJN", is reported as both MP and JN.
                if (serialNo.Contains(prefix))
                {
                    return true;
                }
            }
            catch
            {
            }
            // This is reached both after a swallowed exception and when neither test matched. For
            // "AB99" with prefix "JN", Substring gives "AB", Contains finds nothing, and control
            // falls through to here.
            return false;
        }
        /// <summary>
        /// This is one of four thin wrappers over IsSerialNoPrefixMatch that differ only in the
        /// code they pass. The matcher compares exactly two leading characters, so a new family
        /// code has to be two characters long for its leading test to ever succeed. A longer code
        /// could only match through Contains.
        /// </summary>
        public static bool IsJNSerialNo(string serialNo)
        {
            return IsSerialNoPrefixMatch("JN", serialNo);
        }
        /// <summary>
        /// This uses the same matcher with "KN". For example, "ABKN12" counts as a KN serial
        /// because the code sits in the middle of the serial.
        /// </summary>
        public static bool IsKNSerialNo(string serialNo)
        {
            return IsSerialNoPrefixMatch("KN", serialNo);
        }
        /// <summary>
        /// The MP result gates IsMP4SerialNo, IsMP8SerialNo and IsMP21SerialNo. Any serial that
        /// contains "MP" anywhere, such as "XMP9", passes the serial half of those checks even
        /// though its first two characters are "XM".
        /// </summary>
        public static bool IsMPSerialNo(string serialNo)
        {
            return IsSerialNoPrefixMatch("MP", serialNo);
        }
        /// <summary>
        /// True when the serial and model fall in any of the six listed model families. Each check
        /// swallows its own exceptions, so a null model gives false here rather than throwing.
        /// </summary>
        public static bool IsLevel1BitRateSerialNo(string serialNo, string model)
        {
            // The six checks are tried in this order and stop at the first match, and because each
            // catches its own exceptions, one failing check cannot stop the later ones. For serial
            // "MPA1" and model "MP21-B", IsMP4SerialNo fails because "mp21-b" does not start with
            // "mp4", and IsMP21SerialNo then returns true.
            if (IsMP4SerialNo(serialNo, model)
                || IsMP21SerialNo(serialNo, model)
                || IsMQ22SerialNo(serialNo, model)
                || IsMQ6SerialNo(serialNo, model)
                || IsMQ23SerialNo(serialNo, model)
                || IsMP8SerialNo(serialNo, model))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Needs both an MP serial and a model whose lower-cased text begins with "mp4". A null
        /// model throws inside ToLowerInvariant and is caught, returning false. Note that a model
        /// beginning "mp4" matches, so "MP40" also passes.
        /// </summary>
        public static bool IsMP4SerialNo(string serialNo, string model)
        {
            // The try here guards the model access; the serial check underneath already returns
            // false instead of throwing.
            try
            {
                // The serial is checked before the model is touched, and && skips ToLowerInvariant
                // when the serial is not MP. A null model with a non-MP serial therefore returns
                // false with no exception, while the same null model with an MP serial throws and
                // is caught.
                bool isMP = Helper.IsMPSerialNo(serialNo);
                // ToLowerInvariant makes the model test ignore case, so "MP4", "Mp4x" and "mp4"
                // all pass, while the serial test stays case-sensitive.
                if (isMP && model.ToLowerInvariant().StartsWith("mp4"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        /// <summary>
        /// Same pattern as IsMP4SerialNo, with the model prefix "mp8".
        /// </summary>
        public static bool IsMP8SerialNo(string serialNo, string model)
        {
            try
            {
                // Worked case: with serial "MP0001" and model "MP8X", the serial matches on its
                // first two characters and "mp8x" starts with "mp8", so the method returns true.
                bool isMP = Helper.IsMPSerialNo(serialNo);
                if (isMP && model.ToLowerInvariant().StartsWith("mp8"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;

        }
        /// <summary>
        /// Same pattern, with the model prefix "mp21". A model of "mp2" alone does not match.
        /// </summary>
        public static bool IsMP21SerialNo(string serialNo, string model)
        {
            try
            {
                // The model prefix is four characters here, so "mp21" and "mp210" pass but "mp20"
                // does not. IsMP4SerialNo, IsMP8SerialNo and this method can never all accept the
                // same model, because their prefixes differ at the third character (4, 8 and 2).
                bool isMP = Helper.IsMPSerialNo(serialNo);
                if (isMP && model.ToLowerInvariant().StartsWith("mp21"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }
        public static bool IsVNSerialNo(string serialNo)
        {
            // Both IsTVTSdkSerialNo and IsSupportTVTAutoNAT use the VN result, so changing this
            // check changes both answers.
            return IsSerialNoPrefixMatch("VN", serialNo);
        }
        /// <summary>
        /// Unlike the two-letter families, the ONVIF prefix is compared against the first three
        /// characters. That three-character width must match the length of
        /// ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX, or only the Contains branch can succeed.
        /// </summary>
        public static bool IsONVIFSerialNo(string serialNo)
        {
            // As in the two-letter matcher, every step sits inside the try, so short or unusual
            // input gives false instead of an exception.
            try
            {
                if (string.IsNullOrEmpty(serialNo))
                {
                    return false;
                }
                // A serial shorter than three characters throws here and is caught as false, even
                // when it contains the prefix.
                if (serialNo.Substring(0, 3) == ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX)
                {
                    return true;
                }
                // This branch is reached when the first three characters differ from the prefix,
                // so a serial that carries the prefix further along still counts as ONVIF.
                if (serialNo.Contains(ProjectGlobal.ONVIF_SERIAL_NUM_PREFIX))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Same three-character prefix-or-contains rule as IsONVIFSerialNo, using
        /// ProjectGlobal.MQ_SERIAL_NUM_PREFIX.
        /// </summary>
        public static bool IsMQSerialNo(string serialNo)
        {
            // IsMQ22SerialNo, IsMQ23SerialNo and IsMQ6SerialNo all rest on this check, so it
            // decides the serial half of three of the six bit-rate families tested in
            // IsLevel1BitRateSerialNo.
            try
            {
                if (string.IsNullOrEmpty(serialNo))
                {
                    return false;
                }
                // The minimum length for this test is three characters, one more than in
                // IsSerialNoPrefixMatch. A three-character serial can match on this test alone,
                // while a shorter one throws here and ends at the catch.
                if (serialNo.Substring(0, 3) == ProjectGlobal.MQ_SERIAL_NUM_PREFIX)
                {
                    return true;
                }
                if (serialNo.Contains(ProjectGlobal.MQ_SERIAL_NUM_PREFIX))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Needs an MQ serial and a model that begins with "mq22", ignoring case. A null model
        /// returns false through the catch.
        /// </summary>
        public static bool IsMQ22SerialNo(string serialNo, string model)
        {
            try
            {
                // Worked case: with a serial that passes IsMQSerialNo and model "MQ22-4", the
                // lowered model "mq22-4" starts with "mq22" and the method returns true. The model
                // "MQ2" fails because it is shorter than the prefix.
                bool isMQ = Helper.IsMQSerialNo(serialNo);
                if (isMQ && model.ToLowerInvariant().StartsWith("mq22"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;

        }

        /// <summary>
        /// Same pattern, with the model prefix "mq23".
        /// </summary>
        public static bool IsMQ23SerialNo(string serialNo, string model)
        {
            try
            {
                // The prefixes "mq22" and "mq23" differ only in their last character, so no model
                // can satisfy both, and neither accepts "mq2" alone.
                bool isMQ = Helper.IsMQSerialNo(serialNo);
                if (isMQ && model.ToLowerInvariant().StartsWith("mq23"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;
        }

        /// <summary>
        /// Same pattern, with the model prefix "mq6". Any model beginning "mq6", such as "mq60",
        /// also matches.
        /// </summary>
        public static bool IsMQ6SerialNo(string serialNo, string model)
        {
            try
            {
                // The third character decides the family here: only models whose third character
                // is "6" can pass, so no model accepted by the mq22 or mq23 checks can also pass
                // this one.
                bool isMQ = Helper.IsMQSerialNo(serialNo);
                if (isMQ && model.ToLowerInvariant().StartsWith("mq6"))
                {
                    return true;
                }
            }
            catch
            {
            }
            return false;

        }



        /// <summary>
        /// A single shared ASCIIEncoding. Characters outside 7-bit ASCII encode to '?', so
        /// non-ASCII text does not round-trip through these helpers.
        /// </summary>
        private static ASCIIEncoding encoding = new ASCIIEncoding();
        /// <summary>
        /// ASCII text gives one byte per character, so "AB" becomes {0x41, 0x42}, and the array
        /// length equals the string length.
        /// </summary>
        public static byte[] StrToByteArray(String str)
        {
            // A null string throws ArgumentNullException from GetBytes.
            return encoding.GetBytes(str);
        }
        /// <summary>
        /// Decoding happens first and trimming second, so NUL bytes inside the text are kept:
        /// {0x41, 0, 0x42, 0} becomes "A\0B". A null array throws ArgumentNullException from
        /// GetString.
        /// </summary>
        public static string ByteArrayToStr(byte[] bytes)
        {
            string ret = encoding.GetString(bytes);
            // Strips the NUL padding on both ends that fixed-size byte buffers leave behind. For
            // example, the bytes {0x41, 0x42, 0, 0} become "AB". Use ByteArrayToStrNoTrim when the
            // padding must be kept.
            return ret.Trim(new Char[] { '\0' });
        }

        /// <summary>
        /// Every decoded character is kept, the padding included, so {0x41, 0x42, 0, 0} gives a
        /// four-character string that ends in two NULs.
        /// </summary>
        public static string ByteArrayToStrNoTrim(byte[] bytes)
        {
            return encoding.GetString(bytes);
        }

        /// <summary>
        /// This matches the layout that ParseDateTime reads, for example "20050315 09:55:26".
        /// </summary>
        public const string DATE_STRING_FORMAT = "yyyyMMdd HH:mm:ss";

        /// <summary>
        /// Parses the fixed layout "yyyyMMdd HH:mm:ss" by position. For "20050315 09:55:26", the
        /// result is 15 March 2005 at 09:55:26. A missing space or colon throws
        /// IndexOutOfRangeException, non-digits throw FormatException, and an out-of-range part,
        /// such as month 13, throws ArgumentOutOfRangeException. Nothing here catches these errors.
        /// </summary>
        public static DateTime ParseDateTime(string str)
        {
            //20050315 09:55:26
            string[] dt = str.Split(new char[] { ' ' });
            // The date part is read by fixed offsets, so it must be exactly eight digits, with no
            // separators.
            int year = Convert.ToInt32(dt[0].Substring(0, 4));
            // Offsets 4 and 6 each take two characters, so "20050315" gives month "03", which is
            // 3, and day "15". A date field shorter than eight characters makes Substring throw
            // ArgumentOutOfRangeException.
            int month = Convert.ToInt32(dt[0].Substring(4, 2));
            int date = Convert.ToInt32(dt[0].Substring(6, 2));
            // Only the first three colon-separated fields are used; any extra ones are ignored.
            string[] time = dt[1].Split(new char[] { ':' });
            // The time fields are split on colons rather than read by position, so single-digit
            // parts such as "9:5:26" are accepted. An empty field throws FormatException, as in
            // "09::26". So does a double space between date and time, which leaves dt[1] empty.
            int hour = Convert.ToInt32(time[0]);
            int min = Convert.ToInt32(time[1]);
            int sec = Convert.ToInt32(time[2]);
            // This constructor takes no kind, so the result is DateTimeKind.Unspecified and no
            // time-zone conversion is applied. An hour above 23 or a second above 59 throws here
            // instead of rolling over into the next unit.
            return new DateTime(year, month, date, hour, min, sec);
        }

        /// <summary>
        /// Maps a codec number to its display name. Unknown values fall back to "H.264", so an
        /// unexpected code is indistinguishable from code 2.
        /// </summary>
        public static string CodecToString(int codec)
        {
            // A negative value, or any value above 3, takes the default path, so codec 7 shows as
            // "H.264". A new codec needs its own case label to show different text.
            switch (codec)
            {
                case 0:
                    return "SMACM";
                case 1:
                    return "MJPEG";
                case 2:
                    return "H.264";
                case 3:
                    return "MPEG4";
                default:
                    return "H.264";
            }
        }



        /// <summary>
        /// Compares the two version strings after trimming, case-sensitively and ordinally, so "1.0
        /// " equals "1.0" but "1.0" does not equal "1.00". Either argument being null throws
        /// NullReferenceException.
        /// </summary>
        public static bool IsCorrectVersion(string ApplicationProgramVersion, string ICVersion)
        {
            // Trim strips white space such as spaces, tabs and newlines from both ends only, so
            // "1.0 " and " 1.0\n" compare equal, while "1. 0" does not.
            if (ApplicationProgramVersion.Trim().Equals(ICVersion.Trim()))
                return true;
            else
                return false;
        }


        /// <summary>
        /// Inserts slashes after the year and month of a compact date and keeps the rest as it is.
        /// For example, "20050315 09:55:26" becomes "2005/03/15 09:55:26". Input shorter than six
        /// characters throws ArgumentOutOfRangeException.
        /// </summary>
        public static string ParseSearchDateTimeStrInDB(string datetime)
        {
            // Nothing checks that these characters are digits, so "abcd12xyz" becomes
            // "abcd/12/xyz"; the method only inserts slashes at fixed positions.
            StringBuilder sb = new StringBuilder(datetime.Substring(0, 4));
            sb.Append("/");
            sb.Append(datetime.Substring(4, 2));
            sb.Append("/");
            // The tail starts at index 6 and runs to the end, so the six-character input "200503"
            // gives "2005/03/" with an empty tail.
            sb.Append(datetime.Substring(6, datetime.Length - 6));
            return sb.ToString();
        }

        /// <summary>
        /// Parses using the current culture. On failure, TryParse leaves dt at DateTime.MinValue,
        /// so callers cannot tell a failed parse from a real minimum date.
        /// </summary>
        public static DateTime ParseDateTimeByDBFormat(string str)
        {
            // The out parameter overwrites this value either way: TryParse writes the parsed date
            // on success and DateTime.MinValue on failure, so this initial value is never the one
            // returned.
            DateTime dt = new DateTime();

            // TryParse without a format or culture argument follows the current culture's date
            // conventions, so text such as "03/04/2005" can read as March or April depending on
            // the machine's settings.
            if (
            DateTime.TryParse(str, out dt)
            )
            {
                return dt;
            }

            // A failed parse returns from here. Null and empty strings also end up here, because
            // TryParse reports false for them instead of throwing.
            return dt;
        }

        /// <summary>
        /// Accepts an optional leading minus followed by one or more digits, such as "-12" or
        /// "007". It rejects "", "-", "1-2" and anything with spaces. The first pattern is
        /// redundant, because the second already excludes every other character. A null input
        /// throws inside IsMatch and is caught as false. A string that passes can still overflow
        /// the Int16 conversion that callers perform.
        /// </summary>
        public static bool IsInteger(string strNumber)
        {
            try
            {
                // The patterns are rebuilt on every call. Regex caches only the static methods, so
                // this costs a parse each time.
                System.Text.RegularExpressions.Regex notNumberPattern = new System.Text.RegularExpressions.Regex("[^0-9-]");
                // In .NET, $ also matches just before a final newline, so this pattern alone would
                // accept "12\n". The character-class check rejects that string, because a newline
                // is neither a digit nor a minus.
                System.Text.RegularExpressions.Regex twoMinusPattern = new System.Text.RegularExpressions.Regex("^-[0-9]+$|^[0-9]+$");
                // Because of &&, the anchored pattern runs only for strings made of digits and
                // minus signs. "--5" passes the first test but fails the second, because a minus
                // is allowed only once and only at the start. "-0" passes both and later converts
                // to 0.
                return !notNumberPattern.IsMatch(strNumber) && twoMinusPattern.IsMatch(strNumber);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns an empty string for any code not listed, so callers should treat "" as unknown.
        /// The -1 case is a literal, so it must not equal any of the ProjectGlobal constants, or
        /// the switch will not compile.
        /// </summary>
        public static string ParseErrorCode(int errorCode)
        {
            // The default branch assigns nothing, so this stays "" whenever no case matches.
            string retString = "";
            // This switch is on an int, and no Int16 conversion happens as in the string lookups
            // below, so any int value can be passed. Values that match no label simply fall
            // through to the empty default.
            switch (errorCode)
            {
                case ProjectGlobal.RESULT_USER_DEFINED_ERROR:
                    // Each branch passes a fixed English phrase to
                    // LangTranslationLib.LangTranslator.Translate and returns whatever that call
                    // gives back; this method does no further formatting.
                    retString = LangTranslationLib.LangTranslator.Translate("Error");
                    break;
                case -1:
                    retString = LangTranslationLib.LangTranslator.Translate("Not Connected");
                    break;
                case ProjectGlobal.RESULT_LINK_ESTABLISHED:
                    retString = LangTranslationLib.LangTranslator.Translate("Already Connected");
                    break;
                case ProjectGlobal.RESULT_SERVER_BUSY:
                    retString = LangTranslationLib.LangTranslator.Translate("Server Busy");
                    break;
                case ProjectGlobal.RESULT_NOT_LOGGED_ON:
                    retString = LangTranslationLib.LangTranslator.Translate("Not logged in");
                    break;
                case ProjectGlobal.RESULT_ALREADY_LOGGED_ON:
                    retString = LangTranslationLib.LangTranslator.Translate("Already logged in");
                    break;
                case ProjectGlobal.RESULT_TIME_OUT:
                    retString = LangTranslationLib.LangTranslator.Translate("FTP Time out");
                    break;
                case ProjectGlobal.RESULT_CANNOT_CONNECT_IS:
                    retString = LangTranslationLib.LangTranslator.Translate("Cannot Connect IS");
                    break;
                case ProjectGlobal.RESULT_USERNAME_PASSWORD_INCORRECT:
                    retString = LangTranslationLib.LangTranslator.Translate("Incorrect Username/Password");
                    break;
                case ProjectGlobal.RESULT_SQLSERVER_NOT_FOUND:
                    retString = LangTranslationLib.LangTranslator.Translate("SQL Server not found! / Database Error!");
                    break;
                case ProjectGlobal.RESULT_ID_USED:
                    retString = LangTranslationLib.LangTranslator.Translate("User ID has been used!");
                    break;
                case ProjectGlobal.RESULT_REMOTE_SITE_NOT_FOUND:
                    retString = LangTranslationLib.LangTranslator.Translate("Remote site not found");
                    break;
                case ProjectGlobal.RESULT_SEND_ERROR:
                    retString = LangTranslationLib.LangTranslator.Translate("Send Error");
                    break;
                case ProjectGlobal.RESULT_FILE_NOT_FOUND:
                    retString = LangTranslationLib.LangTranslator.Translate("File not found");
                    break;
                case ProjectGlobal.RESULT_VERSION_NOT_MATCH:
                    retString = LangTranslationLib.LangTranslator.Translate("Database version not match");
                    break;
                case ProjectGlobal.RESULT_VS_NUMBER_EXCEED:
                    retString = LangTranslationLib.LangTranslator.Translate("Video Server not available");
                    break;
                case ProjectGlobal.RESULT_MANY_ENTRY_FIND:
                    // The figure 100,000 is part of the phrase passed for translation; nothing in
                    // this method counts or enforces that limit.
                    retString = LangTranslationLib.LangTranslator.Translate("Selected period has too many logs!(Maximum 100,000 logs)");
                    break;
                case ProjectGlobal.RESULT_CONNECTION_NOT_FOUND:
                    retString = LangTranslationLib.LangTranslator.Translate("Connection Failed!");
                    break;
                case ProjectGlobal.RESULT_CREATE_DATABASE_FAILED:
                    retString = LangTranslationLib.LangTranslator.Translate("Create database failed!");
                    break;
                default:
                    break;
            }
            return retString;
        }

        /// <summary>
        /// Every Parse…Code helper below follows the same pattern. It trims the code, accepts only
        /// integer text, and converts it to Int16. Non-integer text returns "". Integer text
        /// outside -32768 to 32767 passes IsInteger but throws OverflowException from
        /// Convert.ToInt16, and nothing here catches it. A null code throws on Trim.
        /// </summary>
        public static string ParseUserConnectionTypeCode(string code)
        {
            string retString = "";
            // Trimming first lets padded database fields such as " 1 " match, because IsInteger
            // rejects spaces.
            code = code.Trim();
            // Worked trace: " 1 " becomes "1", passes IsInteger and converts to 1. It returns the
            // Dialback or Direct Connection text only when 1 equals one of the two USER_
            // constants; otherwise it returns "".
            if (IsInteger(code))
            {
                // Convert.ToInt16 only receives strings that IsInteger accepted, meaning digits
                // with at most one leading minus. Leading zeros are allowed, so "007" becomes 7.
                Int16 intCode = Convert.ToInt16(code);
                // The switch value is an Int16, so each case constant must fit in a short; a
                // constant outside -32768 to 32767 would stop this switch from compiling. The same
                // applies to every Int16 switch below.
                switch (intCode)
                {
                    case ProjectGlobal.USER_DIALBACK_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Dialback");
                        break;
                    case ProjectGlobal.USER_DIRECT_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Direct Connection");
                        break;
                    default:
                        break;
                }
            }
            return retString;
        }
        /// <summary>
        /// Same as ParseUserConnectionTypeCode, but it switches on the DIALBACK_CONNECTION and
        /// DIRECT_CONNECTION constants rather than the USER_ ones.
        /// </summary>
        public static string ParseConnectionTypeCode(string code)
        {
            string retString = "";
            code = code.Trim();
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // Only these two codes are recognised. Every other integer, and any text that
                    // is not an integer, returns "".
                    case ProjectGlobal.DIALBACK_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Dialback");
                        break;
                    case ProjectGlobal.DIRECT_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Direct Connection");
                        break;
                    default:
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// This follows the same trim, IsInteger and Int16 pattern as the other code lookups,
        /// recognising three operations and returning "" for anything else. BACKUP_CONNECTION is
        /// shown as "Playback", so the displayed word differs from the constant's name.
        /// </summary>
        public static string ParseConnectionOperationCode(string code)
        {
            string retString = "";
            code = code.Trim();
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    case ProjectGlobal.BACKUP_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Playback");
                        break;
                    case ProjectGlobal.REALTIME_CONNECTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Realtime");
                        break;
                    case ProjectGlobal.PUTTING_ON_HOLD:
                        retString = LangTranslationLib.LangTranslator.Translate("Put On Hold");
                        break;
                    default:
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Unknown integer codes return the trimmed code itself, so a log still shows a number
        /// instead of a blank. Non-integer input returns "".
        /// </summary>
        public static string ParseEventType(string code)
        {
            string retString = "";
            code = code.Trim();
            // Worked trace: "abc" fails IsInteger and returns "". " 42 " becomes "42" without its
            // spaces when no event constant equals 42, because the default case returns the
            // trimmed text.
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // Eighteen event constants are listed, and each must have its own value.
                    // Adding an event means adding a case with its phrase here, because no table
                    // or loop sits behind this mapping.
                    case ProjectGlobal.ARM_DISARM_TAMPER_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Arm/Disarm tamper");
                        break;
                    case ProjectGlobal.SECURITY_SWITCH_TAMPER_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Security Switch Tamper");
                        break;
                    case ProjectGlobal.ALARM_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Alarm");
                        break;
                    case ProjectGlobal.MOTION_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Motion");
                        break;
                    case ProjectGlobal.VIDEO_LOSS_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Video Loss");
                        break;
                    // DISK_FAILURE_EVENT and DISK_FAULT_EVENT are separate labels with separate
                    // phrases, so the two stay distinguishable in the output.
                    case ProjectGlobal.DISK_FAILURE_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disk failure");
                        break;
                    case ProjectGlobal.SYSTEM_FAILURE_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("System Failure");
                        break;
                    case ProjectGlobal.SYSTEM_TAMPER_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("System Tamper");
                        break;
                    case ProjectGlobal.POWER_FAILURE_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Power Failure");
                        break;
                    case ProjectGlobal.RESTART_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Restart");
                        break;
                    case ProjectGlobal.SCHEDULE_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Schedule");
                        break;
                    case ProjectGlobal.DISK_FAULT_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disk Fault");
                        break;
                    case ProjectGlobal.NETWORK_LOSS_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Network Loss");
                        break;
                    case ProjectGlobal.FLOW_ANALYSIS_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Flow Analysis");
                        break;
                    case ProjectGlobal.INTRUSION_DETECTION_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Intrusion detection");
                        break;
                    case ProjectGlobal.LOITERING_DETECTION_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Loitering detection");
                        break;
                    case ProjectGlobal.UNATTENDER_MISSING_ITEM_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Unattended/missing object");
                        break;
                    case ProjectGlobal.TAMPER_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Tamper");
                        break;
                    default:
                        // This returns the trimmed text, not intCode, so leading zeros survive:
                        // "007" is shown as "007" even though the switch matched it as 7.
                        retString = code;
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// The combined states join two translated words with a comma and no space, for example
        /// "Triggering,Tampered". Unknown integer codes echo the code.
        /// </summary>
        public static string ParseEventStatus(string code)
        {
            code = code.Trim();
            string retString = "";
            // Only trimmed integer text reaches the switch. "1,2" fails IsInteger because the
            // comma is neither a digit nor a minus, so it returns "".
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    case ProjectGlobal.NORMAL:
                        retString = LangTranslationLib.LangTranslator.Translate("Normal");
                        break;
                    case ProjectGlobal.IN_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Triggering");
                        break;
                    case ProjectGlobal.IN_TAMPERED_STATE:
                        retString = LangTranslationLib.LangTranslator.Translate("Tampered");
                        break;
                    case ProjectGlobal.IN_EVENT_TAMPERED_STATE:
                        // Each half of a combined state comes from its own Translate call, so each
                        // word is translated separately and the comma between them is never
                        // translated.
                        retString = LangTranslationLib.LangTranslator.Translate("Triggering") + "," + LangTranslationLib.LangTranslator.Translate("Tampered");
                        break;
                    case ProjectGlobal.EVENT_EVENT_ENDED:
                        // EVENT_EVENT_ENDED reads "Triggered" in the past tense, while IN_EVENT
                        // reads "Triggering", and that tense is the only thing in the output that
                        // separates an ended event from an active one.
                        retString = LangTranslationLib.LangTranslator.Translate("Triggered");
                        break;
                    case ProjectGlobal.EVENT_EVENT_ENDED_TAMPERED_STATE:
                        retString = LangTranslationLib.LangTranslator.Translate("Triggered") + "," + LangTranslationLib.LangTranslator.Translate("Tampered");
                        break;
                    case ProjectGlobal.EVENT_TAMPERING_STATE:
                        retString = LangTranslationLib.LangTranslator.Translate("Tampering");
                        break;
                    case ProjectGlobal.IN_EVENT_TAMPERING_STATE:
                        retString = LangTranslationLib.LangTranslator.Translate("Triggering") + "," + LangTranslationLib.LangTranslator.Translate("Tampering");
                        break;
                    case ProjectGlobal.TAMPERED_EVENT_ENDED_TAMPERING_STATE:
                        retString = LangTranslationLib.LangTranslator.Translate("Triggered") + "," + LangTranslationLib.LangTranslator.Translate("Tampering");
                        break;
                    default:
                        // Unknown integer codes return the trimmed text, so a leading minus or
                        // leading zeros are kept exactly as typed.
                        retString = code;
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// The operation codes mix ProjectGlobal constants with bare literals in the 1019 and
        /// 1070–1183 range. A new code must differ from every other case label in this switch,
        /// constants included, or the switch will not compile.
        /// </summary>
        public static string ParseUserOperationiCode(string code)
        {
            code = code.Trim();
            string retString = "";
            // Worked trace: " 1077 " is trimmed, passes IsInteger, becomes 1077 and matches the
            // literal label below, returning the translation of "Updated recording setting".
            // "1077a" fails IsInteger and returns "".
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                // The labels are not in numeric order; for example, 1100 is listed before 1098. A
                // switch picks its branch by value alone, so the order of the cases has no effect
                // on which text is returned.
                switch (intCode)
                {

                    case ProjectGlobal.PTZ:
                        retString = LangTranslationLib.LangTranslator.Translate("PTZ");
                        break;

                    case ProjectGlobal.CUSTOMER_ADDED:
                        retString = LangTranslationLib.LangTranslator.Translate("Added customer"); ;
                        break;
                    case ProjectGlobal.CUSTOMER_DELETED:
                        retString = LangTranslationLib.LangTranslator.Translate("Deleted customer"); ;
                        break;
                    case ProjectGlobal.CUSTOMER_UPDATED:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated customer"); ;
                        break;
                    case ProjectGlobal.SITE_ADDED:
                        retString = LangTranslationLib.LangTranslator.Translate("Added site"); ;
                        break;
                    case ProjectGlobal.SITE_DELETED:
                        retString = LangTranslationLib.LangTranslator.Translate("Deleted site"); ;
                        break;
                    case ProjectGlobal.SITE_UPDATED:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated site"); ;
                        break;
                    case ProjectGlobal.AUDIO_ON:
                        retString = LangTranslationLib.LangTranslator.Translate("Audio On"); ;
                        break;
                    case ProjectGlobal.AUDIO_OFF:
                        retString = LangTranslationLib.LangTranslator.Translate("Audio Off"); ;
                        break;
                    case ProjectGlobal.PA_START:
                        retString = LangTranslationLib.LangTranslator.Translate("Started public addressing"); ;
                        break;
                    case ProjectGlobal.PA_STOP:
                        retString = LangTranslationLib.LangTranslator.Translate("Stopped public addressing"); ;
                        break;
                    case ProjectGlobal.CLEAR_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Cleared event"); ;
                        break;
                    // The literals 1076 to 1101 form one run of values. Of 1070 to 1101, only 1073
                    // to 1075 and 1087 have no literal label, so those values reach the default
                    // echo unless a ProjectGlobal constant in this switch equals them.
                    case 1076:
                        retString = LangTranslationLib.LangTranslator.Translate("Cleared sureREC event");
                        break;
                    case 1077:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated recording setting");
                        break;
                    case 1080:
                        retString = LangTranslationLib.LangTranslator.Translate("Locked screen");
                        break;
                    case 1081:
                        retString = LangTranslationLib.LangTranslator.Translate("Add recording disk");
                        break;
                    case 1082:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete recording disk");
                        break;
                    case 1083:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable auto login");
                        break;
                    case 1084:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable auto login");
                        break;
                    case 1085:
                        retString = LangTranslationLib.LangTranslator.Translate("Update administrator password");
                        break;
                    case 1086:
                        retString = LangTranslationLib.LangTranslator.Translate("Update user password");
                        break;
                    case 1093:
                        retString = LangTranslationLib.LangTranslator.Translate("Add sureREC template");
                        break;
                    case 1094:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC template");
                        break;
                    case 1095:
                        retString = LangTranslationLib.LangTranslator.Translate("Deleted sureREC template");
                        break;
                    case 1096:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC recording settings");
                        break;
                    case 1090:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable recording retention");
                        break;
                    case 1091:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable recording retention");
                        break;
                    case 1092:
                        retString = LangTranslationLib.LangTranslator.Translate("Update recording retention settings");
                        break;
                    case 1088:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable sureREC time sync settings");
                        break;
                    case 1089:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable sureREC time sync settings");
                        break;
                    case 1097:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated sureREC email settings");
                        break;
                    case 1100:
                        retString = LangTranslationLib.LangTranslator.Translate("Log off windows");
                        break;
                    case 1098:
                        retString = LangTranslationLib.LangTranslator.Translate("Restart windows");
                        break;
                    case 1099:
                        retString = LangTranslationLib.LangTranslator.Translate("Shutdown windows");
                        break;
                    case 1101:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated maintenance schedule");
                        break;
                    case 1079:
                        retString = LangTranslationLib.LangTranslator.Translate("Rebuild recording log");
                        break;
                    case 1078:
                        retString = LangTranslationLib.LangTranslator.Translate("Changed sureREC monitor enable settings");
                        break;
                    case ProjectGlobal.PATROL_START:
                        retString = LangTranslationLib.LangTranslator.Translate("Start Patrol");
                        break;
                    case ProjectGlobal.PATROL_END:
                        retString = LangTranslationLib.LangTranslator.Translate("Stop Patrol");
                        break;
                    case ProjectGlobal.CLIP_FOOTAGE:
                        retString = LangTranslationLib.LangTranslator.Translate("Remote Footage Extraction");
                        break;
                    case ProjectGlobal.LOGIN_ACTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Login");
                        break;
                    case ProjectGlobal.LOGOUT_ACTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Logout");
                        break;
                    case ProjectGlobal.SITE_OPERATION_BACKUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Server BackUp");
                        break;
                    case ProjectGlobal.SITE_OPERATION_PLAYBACK:
                        retString = LangTranslationLib.LangTranslator.Translate("Server Playback");
                        break;
                    // 1019 is the only literal below 1070 in this switch. ParseOperationCode has
                    // no literal 1019, so there it reaches this label through its default branch,
                    // unless one of that method's USER_ constants equals 1019.
                    case 1019:
                        retString = LangTranslationLib.LangTranslator.Translate("User Alarm Status Changed");
                        break;
                    case ProjectGlobal.SITE_OPERATION_SITE_BACKUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Site BackUp");
                        break;
                    case ProjectGlobal.CLEAR_SITECHECK_ALERT:
                        retString = LangTranslationLib.LangTranslator.Translate("Clear siteCHECK Alert");
                        break;
                    case ProjectGlobal.UPDATE_SITECHECK_LIST:
                        retString = LangTranslationLib.LangTranslator.Translate("Update siteCHECK List");
                        break;
                    case ProjectGlobal.IMPORT_CUSTOMERS_ACCOUNTS:
                        retString = LangTranslationLib.LangTranslator.Translate("Import Customers Accounts");
                        break;
                    case ProjectGlobal.EXPORT_CUSTOMERS_ACCOUNTS:
                        retString = LangTranslationLib.LangTranslator.Translate("Export Customers Accounts");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_FUNCTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK Function");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_FUNCTION:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK Function");
                        break;
                    case ProjectGlobal.UPDATE_SITECHECK_STANDBY_UNIT_TO_INACTIVE:
                        retString = LangTranslationLib.LangTranslator.Translate("Set Standby unit to inactive");
                        break;
                    case ProjectGlobal.UPDATE_SITECHECK_STANDBY_UNIT_TO_ACTIVE:
                        retString = LangTranslationLib.LangTranslator.Translate("Set Standby unit to active");
                        break;
                    case ProjectGlobal.UPDATE_SITECHECK_SITE_CONNECTION_IDLE_TIME_CHANGED:
                        retString = LangTranslationLib.LangTranslator.Translate("Site connection idle time changed");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_SITE_AUTO_REDIAL:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable site auto redial");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_SITE_AUTO_REDIAL:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable site auto redial");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_SHOW_DISCONNECT_REMARK:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable show disconnect remark");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_SHOW_DISCONNECT_REMARK:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable show disconnect remark");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_EVENT_ALERT:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable event alert");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_EVENT_ALERT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable event alert");
                        break;
                    case ProjectGlobal.UPDATE_SITECHECK_SITECHECK_TIME:
                        retString = LangTranslationLib.LangTranslator.Translate("Change siteCHECK time");
                        break;
                    case ProjectGlobal.ADD_SITEMAP:
                        retString = LangTranslationLib.LangTranslator.Translate("Add siteMAP");
                        break;
                    case ProjectGlobal.DELETE_SITEMAP:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete siteMAP");
                        break;
                    case ProjectGlobal.EXPORT_SITEMAP:
                        retString = LangTranslationLib.LangTranslator.Translate("Export siteMAP");
                        break;
                    case ProjectGlobal.IMPORT_SITEMAP:
                        retString = LangTranslationLib.LangTranslator.Translate("Import siteMAP");
                        break;
                    case ProjectGlobal.ADD_VIDEOVIEW:
                        retString = LangTranslationLib.LangTranslator.Translate("Add video view");
                        break;
                    case ProjectGlobal.ADD_VIDEOVIEWGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Add video view group");
                        break;
                    case ProjectGlobal.EDIT_VIDEOVIEWGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Edit video view group");
                        break;
                    case ProjectGlobal.EDIT_VIDEOVIEW:
                        retString = LangTranslationLib.LangTranslator.Translate("Edit video view");
                        break;
                    case ProjectGlobal.DELETE_VIDEOVIEW:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete video view");
                        break;
                    case ProjectGlobal.DELETE_VIDEOVIEWGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete video view group");
                        break;
                    case ProjectGlobal.ADD_USERGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Add user group");
                        break;
                    case ProjectGlobal.DELETE_USERGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete user group");
                        break;
                    case ProjectGlobal.UPDATE_USERGROUP:
                        retString = LangTranslationLib.LangTranslator.Translate("Update user group");
                        break;
                    case ProjectGlobal.ADD_USER:
                        retString = LangTranslationLib.LangTranslator.Translate("Add user");
                        break;
                    case ProjectGlobal.DELETE_USER:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete user");
                        break;
                    case ProjectGlobal.UPDATE_USER:
                        retString = LangTranslationLib.LangTranslator.Translate("Update user");
                        break;
                    case ProjectGlobal.UPDATE_GROUPRIGHT:
                        retString = LangTranslationLib.LangTranslator.Translate("Update group access right");
                        break;
                    case ProjectGlobal.UPDATE_SITERIGHT:
                        retString = LangTranslationLib.LangTranslator.Translate("Update site monitor right");
                        break;
                    case ProjectGlobal.CLEAR_GARRAREX_LOSS:
                        retString = LangTranslationLib.LangTranslator.Translate("Clear siteMATRIX loss");
                        break;
                    case ProjectGlobal.CLEAR_GARRAREX_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Clear siteMATRIX event");
                        break;
                    case ProjectGlobal.UPDATE_GARRAREX_PATROL_SCHEDULE:
                        retString = LangTranslationLib.LangTranslator.Translate("Update siteMATRIX patrol schedule");
                        break;
                    case ProjectGlobal.CLEAR_GARRAREX_CONNECTION_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Clear siteMATRIX connection error");
                        break;
                    case ProjectGlobal.ADD_EVENT_SUSPENSION_TIME:
                        retString = LangTranslationLib.LangTranslator.Translate("Add event suspension time settings");
                        break;
                    case ProjectGlobal.DELETE_EVENT_SUSPENSION_TIME:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete event suspension time settings");
                        break;
                    case ProjectGlobal.SET_CONNECTION_PROFILE:
                        retString = LangTranslationLib.LangTranslator.Translate("Set default connection profile");
                        break;
                    case ProjectGlobal.UPDATE_SUREREC_SYSTEM_SETTINGS:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC System settings");
                        break;
                    case ProjectGlobal.UPDATE_SUREREC_PASSWORD_SETTINGS:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC password settings");
                        break;
                    case ProjectGlobal.UPDATE_SUREREC_HDD_SETTINGS:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC HDD settings");
                        break;
                    case ProjectGlobal.UPDATE_SUREREC_NETWORK_SETTINGS:
                        retString = LangTranslationLib.LangTranslator.Translate("Update sureREC network settings");
                        break;
                    // The labels 1070, 1072 and 1071 are listed as start, normal shutdown and
                    // improper shutdown rather than in numeric order. 1071 is the only one of the
                    // three that marks the shutdown as improper.
                    case 1070:
                        retString = LangTranslationLib.LangTranslator.Translate("Start up software");
                        break;
                    case 1072:
                        retString = LangTranslationLib.LangTranslator.Translate("Shutdown software");
                        break;
                    case 1071:
                        retString = LangTranslationLib.LangTranslator.Translate("Shutdown software improperly");
                        break;
                    // The RESTART_MACHINE constant is shown as "Restarted software", so the
                    // displayed text describes a software restart rather than what the constant
                    // name says.
                    case ProjectGlobal.UPDATE_SUREREC_RESTART_MACHINE:
                        retString = LangTranslationLib.LangTranslator.Translate("Restarted software");
                        break;
                    case ProjectGlobal.REGISTER_LICENSE:
                        retString = LangTranslationLib.LangTranslator.Translate("Registered license");
                        break;
                    case ProjectGlobal.UNREGISTER_LICENSE:
                        retString = LangTranslationLib.LangTranslator.Translate("Unregistered license");
                        break;
                    case ProjectGlobal.SUREREC_SYSTEM_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("sureREC V3 error");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_NOT_RECORDING_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK not recording warning");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_NOT_RECORDING_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK not recording warning");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_DISARM_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK disarm warning");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_DISARM_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK disarm warning");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_LESS_DIALBACK_ENTRY_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK Less dialback entry warning");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_LESS_DIALBACK_ENTRY_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK Less dialback entry warning");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_DIALBACK_RETRY_COUNT_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK dialback retry count warning");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_DIALBACK_RETRY_COUNT_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK dialback retry count warning");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_DIALBACK_NOT_MATCH_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK dialback not match warning");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_DIALBACK_NOT_MATCH_WARNING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK dialback not match warning");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_WARNING_ALERT:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable siteCHECK warning alert");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_WARNING_ALERT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable siteCHECK warning alert");
                        break;
                    case ProjectGlobal.UPDATE_SITE_NETWORK:
                        retString = LangTranslationLib.LangTranslator.Translate("Update site network type list");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_NTP:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF NTP");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_DATE_TIME:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF DateTime");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_NETWORK_INTERFACE:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF network interface");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_DEFAULT_GATEWAY:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF default gateway");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_SYSTEM_REBOOT:
                        retString = LangTranslationLib.LangTranslator.Translate("Restart ONVIF camera");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_DNS:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF DNS");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_HOSTNAME:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF hostname");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_NETWORK_PROTOCOL:
                        retString = LangTranslationLib.LangTranslator.Translate("Set ONVIF network protocol");
                        break;
                    case ProjectGlobal.UPDATE_ONVIF_RESET:
                        retString = LangTranslationLib.LangTranslator.Translate("Reset ONVIF configuration");
                        break;
                    // The three ONVIF account constants use the spelling SUCCESFUL in their names,
                    // and references to them must keep that exact spelling. The phrases shown are
                    // plain action wording.
                    case ProjectGlobal.ONVIF_CREATE_USER_SUCCESFUL:
                        retString = LangTranslationLib.LangTranslator.Translate("Create ONVIF user account");
                        break;
                    case ProjectGlobal.ONVIF_DELETE_USER_SUCCESFUL:
                        retString = LangTranslationLib.LangTranslator.Translate("Delete ONVIF user account");
                        break;
                    case ProjectGlobal.ONVIF_MODIFY_USER_SUCCESFUL:
                        retString = LangTranslationLib.LangTranslator.Translate("Modify ONVIF user account");
                        break;

                    case ProjectGlobal.ENABLE_SITECHECK_ARMDISARM_CHECKING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable SiteCHECK arm/disarm checking");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_ARMDISARM_CHECKING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable SiteCHECK arm/disarm checking");
                        break;
                    case ProjectGlobal.ENABLE_SITECHECK_RECORDING_CHECKING:
                        retString = LangTranslationLib.LangTranslator.Translate("Enable SiteCHECK recording checking");
                        break;
                    case ProjectGlobal.DISABLE_SITECHECK_RECORDING_CHECKING:
                        retString = LangTranslationLib.LangTranslator.Translate("Disable SiteCHECK recording checking");
                        break;
                    case ProjectGlobal.SET_SWITCH_TO_ON:
                        retString = LangTranslationLib.LangTranslator.Translate("Set switch to on");
                        break;
                    case ProjectGlobal.SET_SWITCH_TO_OFF:
                        retString = LangTranslationLib.LangTranslator.Translate("Set switch to off");
                        break;

                    case ProjectGlobal.UPDATE_GROUPNAME:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated group name");
                        break;
                    case ProjectGlobal.ENABLE_USERACCOUNT:
                        retString = LangTranslationLib.LangTranslator.Translate("Enabled user account support");
                        break;
                    case ProjectGlobal.DISABLE_USERACCOUNT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disabled user account support");
                        break;
                    case ProjectGlobal.UPDATE_DIALBACK_PORT:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated dialback port");
                        break;
                    case ProjectGlobal.IMPORT_FULL_DATABASE:
                        retString = LangTranslationLib.LangTranslator.Translate("Imported full database");
                        break;
                    case ProjectGlobal.EXPORT_FULL_DATABASE:
                        retString = LangTranslationLib.LangTranslator.Translate("Exported full database");
                        break;
                    case ProjectGlobal.IMPORT_SYSTEM:
                        retString = LangTranslationLib.LangTranslator.Translate("Imported system");
                        break;
                    case ProjectGlobal.EXPORT_SYSTEM:
                        retString = LangTranslationLib.LangTranslator.Translate("Exported system");
                        break;
                    case ProjectGlobal.IMPORT_WX30_SITES:
                        retString = LangTranslationLib.LangTranslator.Translate("Imported WX-30 sites");
                        break;

                    case ProjectGlobal.PLAYBACK_NORMAL_VIDEO:
                        retString = LangTranslationLib.LangTranslator.Translate("Playback video"); ;
                        break;
                    case ProjectGlobal.PLAYBACK_REC_VIDEO:
                        retString = LangTranslationLib.LangTranslator.Translate("Playback sureREC video"); ;
                        break;
                    case ProjectGlobal.ADD_SUREREC:
                        retString = LangTranslationLib.LangTranslator.Translate("Added sureREC"); ;
                        break;
                    case ProjectGlobal.EDIT_SUREREC:
                        retString = LangTranslationLib.LangTranslator.Translate("Edited sureREC"); ;
                        break;
                    case ProjectGlobal.DELETE_SUREREC:
                        retString = LangTranslationLib.LangTranslator.Translate("Deleted sureREC"); ;
                        break;
                    case ProjectGlobal.GARRAREX_MANUAL_RECORDING_START:
                        retString = LangTranslationLib.LangTranslator.Translate("Started remote manual recording"); ;
                        break;
                    case ProjectGlobal.GARRAREX_MANUAL_RECORDING_STOP:
                        retString = LangTranslationLib.LangTranslator.Translate("Stopped remote manual recording"); ;
                        break;
                    case ProjectGlobal.GARRAREX_SCHEDULE_RECORDING_START:
                        retString = LangTranslationLib.LangTranslator.Translate("Started remote schedule recording"); ;
                        break;
                    case ProjectGlobal.GARRAREX_SCHEDULE_RECORDING_STOP:
                        retString = LangTranslationLib.LangTranslator.Translate("Stopped remote schedule recording"); ;
                        break;
                    case ProjectGlobal.ENABLE_SCHEDULE_ARM_DISARM:
                        retString = LangTranslationLib.LangTranslator.Translate("Enabled schedule arm/disarm"); ;
                        break;
                    case ProjectGlobal.DISABLE_SCHEDULE_ARM_DISARM:
                        retString = LangTranslationLib.LangTranslator.Translate("Disabled schedule arm/disarm"); ;
                        break;
                    case ProjectGlobal.SET_ARM_DISARM_TO_ARMED:
                        retString = LangTranslationLib.LangTranslator.Translate("Set software arm/disarm to armed"); ;
                        break;
                    case ProjectGlobal.SET_ARM_DISARM_TO_DISARM:
                        retString = LangTranslationLib.LangTranslator.Translate("Set software arm/disarm to disarm"); ;
                        break;
                    case ProjectGlobal.ENABLE_SA_TAMPER:
                        retString = LangTranslationLib.LangTranslator.Translate("Enabled security switch"); ;
                        break;
                    case ProjectGlobal.DISABLE_SA_TAMPER:
                        retString = LangTranslationLib.LangTranslator.Translate("Disabled security switch"); ;
                        break;
                    // STARTED_SOFTWARE reads "Started software", while literal 1070 reads "Start
                    // up software". These are separate codes with separate phrases, so logs can
                    // show either wording.
                    case ProjectGlobal.STARTED_SOFTWARE:
                        retString = LangTranslationLib.LangTranslator.Translate("Started software"); ;
                        break;
                    case ProjectGlobal.EXITED_SOFTWARE:
                        retString = LangTranslationLib.LangTranslator.Translate("Exited software"); ;
                        break;
                    case ProjectGlobal.UPDATE_VIDEO_QUALITY:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated video quality"); ;
                        break;
                    case ProjectGlobal.ADD_CLIP_FOOTAGE:
                        // Several pairs of codes map to identical text, such as ADD_CLIP_FOOTAGE
                        // and TASK_ADDED_CLIP_FOOTAGE, so the displayed text cannot tell them
                        // apart.
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Added"); ;
                        break;
                    // Each footage-extraction entry joins two Translate calls with one
                    // untranslated space, for example "Footage extraction:" + " " + "Removed", so
                    // the prefix and the state word are translated separately.
                    case ProjectGlobal.REMOVE_CLIP_FOOTAGE:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Removed"); ;
                        break;
                    case ProjectGlobal.TASK_ADDED_CLIP_FOOTAGE:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Added"); ;
                        break;
                    case ProjectGlobal.TASK_REMOVED_CLIP_FOOTAGE:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Removed"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_HDD_NOT_FOUND_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Harddisk not found"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_SERVER_BUSY_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Video server busy"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_VIDEO_NOT_FOUND_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Video not found"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_USER_CANCELLED_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Cancelled"); ;
                        break;
                    case ProjectGlobal.CANCEL_CLIP_FOOTAGE_TASK:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Cancelled"); ;
                        break;
                    case ProjectGlobal.RESUME_CLIP_FOOTAGE_TASK:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Resumed"); ;
                        break;
                    case ProjectGlobal.RESUMED_CLIP_FOOTAGE_TASK:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Resumed"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_USER_PAUSED_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Paused"); ;
                        break;
                    case ProjectGlobal.PAUSE_CLIP_FOOTAGE_TASK:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Paused"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_STARTED_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Started"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_STARTED_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Started"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_FINISHED_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Finished"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_FINISHED_3:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Finished"); ;
                        break;
                    // The last three footage cases report failures (disk space, connection and
                    // extraction path) in the same prefixed form as the progress states above.
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_DISK_SPACE_NOT_ENOUGH:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Disk space not enough"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_CONNECTION_FAILURE:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Connection failed"); ;
                        break;
                    case ProjectGlobal.FOOTAGE_EXTRACTION_EVENT_INVALID_EXTRACT_FOLDER:
                        retString = LangTranslationLib.LangTranslator.Translate("Footage extraction:") + " " + LangTranslationLib.LangTranslator.Translate("Invalid footage extraction path"); ;
                        break;
                    // The remaining labels each return a single translated phrase with no prefix.
                    case ProjectGlobal.UPDATE_FA_LINE:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated Flow Analysis line");
                        break;
                    case ProjectGlobal.UPDATE_SITE_INDIVIDUAL_SWITCH_MONITORING_RIGHT:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated site individual switch monitoring right");
                        break;
                    case 1183: // Special code for Remote Setting log description
                        retString = LangTranslationLib.LangTranslator.Translate("Remote setting");
                        break;
                    case ProjectGlobal.UPDATE_ACTIVE_CAMERA_RIGHT:
                        retString = LangTranslationLib.LangTranslator.Translate("Updated active cameras");
                        break;
                    case ProjectGlobal.VIEW_SUREREC_STATUS:
                        retString = LangTranslationLib.LangTranslator.Translate("View sureREC Status");
                        break;
                    default:
                        // Unknown integer codes echo the trimmed code. ParseOperationCode relies
                        // on this fallback for codes it does not handle itself.
                        retString = code;
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// There is no default case, so unknown codes return "", unlike the event and status
        /// parsers, which echo the code.
        /// </summary>
        public static string ParseSoftwareOperationCode(string code)
        {
            code = code.Trim();
            string retString = "";
            // Worked trace: a code equal to START_SW_OPERATION_CODE gives "Start Up". Any other
            // integer leaves the switch with retString still "", because no case assigns anything
            // else.
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // The phrases here ("Start Up", "Shut down") differ from the start and
                    // shutdown phrases in ParseUserOperationiCode (such as "Start up software"),
                    // so the two lookups are not interchangeable.
                    case ProjectGlobal.START_SW_OPERATION_CODE:
                        retString = LangTranslationLib.LangTranslator.Translate("Start Up");
                        break;
                    case ProjectGlobal.EXIT_SW_OPERATION_CODE:
                        retString = LangTranslationLib.LangTranslator.Translate("Shut down");
                        break;
                    case ProjectGlobal.IMPROPER_RESTART_SW_OPERATION_CODE:
                        retString = LangTranslationLib.LangTranslator.Translate("Improper Restart");
                        break;
                    case ProjectGlobal.VIDEO_SERVER_CHANGE_IP:
                        retString = LangTranslationLib.LangTranslator.Translate("Video Server Change IP");
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Any integer that is not listed becomes the translated "Unknown error". Non-integer text
        /// still returns "".
        /// </summary>
        public static string ParseErrorLogCode(string code)
        {
            code = code.Trim();
            string retString = "";
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // AUTHENTICATION_ERROR and UNSUPPORTED_ENTRY also appear in ParseStatusCode,
                    // where they read "Incorrect Username/Password" and "Transmitter not
                    // supported". The same number therefore gives different text depending on
                    // which lookup a caller uses.
                    case ProjectGlobal.AUTHENTICATION_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Authentication error");
                        break;
                    case ProjectGlobal.UNSUPPORTED_ENTRY:
                        retString = LangTranslationLib.LangTranslator.Translate("Not supported Transmitter");
                        break;
                    case ProjectGlobal.SET_SECURITY_KEY_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Advanced security mode key not match");
                        break;
                    case ProjectGlobal.SECURITY_MODE_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Incorrect security mode");
                        break;
                    case ProjectGlobal.SERVER_NOT_FOUND:
                        retString = LangTranslationLib.LangTranslator.Translate("Server not found");
                        break;
                    case ProjectGlobal.TRANSMITTER_NOT_FOUND:
                        retString = LangTranslationLib.LangTranslator.Translate("Unknown transmitter");
                        break;
                    case ProjectGlobal.MULTIPLE_SERIAL:
                        retString = LangTranslationLib.LangTranslator.Translate("More than one transmitter has the same serial no");
                        break;
                    default:
                        // Because of this default, any integer produces some text. Only input that
                        // fails IsInteger, such as "" or "12 a", comes back empty.
                        retString = LangTranslationLib.LangTranslator.Translate("Unknown error");
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Unknown codes return "".
        /// </summary>
        public static string ParseConnectionStateCode(string code)
        {
            code = code.Trim();
            string retString = "";
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                // The transmitter and user states come in pairs (connected, disconnected,
                // time-out, connecting and disconnecting), plus Transmitter_Error and
                // Viewer_Error. All twelve constants must differ from one another.
                switch (intCode)
                {
                    case ProjectGlobal.Transmitter_Connected:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connected");
                        break;
                    case ProjectGlobal.User_Connected:
                        retString = LangTranslationLib.LangTranslator.Translate("User Connected");
                        break;
                    case ProjectGlobal.Transmitter_Disconnected:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Disconnected");
                        break;
                    case ProjectGlobal.User_Disconnected:
                        retString = LangTranslationLib.LangTranslator.Translate("User Disconnected");
                        break;
                    case ProjectGlobal.Transmitter_Time_out:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter time-out");
                        break;
                    case ProjectGlobal.User_Time_out:
                        retString = LangTranslationLib.LangTranslator.Translate("User time-out");
                        break;
                    case ProjectGlobal.Transmitter_Connecting:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connecting");
                        break;
                    case ProjectGlobal.User_Connecting:
                        retString = LangTranslationLib.LangTranslator.Translate("User Connecting");
                        break;
                    case ProjectGlobal.Transmitter_Disconnecting:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Disconnecting");
                        break;
                    case ProjectGlobal.User_Disconnecting:
                        retString = LangTranslationLib.LangTranslator.Translate("User Disconnecting");
                        break;
                    case ProjectGlobal.Transmitter_Error:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Error");
                        break;
                    case ProjectGlobal.Viewer_Error:
                        retString = LangTranslationLib.LangTranslator.Translate("Viewer Error");
                        break;
                    // Unlike ParseUserStatusCode, the default here leaves "", so an unknown state
                    // is shown blank rather than as its number.
                    default:
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// USER_NORMAL deliberately maps to "" so that a normal status shows blank. Unknown codes
        /// echo the code.
        /// </summary>
        public static string ParseUserStatusCode(string code)
        {
            code = code.Trim();
            string retString = "";
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    case ProjectGlobal.USER_NORMAL:
                        retString = "";
                        break;
                    case ProjectGlobal.USER_START_CONNECT:
                        retString = LangTranslationLib.LangTranslator.Translate("Connecting");
                        break;
                    case ProjectGlobal.USER_CONNECTED:
                        retString = LangTranslationLib.LangTranslator.Translate("Connected");
                        break;
                    case ProjectGlobal.USER_START_DISCONNECT:
                        retString = LangTranslationLib.LangTranslator.Translate("Disconnecting");
                        break;
                    case ProjectGlobal.USER_DISCONNECTED:
                        retString = LangTranslationLib.LangTranslator.Translate("Disconnected");
                        break;
                    // USER_TIME_OUT reads "Connection Timeout" here but only "Timeout" in
                    // ParseOperationCode, which switches on the same constant.
                    case ProjectGlobal.USER_TIME_OUT:
                        retString = LangTranslationLib.LangTranslator.Translate("Connection Timeout");
                        break;
                    case ProjectGlobal.USER_CONNECTION_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Connection Error");
                        break;
                    default:
                        // Calling ToString on a string returns that same string, so this returns
                        // the trimmed code exactly as ParseEventType's default does.
                        retString = code.ToString();
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// This mixes the event-state constants with literal transmitter and user codes from the
        /// 100–106, 208–210, 1011 and 2004 ranges. Codes 3 and 6 both read "Tamper Reset", and 9
        /// and 12 both read "Tampered". Each literal must not equal any ProjectGlobal constant used
        /// in this switch.
        /// </summary>
        public static string ParseStatusCode(string code)
        {
            code = code.Trim();
            string retString = "";
            if (IsInteger(code))
            {
                // Worked trace: " 102 " trims to "102", converts to 102 and returns the
                // translation of "Transmitter Connected". 107 has no literal label, so unless a
                // listed constant equals it, it is returned as "107".
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // NORMAL and IN_EVENT read "Event Cleared" and "Event Triggered" here, but
                    // "Normal" and "Triggering" in ParseEventStatus, even though both methods
                    // switch on these same constants.
                    case ProjectGlobal.NORMAL:
                        retString = LangTranslationLib.LangTranslator.Translate("Event Cleared");
                        break;
                    case ProjectGlobal.IN_EVENT:
                        retString = LangTranslationLib.LangTranslator.Translate("Event Triggered");
                        break;
                    case 3:
                        retString = LangTranslationLib.LangTranslator.Translate("Tamper Reset");
                        break;
                    case 9:
                        retString = LangTranslationLib.LangTranslator.Translate("Tampered");
                        break;
                    case 12:
                        retString = LangTranslationLib.LangTranslator.Translate("Tampered");
                        break;
                    case 6:
                        retString = LangTranslationLib.LangTranslator.Translate("Tamper Reset");
                        break;
                    case 4:
                        retString = LangTranslationLib.LangTranslator.Translate("Event Reset");
                        break;
                    // Code 100 is shown as blank on purpose, in the same way USER_NORMAL is.
                    case 100:
                        retString = "";
                        break;
                    case 101:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connecting");
                        break;
                    case 102:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connected");
                        break;
                    case 103:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Disconnecting");
                        break;
                    // 106 (Disconnected) is listed before 104 and 105; matching is by value, so
                    // this placement has no effect.
                    case 106:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Disconnected");
                        break;
                    case 104:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connection Timeout");
                        break;
                    case 105:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter Connection Error");
                        break;
                    // The three stacked labels share one branch, which C# allows because the first
                    // two labels have no statements of their own. ParseOperationCode groups the
                    // same three codes but passes "User disconnect" with a lower-case d, which is
                    // a different string for translation.
                    case 208:
                    case 209:
                    case 210:
                        retString = LangTranslationLib.LangTranslator.Translate("User Disconnect");
                        break;
                    case 1011:
                        retString = LangTranslationLib.LangTranslator.Translate("User Clear Alarm");
                        break;
                    case ProjectGlobal.EXCEED_TRANSMITTER_NUMBER:
                        retString = LangTranslationLib.LangTranslator.Translate("Exceed number of Trasnsmitter");
                        break;
                    case ProjectGlobal.EXCEED_USER_NUMBER:
                        retString = LangTranslationLib.LangTranslator.Translate("Exceed number of User");
                        break;
                    case ProjectGlobal.AUTHENTICATION_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Incorrect Username/Password");
                        break;
                    case ProjectGlobal.UNSUPPORTED_ENTRY:
                        retString = LangTranslationLib.LangTranslator.Translate("Transmitter not supported");
                        break;
                    case ProjectGlobal.INCORRECT_SECURITY_MODE:
                        retString = LangTranslationLib.LangTranslator.Translate("Incorrect security mode");
                        break;
                    case 2004:
                        retString = LangTranslationLib.LangTranslator.Translate("Cannot connect transmitter");
                        break;
                    case ProjectGlobal.TRANSMITTER_NOT_FOUND:
                        retString = LangTranslationLib.LangTranslator.Translate("Unknown transmitter");
                        break;
                    case ProjectGlobal.SERIAL_NO_NOT_MATCH:
                        retString = LangTranslationLib.LangTranslator.Translate("Serial number does not match");
                        break;
                    case ProjectGlobal.DOWNLOAD_IMAGE_FAIL:
                        retString = LangTranslationLib.LangTranslator.Translate("Cannot download event image");
                        break;
                    case ProjectGlobal.DOWNLOAD_IMAGE_SUCCESS:
                        retString = LangTranslationLib.LangTranslator.Translate("Downloaded event image");
                        break;
                    case ProjectGlobal.DOWNLOADING_IMAGE:
                        retString = LangTranslationLib.LangTranslator.Translate("Downloading event image");
                        break;
                    case ProjectGlobal.INVALID_VIDEO_CONFIGURATION:
                        retString = LangTranslationLib.LangTranslator.Translate("Invalid video configuration");
                        break;
                    default:
                        // The fallback returns the trimmed string rather than intCode, so an
                        // unmatched "0012" stays "0012" instead of becoming "12".
                        retString = code.ToString();
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// The codes 1000–1002 and 2000–2002 cover connection and operation types, with the base
        /// values 1000 and 2000 shown blank. The USER_ constants cover user states. Anything
        /// unlisted is passed on to ParseUserOperationiCode, which echoes codes it does not know
        /// either.
        /// </summary>
        public static string ParseOperationCode(string code)
        {
            code = code.Trim();
            string retString = "";
            // Worked trace: " 1001 " gives "Dialback connection". "1019" matches no label here, so
            // it goes to ParseUserOperationiCode and comes back as "User Alarm Status Changed",
            // unless a USER_ constant here equals 1019.
            if (IsInteger(code))
            {
                Int16 intCode = Convert.ToInt16(code);
                switch (intCode)
                {
                    // These phrases differ in letter case from ParseConnectionTypeCode's "Direct
                    // Connection", so they are separate strings passed for translation.
                    case 1002:
                        retString = LangTranslationLib.LangTranslator.Translate("Direct connection");
                        break;
                    case 1001:
                        retString = LangTranslationLib.LangTranslator.Translate("Dialback connection");
                        break;
                    case 1000:
                        retString = "";
                        break;
                    case 2001:
                        retString = LangTranslationLib.LangTranslator.Translate("Playback");
                        break;
                    case 2002:
                        retString = LangTranslationLib.LangTranslator.Translate("Realtime");
                        break;
                    case 2000:
                        retString = "";
                        break;
                    case ProjectGlobal.USER_NORMAL:
                        retString = "";
                        break;
                    case ProjectGlobal.USER_START_CONNECT:
                        retString = LangTranslationLib.LangTranslator.Translate("User connecting");
                        break;
                    case ProjectGlobal.USER_CONNECTED:
                        retString = LangTranslationLib.LangTranslator.Translate("User connected");
                        break;
                    case ProjectGlobal.USER_START_DISCONNECT:
                        retString = LangTranslationLib.LangTranslator.Translate("User disconnecting");
                        break;
                    case ProjectGlobal.USER_DISCONNECTED:
                        retString = LangTranslationLib.LangTranslator.Translate("User disconnected");
                        break;
                    // USER_PUT_ON_HOLD has no case in ParseUserStatusCode. That method therefore
                    // returns its number as text, unless it shares a value with a constant listed
                    // there.
                    case ProjectGlobal.USER_PUT_ON_HOLD:
                        retString = LangTranslationLib.LangTranslator.Translate("User put on hold");
                        break;
                    case ProjectGlobal.USER_TIME_OUT:
                        retString = LangTranslationLib.LangTranslator.Translate("Timeout");
                        break;
                    case ProjectGlobal.USER_CONNECTION_ERROR:
                        retString = LangTranslationLib.LangTranslator.Translate("Error");
                        break;
                    case 208:
                    case 209:
                    case 210:
                        retString = LangTranslationLib.LangTranslator.Translate("User disconnect");
                        break;
                    // Here 211 means "User clear alarm", whereas ParseStatusCode uses 1011 for the
                    // same text. The two code sets are not shared.
                    case 211:
                        retString = LangTranslationLib.LangTranslator.Translate("User clear alarm");
                        break;
                    default:
                        // The trimmed string is passed on, so ParseUserOperationiCode's own Trim
                        // and IsInteger run again on clean input. Because this switch runs first,
                        // a value listed in both switches always gets this method's text.
                        retString = ParseUserOperationiCode(code);
                        break;
                }
            }
            return retString;
        }

        /// <summary>
        /// Returns the trimmed code without translating it. A null code throws on Trim.
        /// </summary>
        public static string ParseSiteCheckResultCode(string code)
        {
            // No check or conversion happens here, so "abc" comes back as "abc" and " 7 " as "7".
            code = code.Trim();
            return code;
        }
        #endregion
    }
}
