// Stand-in for FluorineFx.Security.ILoginCommand (the FluorineFx library is not served): the login
// command a remoting host calls to authenticate, authorize and log out the Flex client's user.
using System.Collections;
using System.Security.Principal;

namespace FluorineFx.Security
{
    public interface ILoginCommand
    {
        /// <summary>Credentials hold the password under the key "password".</summary>
        IPrincipal DoAuthentication(string username, Hashtable credentials);

        bool DoAuthorization(IPrincipal principal, IList roles);

        bool Logout(IPrincipal principal);

        void Start();

        void Stop();
    }
}
