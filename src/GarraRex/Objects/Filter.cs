/*
 * Zero-based filter and tamper-kind enumerations; only in TamperType does NIL sit at 1, after
 * NotDefined.
 */
namespace GarraRex.Objects
{
    public enum SystemFilter
    {
        NIL,ServerName,Connection,ServerPlayback,ServerBackup,SystemOperation
    }

    public enum TamperType
    {
        NotDefined,
        NIL,
        SEOL,
        DEOL,
        FireZone
    }

    public enum UserFilter
    {
        NIL, Connection, UserOperation, Remarks
    }
}
