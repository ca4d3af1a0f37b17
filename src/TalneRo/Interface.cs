/*
 * Declares three enums with explicit integer values: host-name kind, factory-reset kind and IP
 * address family.
 */
namespace TalneRo
{
    /// <summary>
    /// 网络的主机名类型
    /// </summary>
    public enum NetworkHostType
    {
        IPv4 = 0,
        IPv6 = 1,
        DNS = 2,
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public enum FactoryDefaultType
    {
        Soft = 0,
        Hard = 1,
    }



    /// <summary>
    /// Its IPv4 and IPv6 values match NetworkHostType's, but it has no DNS member.
    /// </summary>
    public enum IPType
    {
        IPv4 = 0,
        IPv6 = 1
    }
}
