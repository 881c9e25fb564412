namespace ELDETEC.Savant.Security.Database.FactoryClasses
{
	/// <summary>
	/// Implements the DAOFactory class. This Factory class produces default DAO instances. 
	/// </summary>
	public class DAOFactory
	{
		/// <summary>
		/// The private constructor keeps the class static-only. Every member is a factory method,
		/// and each call returns a new DAO instance.
		/// </summary>
		private DAOFactory()
		{
		}

		/// <summary>Creates a new ResourceDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.ResourceDAO CreateResourceDAO()
		{
			// The factory keeps no cache or shared state, so DAOs can be created per operation
			// without coordination.
			return new ELDETEC.Savant.Security.Database.DaoClasses.ResourceDAO();
		}

		/// <summary>Creates a new ResourcesInRolesDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.ResourcesInRolesDAO CreateResourcesInRolesDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.ResourcesInRolesDAO();
		}

		/// <summary>Creates a new ResourcesInTasksDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.ResourcesInTasksDAO CreateResourcesInTasksDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.ResourcesInTasksDAO();
		}

		/// <summary>Creates a new RoleDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.RoleDAO CreateRoleDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.RoleDAO();
		}

		/// <summary>Creates a new StrongPasswordsPolicyDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.StrongPasswordsPolicyDAO CreateStrongPasswordsPolicyDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.StrongPasswordsPolicyDAO();
		}

		/// <summary>Creates a new TaskDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO CreateTaskDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.TaskDAO();
		}

		/// <summary>Creates a new TasksInRolesDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.TasksInRolesDAO CreateTasksInRolesDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.TasksInRolesDAO();
		}

		/// <summary>Creates a new TestTableDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.TestTableDAO CreateTestTableDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.TestTableDAO();
		}

		/// <summary>Creates a new TokenDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.TokenDAO CreateTokenDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.TokenDAO();
		}

		/// <summary>Creates a new UserDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.UserDAO CreateUserDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.UserDAO();
		}

		/// <summary>Creates a new UsersInRolesDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.UsersInRolesDAO CreateUsersInRolesDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.UsersInRolesDAO();
		}

		/// <summary>Creates a new VersionDAO object.</summary>
		public static ELDETEC.Savant.Security.Database.DaoClasses.VersionDAO CreateVersionDAO()
		{
			return new ELDETEC.Savant.Security.Database.DaoClasses.VersionDAO();
		}

		/// <summary>Creates a new TypedListDAO instance.</summary>
		/// <returns>TypedList DAO</returns>
		public static ELDETEC.Savant.Security.Database.DaoClasses.TypedListDAO CreateTypedListDAO()
		{
			// The typed-list DAO takes the same parameterless path as the entity DAOs. Its
			// constructor wires in the SQL Server query engine and the shared inheritance
			// provider.
			return new ELDETEC.Savant.Security.Database.DaoClasses.TypedListDAO();
		}
	}
}
