/*
 * A GenericPrincipal whose role check defers to the base class.
 */
using System.Security.Principal;

namespace ELDETEC.SOLLALOR.Utils.Authorization
{
	public class AppPrincipal : GenericPrincipal
	{
		public AppPrincipal(IIdentity identity, string[] roles) : base(identity, roles)
		{
			
		}

		/// <summary>
		/// The answer always comes from GenericPrincipal.IsInRole against the constructor's roles,
		/// whatever the role string's shape.
		/// </summary>
		public override bool IsInRole(string role)
		{
			if (!string.IsNullOrEmpty(role) && role.Contains("\\"))
			{
				string[] splitted = role.Split(new[] { '\\' });
				if (splitted != null && splitted.Length == 2)
				{
					return base.IsInRole(role);
				}
			}
			return base.IsInRole(role);
		}
	}
}
