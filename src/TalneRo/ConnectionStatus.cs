/*
 * Three connection states; Connected is 0 and therefore the default value.
 */
namespace TalneRo
{
    public enum ConnectionStatus
    {
        Connected,
        ConnectionFailed,
        Disconnected
    }
}
