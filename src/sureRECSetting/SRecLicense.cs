/*
 * License states with explicit values: Expired -1, Unregistered 0, tiers 1–3.
 */
namespace sureRECSetting
{
    public enum SRecLicense { Expired = -1, Unregistered = 0, SRec16 = 1, SRec32 = 2, SRec64 = 3 };
}
