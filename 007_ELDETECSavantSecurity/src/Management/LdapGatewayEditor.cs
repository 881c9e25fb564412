/*
 * Gateway editor used in LDAP authorization mode. Its three refresh-execute hooks refuse all work
 * by throwing OperationCanceledException, and SaveUser lets only a user's active flag change,
 * rejecting any other edit.
 */
using System;

using ELDETEC.Savant.Security.Management.Helpers;
using ELDETEC.Savant.Security.VO.PagedCollections;
using ELDETEC.Savant.Security.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Ldap;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.GARRIZA.VO.Constants;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.VO.NotPagedCollections;

namespace ELDETEC.Savant.Security.Management
{
    public class LdapGatewayEditor : GatewayEditor
    {

        /// <summary>
        /// All three overrides throw unconditionally, so any base-class operation routed through
        /// them fails in this mode.
        /// </summary>
        protected override object NoRefreshExecute(FunctionWrapper function)
        {
            throw new OperationCanceledException("Operacja niedozwolona w trybie autoryzacji LDAP");
        }

        protected override object ResourceRefreshExecute(FunctionWrapper function, object resource)
        {
            throw new OperationCanceledException("Operacja niedozwolona w trybie autoryzacji LDAP");
        }

        protected override object TotalRefreshExecute(FunctionWrapper function)
        {
            throw new OperationCanceledException("Operacja niedozwolona w trybie autoryzacji LDAP");
        }

        public override bool SaveUser(UserVO user)
        {
            // Unless fallback login on the application's own users is switched on, only the user
            // with login "Gosc" may be saved.
            if (!LdapUtils.BasicLdapSettings.IsTryLoginOnGarrizaUserIfLdapFailedOn() && user.Login != "Gosc")
                throw new OperationCanceledException("W trybie autoryzacji LDAP możliwe jest edytowanie jedynie użytkownika Gosc");

            var userEntity = GatewayHelpers.GetUserByName(user.Login);
            // Name, email and anonymous flag must equal the stored values (Anonymous true maps to
            // 1); e.g. a changed Email throws even when IsActive changed too.
            if (userEntity.FirstName != user.Profile.FirstName 
                || userEntity.LastName != user.Profile.LastName
                || userEntity.IsAnonymous != (user.Anonymous ? (byte)1 : (byte)0)
                || userEntity.Email != user.Profile.Email)
                throw new OperationCanceledException("Operacja niedozwolona w trybie autoryzacji LDAP");

            // IsActive is the only field copied, stored as 1 or 0, and the result of Save is
            // returned.
            userEntity.IsActive = user.IsActive ? (byte)1 : (byte)0;

            return userEntity.Save();
        }
        
    }

}
