/*
 * Task names as string constants, each equal to its own member name.
 */
namespace ELDETEC.Savant.Security.Enums
{
    public class SystemTask
    {
        public const string Administration = "Administration";
        public const string Reading = "Reading";
        public const string Editing = "Editing";
    }
}
