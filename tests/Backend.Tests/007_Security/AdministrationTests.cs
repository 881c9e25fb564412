/*
 * Drives user and role administration through GatewayManager and reads the results back through
 * one shared GatewayInfo. Each test starts from a freshly initialized security database. Three of
 * the four tests log in as their own administrator before calling the manager, so the manager
 * works with that user's rights. A refusal is an exception whose message is "USER_ERROR|" followed
 * by a code, while a user without rights gets false back and nothing changes. One test switches on
 * the strong-password policy through reflection and restores it in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Utils.Configuration;
using Xunit;

namespace Backend.Tests.Security
{
    /// <summary>007 Management: GatewayManager's administration (rights checked, rules enforced) and GatewayInfo's listings.</summary>
    public class AdministrationTests
    {
        private readonly GatewayInfo _info = new GatewayInfo();

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from the installation
        /// state: Admin, Gosc, the system roles and the Administration task.
        /// </summary>
        public AdministrationTests()
        {
            SecurityDatabase.Initialize();
        }

        /// <summary>
        /// Builds a user of the application type with a fixed profile. The e-mail is the login
        /// followed by a fixed domain, so each login gives a distinct address.
        /// </summary>
        private static UserVO NewUser(string login, string password)
        {
            return new UserVO
            {
                Login = login, Password = password, UserType = UserTypes.GARRIZA,
                Profile = new ProfileVO { FirstName = "Jan", LastName = "Nowak", Email = login + "@example.org" }
            };
        }

        [Fact]
        public void An_administrator_adds_edits_and_removes_users_and_roles_and_assigns_roles_for_a_time()
        {
            // Logging in first makes this administrator the current user whose rights the
            // manager's calls are checked against.
            SecurityDatabase.AddUser("szef", "Tajne.12", "Administrator");
            new GatewayStarter().Login("szef", "Tajne.12");
            var manager = new GatewayManager();

            // A newly added user comes back active and holding only the "Wszyscy" role.
            Assert.True(manager.AddUser(NewUser("nowak", "nowak1")));
            UserVO nowak = _info.GetUser("nowak");
            Assert.True(nowak.IsActive);
            Assert.Equal("Nowak", nowak.Profile.LastName);
            Assert.Equal(new[] { "Wszyscy" }, _info.GetUserRoles("nowak"));

            Assert.True(manager.AddRole("Księgowi", "Dział księgowości"));
            // EditRole renames the role and replaces its description, so the later calls must use
            // the new name.
            Assert.True(manager.EditRole("Księgowi", "Księgowość", "Dział finansowy"));
            // A start date of yesterday puts the assignment in force now, and both dates are read
            // back unchanged below.
            var start = new DateVO(DateTime.Today.AddDays(-1));
            var end = new DateVO(DateTime.Today.AddYears(1));
            Assert.True(manager.AssignRoleToUser("nowak", "Księgowość", start, end));
            Assert.True(manager.AssignRoleToUser("nowak", "Wszyscy")); // no start date given
            UserToRoleConnectionVO assignment = _info.GetUserConnections("nowak").AssignedRoles.Single(r => r.RoleInfo.Name == "Księgowość");
            Assert.Equal(start.ToDateTime(), assignment.StartDate.ToDateTime());
            Assert.Equal(end.ToDateTime(), assignment.EndDate.ToDateTime());
            Assert.Equal("Dział finansowy", _info.GetRoleConnections("Księgowość").Description);

            // After the unassignment the user is left with the "Wszyscy" role alone.
            Assert.True(manager.UnassignRoleFromUser("nowak", "Księgowość"));
            Assert.Equal(new[] { "Wszyscy" }, _info.GetUserRoles("nowak"));

            // The user object read earlier is edited and saved as a whole, and the new last name
            // is then read back from the database.
            nowak.Profile.LastName = "Nowakowski";
            Assert.True(manager.SaveUser(nowak));
            Assert.Equal("Nowakowski", _info.GetUser("nowak").Profile.LastName);

            // The role is removed before the user, and afterwards neither appears in the listings.
            Assert.True(manager.RemoveRole("Księgowość"));
            Assert.True(manager.RemoveUser(nowak));
            Assert.DoesNotContain("Księgowość", _info.GetRoles().Select(r => r.Name));
            Assert.DoesNotContain("nowak", _info.GetUsers().Select(u => u.Login));
        }

        [Fact]
        public void The_manager_refuses_protected_changes_and_a_user_without_rights()
        {
            SecurityDatabase.AddUser("szefowy", "Tajne.12", "Administrator");
            // This user has no role besides "Wszyscy" and is the target of the refusals below.
            SecurityDatabase.AddUser("nowak", "nowak1", null);
            new GatewayStarter().Login("szefowy", "Tajne.12");
            var manager = new GatewayManager();

            // Returns the message of whatever exception the change throws, and fails the test if
            // nothing is thrown.
            Func<Action, string> refusal = change => Assert.ThrowsAny<Exception>(change).Message;
            // The built-in "Wszyscy" role can't be removed, unassigned, or reassigned with a later
            // start date, and each attempt gives its own code.
            Assert.Equal("USER_ERROR|CANNOT_REMOVE_SYSTEM_ROLE", refusal(() => manager.RemoveRole("Wszyscy")));
            Assert.Equal("USER_ERROR|UNASSIGN_EVERYONE", refusal(() => manager.UnassignRoleFromUser("nowak", "Wszyscy")));
            Assert.Equal("USER_ERROR|UNASSIGN_EVERYONE", refusal(() => manager.AssignRoleToUser("nowak", "Wszyscy", new DateVO(DateTime.Today.AddDays(2)), null)));
            // Admin already holds the system administrator role, so giving it to a second user is
            // refused.
            Assert.Equal("USER_ERROR|THERE_CAN_BE_ONLY_ONE_SYS_ADMIN", refusal(() => manager.AssignRoleToUser("nowak", "Administrator systemowy")));
            // The guest account Gosc can't be made an administrator.
            Assert.Equal("USER_ERROR|GUEST_CANNOT_BE_ADMIN", refusal(() => manager.AssignRoleToUser("Gosc", "Administrator")));
            // A start date two days after the end date gives an invalid date frame.
            Assert.Equal("USER_ERROR|INVALID_DATE_FRAME", refusal(() => manager.AssignRoleToUser("nowak", "Administrator",
                new DateVO(DateTime.Today.AddDays(2)), new DateVO(DateTime.Today))));
            // Editing the other administrator, Admin, is refused, and so is removing oneself.
            Assert.Equal("USER_ERROR|CANNOT_OTHER_ADMINS", refusal(() => manager.SaveUser(_info.GetUser("Admin"))));
            Assert.Equal("USER_ERROR|CANNOT_SELF", refusal(() => manager.RemoveUser(_info.GetUser("szefowy"))));
            // A login containing a digit is refused and a one-character login is too short.
            // "Nowak" clashes with the existing lower-case login, so logins are matched without
            // regard to case.
            Assert.Equal("USER_ERROR|USER_NAME_CONTAINS_NOT_ALLOWED_CHARACTERS", refusal(() => manager.AddUser(NewUser("jan1", "haslo1"))));
            Assert.Equal("USER_ERROR|TO_SHORT_OR_EMPTY_USER_NAME", refusal(() => manager.AddUser(NewUser("j", "haslo1"))));
            Assert.Equal("USER_ERROR|USER_ALREADY_EXISTS", refusal(() => manager.AddUser(NewUser("Nowak", "haslo1"))));

            // A user whose roles give no rights on the security tables changes nothing.
            new GatewayEditor().AddRole("Czytelnicy", null, RoleTypes.GARRIZA);
            // The extra role lets this user log in, since a user holding only "Wszyscy" is refused
            // at login, yet it gives no rights on the security tables.
            new GatewayEditor().AssignRoleToUser("nowak", "Czytelnicy");
            new GatewayStarter().Login("nowak", "nowak1");
            // Without rights the manager returns false instead of throwing, and the listings below
            // confirm that nothing changed.
            Assert.False(new GatewayManager().AddRole("Inna", null));
            Assert.False(new GatewayManager().RemoveUser(_info.GetUser("Gosc")));
            Assert.DoesNotContain("Inna", _info.GetRoles().Select(r => r.Name));
            Assert.Contains("Gosc", _info.GetUsers().Select(u => u.Login));
        }

        [Fact]
        public void Under_the_strong_passwords_policy_weak_passwords_are_refused_and_an_old_password_must_be_changed()
        {
            // ForceStrongPasswords is read into AppConfigManager when the configuration is
            // validated, and AppSettings can't be written: the test sets the value it would hold.
            FieldInfo policy = typeof(AppConfigManager).GetField("_forceStrongPasswordKeyValue", BindingFlags.NonPublic | BindingFlags.Static);
            // The field is static, so it stays set for the rest of the process. The finally block
            // puts it back to false so the other tests run without the policy.
            policy.SetValue(null, true);
            try
            {
                SecurityDatabase.AddUser("szefik", "Tajne.12", "Administrator");
                new GatewayStarter().Login("szefik", "Tajne.12");
                var manager = new GatewayManager();

                // Under this policy each refusal is an ApplicationException, and its message is
                // returned.
                Func<string, string> refusal = password => Assert.Throws<ApplicationException>(() => manager.AddUser(NewUser("kowal", password))).Message;
                // Each weak password breaks one rule: seven characters is too short, the next
                // lacks an upper-case letter, and the third lacks a special character. The
                // ten-character password that has all of them is accepted.
                Assert.Equal("USER_ERROR|PASSWORD_TOO_SHORT", refusal("Kow.al1"));
                Assert.Equal("USER_ERROR|PASSWORD_NEEDS_UPPER_AND_LOWER_CASE_LETTER", refusal("kowalski.1"));
                Assert.Equal("USER_ERROR|PASSWORD_NEEDS_DIGIT_AND_SPECIAL_CHARACTER", refusal("Kowalski1"));
                Assert.True(manager.AddUser(NewUser("kowal", "Kowal.ski1")));

                // The user's own change: the old password is checked, the new one must be strong.
                UserVO self = NewUser("szefik", "slabe");
                // The weak new password is refused even with the right old password, so strength
                // is also checked when users change their own password.
                Assert.Throws<ApplicationException>(() => manager.SaveUserLimited(self, "Tajne.12"));
                self.Password = "Nowe.Haslo1";
                // A wrong old password is refused with its own code, even though the new password
                // is strong.
                Assert.Equal("USER_ERROR|OLD_PASSWORD_DOSE_NOT_MATCH", Assert.ThrowsAny<Exception>(() => manager.SaveUserLimited(self, "zle")).Message);
                Assert.True(manager.SaveUserLimited(self, "Tajne.12"));
                // Logging in with the new password after a successful change leaves the change
                // flag at zero.
                new GatewayStarter().Login("szefik", "Nowe.Haslo1");
                Assert.Equal(0, GatewayHelpers.GetUserByName("szefik").ShouldChangePassword);

                // A password older than PasswordExpirationInDays (30) must be changed after login.
                UserEntity user = GatewayHelpers.GetUserByName("szefik");
                // The modification date is moved back 31 days and the entity is saved directly,
                // which puts the password past the limit. The next login then sets the flag to 1.
                user.PasswordModificationDate = DateTime.Now.AddDays(-31);
                user.Save();
                new GatewayStarter().Login("szefik", "Nowe.Haslo1");
                Assert.Equal(1, GatewayHelpers.GetUserByName("szefik").ShouldChangePassword);
            }
            finally
            {
                policy.SetValue(null, false);
            }
        }

        [Fact]
        public void Info_lists_users_roles_tasks_resources_and_their_connections()
        {
            // A register resource is added and given Read for the Administrator role only, so it
            // stays outside the system role's rights.
            new GatewayEditor().RegisterResource("Rejestr umów");
            new GatewayEditor().AssignRoleToResource("Rejestr umów", "Administrator", AccessType.Read, AccessType.None);

            // After initialization the only users are Admin and Gosc, and there are three roles
            // and one task.
            Assert.Equal(new[] { "Admin", "Gosc" }, _info.GetUsers().Select(u => u.Login).OrderBy(l => l));
            Assert.Equal(new[] { "Administrator", "Administrator systemowy", "Wszyscy" }, _info.GetRoles().Select(r => r.Name).OrderBy(n => n));
            Assert.Equal(new[] { "Administration" }, _info.GetTasks().Select(t => t.Name));
            Assert.Equal(10, _info.GetResources().Count); // the nine security tables and the register
            Assert.Contains("UserEntity", _info.GetResources().Select(r => r.Name));

            RoleVO sysAdmin = _info.GetRoleConnections("Administrator systemowy");
            Assert.Equal(RoleTypes.SYS, sysAdmin.RoleType);
            Assert.Equal("Admin", sysAdmin.AssignedUsers.Single().UserInfo.Login);
            Assert.Equal("Administration", sysAdmin.AssignedTasks.Single().TaskName);
            // The system administrator role holds All with no deny on nine resources, the security
            // tables. The register is not among them.
            Assert.Equal(9, sysAdmin.AssignedResources.Count(r => r.Allow == (int)AccessType.All && r.Deny == (int)AccessType.None));

            TaskVO administration = _info.GetTaskConnections("Administration");
            // The Administration task covers the same nine resources and is given to both
            // administrator roles.
            Assert.Equal(9, administration.AssignedResources.Count);
            Assert.Equal(new[] { "Administrator", "Administrator systemowy" }, administration.AssignedRoles.Select(r => r.RoleName).OrderBy(n => n));

            // Admin holds the system administrator role besides "Wszyscy".
            Assert.Equal(new[] { "Administrator systemowy", "Wszyscy" },
                _info.GetUserConnections("Admin").AssignedRoles.Select(r => r.RoleInfo.Name).OrderBy(n => n));
            Assert.Equal("Administrator", _info.GetResourceConnections("Rejestr umów").AssignedRoles.Single().RoleInfo.Name);
        }
    }
}
