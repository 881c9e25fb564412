/*
 * Supplies display texts for security names: two static labels, a task-name lookup that returns an
 * empty string for every input, and a role-description lookup.
 */
using System;

namespace ELDETEC.Savant.Security.Enums
{
    public class Language
    {
        public static string Guest = "Gosc";
        public static string Admin = "Admin";

        public static string GetTaskName(string task)
        {
            return "";
        }
        /// <summary>
        /// The role is matched by exact, case-sensitive text, and the five cases equal the
        /// SystemRole constant values. Any other value, null included, falls through the switch and
        /// throws a plain Exception.
        /// </summary>
        public static string GetRoleDescription(string role)
        {
            switch(role)
            {
                case "Administrator" :
                    return "Nieograniczona kontrola za wyjątkiem modyfikowania innych administratorów";
                case "Administrator systemowy":
                    return "Nieograniczona kontrola za wyjątkiem modyfikowania samego siebie. Administrator systemowy nie może zostać skasowany.";
                case "Wszyscy":
                    return "Zawiera wszystkich użytkownikow aplikacji.";
                case "Redaktor":
                    return "Daje możliwość oglądania oraz edytowania dokumentów.";
                case "Użytkownik":
                    return "Daje możliwosc oglądania dokumentów";
            }
            throw new Exception("Role does not have a description");
        }
    }
}
