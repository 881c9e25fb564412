/*
 * Names application-level variables; its single member, LastModificationDate, has value 0.
 */
namespace ELDETEC.Savant.Globals.Enums
{
    public enum ApplicationVariables
    {
        LastModificationDate
    }
}
