/*
 * Lists data size units from bytes up to terabytes, in ascending order.
 */
namespace ELDETEC.SOLLALOR.Service
{
    public enum UnitSpace
    {
        B,
        KB,
        MB,
        GB,
        TB
    }
}
