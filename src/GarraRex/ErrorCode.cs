/*
 * Defines the negative integer result codes used across the program and turns some of them into
 * user-facing messages. The codes fall into three groups: general connection, login and database
 * failures from -1 to -20, add-site failures from -21 to -41, and a catch-all at -100.
 * ParseErrorCodeToErrorMsg switches on the code and passes a fixed English sentence through
 * LangTranslator.Translate, so the text follows the current language. Codes without a case,
 * including every general code, come back as the translated "Unknown error".
 */
using LangTranslationLib;

namespace GarraRex
{
  public static class ErrorCode
  {
    #region Error code
    /// <summary>
    /// Every value here must stay distinct, because the values act as case labels in
    /// ParseErrorCodeToErrorMsg and C# rejects duplicate case labels at compile time.
    /// </summary>
    public const int NOT_CONNECTED = -1;
    public const int ALREADY_CONNECTED = -2;
    public const int SERVER_BUSY = -3;
    public const int NOT_LOGGED_IN = -4;
    public const int ALREADY_LOGGED_IN = -5;
    public const int FTP_TIME_OUT = -6;
    public const int CANNOT_CONNECT_IS = -7;
    public const int USER_LOGIN_FAILED = -8;
    public const int DATABASE_ERROR = -9;
    public const int USER_ID_ALREADY_LOGIN = -10;
    public const int REMOTE_SITE_NOT_FOUND = -11;
    public const int NULL_EXCEPTION = -12;
    public const int SEND_ERROR = -13;
    public const int INVALID_INPUT = -14;
    public const int CONNECTION_FAILED = -15;
    public const int FILE_NOT_FOUND = -16;
    public const int VERSION_NOT_MATCH = -17;
    public const int VS_NOT_AVAIL = -18;
    public const int SELECTED_TIME_HAS_TOO_MANY_LOGS = -19;
    public const int CREATE_DATABASE_FAIL = -20;
    /// <summary>
    /// UNKNOWN_ERROR is set apart at -100, well outside the -1 to -41 run. It has no case below, so
    /// it reaches the default branch like any other unmapped code.
    /// </summary>
    public const int UNKNOWN_ERROR = -100;

    /// <summary>
    /// The add-site codes carry on the sequence directly after CREATE_DATABASE_FAIL (-20). Every
    /// code from -21 to -29 has its own message below.
    /// </summary>
    public const int ADD_SITE_SITE_NAME_DUPLICATE = -21;
    public const int ADD_SITE_SITE_NAME_EMPTY = -22;
    public const int ADD_SITE_IP_EMPTY = -23;
    public const int ADD_SITE_IP_WRONG_FORMAT = -24;
    public const int ADD_SITE_CONNETCTION_TYPE_UNKNOWN = -25;
    public const int ADD_SITE_SECURITY_MODE_MISMATCH= -26;
    public const int ADD_SITE_AUTHENTICATION_FAILURE = -27;
    public const int ADD_SITE_USER_NAME_EMPTY = -28;
    public const int ADD_SITE_PASSWORD_EMPTY = -29;
    
    /// <summary>
    /// Within -30 to -39, only the registration code, configuration and existing serial number
    /// codes have messages. An empty serial number, a bad bit rate, frame rate, codec or
    /// resolution, and an empty customer id all map to "Unknown error".
    /// </summary>
    public const int ADD_SITE_SERIAL_NUM_EMPTY = -30;
    public const int ADD_SITE_SERIAL_NUM_HAS_EXIST = -31;
    public const int ADD_SITE_REG_CODE_MISMATCH = -32;
    public const int ADD_SITE_REG_CODE_EMPTY = -33;
    public const int ADD_SITE_CONFIG_EMPTY = -34;
    public const int ADD_SITE_BIT_RATE_INVALID = -35;
    public const int ADD_SITE_FRAME_RATE_INVALID = -36;
    public const int ADD_SITE_CODEC_INVALID = -37;
    public const int ADD_SITE_RESOLUTION_INVALID = -38;
    public const int ADD_SITE_CUSTOMER_ID_EMPTY = -39;


    public const int ADD_SITE_TIMEOUT = -40;

    /// <summary>
    /// IS_NO_RESPONSE has no message case, so it also resolves to the default text.
    /// </summary>
    public const int IS_NO_RESPONSE = -41;
    #endregion
    /// <summary>
    /// Looks up the message through the switch and translates it on every call. For example,
    /// ADD_SITE_IP_EMPTY (-23) returns the translated IP/sureLINK/DDNS sentence, while
    /// NOT_CONNECTED (-1) returns the translated "Unknown error".
    /// </summary>
    public static string ParseErrorCodeToErrorMsg(int errorCode)
    {
      // The empty start value never reaches the caller, because the default branch assigns a
      // message for any value that no case matches.
      string message = string.Empty;
      switch (errorCode)
      {
        case ErrorCode.ADD_SITE_AUTHENTICATION_FAILURE:
          message = LangTranslator.Translate("User login authentication failure. Please check the user name or password");
          break;
        case ErrorCode.ADD_SITE_CONFIG_EMPTY:
          message = LangTranslator.Translate("ONVIF configuration is empty. Please select a configuration profile.");
          break;
        case ErrorCode.ADD_SITE_CONNETCTION_TYPE_UNKNOWN:
          message = LangTranslator.Translate("Unknown connection type. Please select a connection type.");
          break;
        case ErrorCode.ADD_SITE_IP_EMPTY:
          message = LangTranslator.Translate("IP/sureLINK/DDNS is empty. Please check the IP/sureLINK/DDNS field");
          break;
        case ErrorCode.ADD_SITE_IP_WRONG_FORMAT:
          message = LangTranslator.Translate("Incorrect format of IP/sureLINK/DDNS. Please correct the IP/sureLINK/DDNS.");
          break;
        case ErrorCode.ADD_SITE_PASSWORD_EMPTY   :
          message = LangTranslator.Translate("Password is empty.");
          break;
        case ErrorCode.ADD_SITE_REG_CODE_EMPTY :
          message = LangTranslator.Translate("Registration code is empty.");
          break;
        case ErrorCode.ADD_SITE_REG_CODE_MISMATCH :
          message = LangTranslator.Translate("Registration code is not match with the serial number.");
          break;
        case ErrorCode.ADD_SITE_SECURITY_MODE_MISMATCH :
          message = LangTranslator.Translate("The advance security mode is not correct.");
          break;
        case ErrorCode.ADD_SITE_SERIAL_NUM_HAS_EXIST :
          message = LangTranslator.Translate("The serial number of the adding site exists in database.");
          break;
        case ErrorCode.ADD_SITE_SITE_NAME_DUPLICATE :
          message = LangTranslator.Translate("Duplicated site name.");
          break;
        case ErrorCode.ADD_SITE_SITE_NAME_EMPTY :
          message = LangTranslator.Translate("The site name is empty");
          break;
        case ErrorCode.ADD_SITE_USER_NAME_EMPTY :
          message = LangTranslator.Translate("The user name is empty");
          break;
        case ErrorCode.ADD_SITE_TIMEOUT:
          message = LangTranslator.Translate("Add site time out.");
          break;
        // Catches every code without a case, including values that are not constants in this
        // class.
        default :
          message = LangTranslator.Translate("Unknown error");
          break;
      }
      return message;
    }
  }
}
