using System.Globalization;

namespace VV
{
    /// <summary>
    /// Number-to-text conversion for the lists sent to the recorder, such as the camera list of a
    /// footage extraction ("1 3 4").
    /// </summary>
    public static class StringArithmetic
    {
        public static string ConvertString(short value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }
    }
}
