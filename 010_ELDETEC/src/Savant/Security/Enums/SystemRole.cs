/*
 * Role names as constants. Language.GetRoleDescription switches on these same texts, so renaming
 * one requires updating both.
 */
namespace ELDETEC.Savant.Security.Enums
{
    public class SystemRole
    {
        public const string SystemAdmin = "Administrator systemowy";
        public const string Admin = "Administrator";
        public const string Everyone = "Wszyscy";
        public const string Editor = "Redaktor";
        public const string Reader = "Użytkownik";
    }
}
