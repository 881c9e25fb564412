using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses
{
	/// <summary>
	/// Static factory for DAO objects; every call returns a new instance and nothing is cached or
	/// shared.
	/// </summary>
	public class DAOFactory
	{
		/// <summary>
		/// Private so the class works only through its static methods and cannot be instantiated.
		/// </summary>
		private DAOFactory()
		{
		}

		/// <summary> Creates and returns a new AssignedDefinedFieldPrototypeDAO object</summary>
		public static AssignedDefinedFieldPrototypeDAO CreateAssignedDefinedFieldPrototypeDAO()
		{
			return new AssignedDefinedFieldPrototypeDAO();
		}
		/// <summary> Creates and returns a new DefinedFieldPrototypeDAO object</summary>
		public static DefinedFieldPrototypeDAO CreateDefinedFieldPrototypeDAO()
		{
			return new DefinedFieldPrototypeDAO();
		}
		/// <summary> Creates and returns a new DictionaryDAO object</summary>
		public static DictionaryDAO CreateDictionaryDAO()
		{
			return new DictionaryDAO();
		}
		/// <summary> Creates and returns a new FileDAO object</summary>
		public static FileDAO CreateFileDAO()
		{
			return new FileDAO();
		}
		/// <summary> Creates and returns a new FileRequestDAO object</summary>
		public static FileRequestDAO CreateFileRequestDAO()
		{
			return new FileRequestDAO();
		}
		/// <summary> Creates and returns a new ItemDAO object</summary>
		public static ItemDAO CreateItemDAO()
		{
			return new ItemDAO();
		}
		/// <summary> Creates and returns a new MetaDataDAO object</summary>
		public static MetaDataDAO CreateMetaDataDAO()
		{
			return new MetaDataDAO();
		}
		/// <summary> Creates and returns a new MetaDataInMetaDocumentDAO object</summary>
		public static MetaDataInMetaDocumentDAO CreateMetaDataInMetaDocumentDAO()
		{
			return new MetaDataInMetaDocumentDAO();
		}
		/// <summary> Creates and returns a new MetaDataItemDAO object</summary>
		public static MetaDataItemDAO CreateMetaDataItemDAO()
		{
			return new MetaDataItemDAO();
		}
		/// <summary> Creates and returns a new MetaDocumentDAO object</summary>
		public static MetaDocumentDAO CreateMetaDocumentDAO()
		{
			return new MetaDocumentDAO();
		}
		/// <summary> Creates and returns a new NotificationTemplatesDAO object</summary>
		public static NotificationTemplatesDAO CreateNotificationTemplatesDAO()
		{
			return new NotificationTemplatesDAO();
		}
		/// <summary> Creates and returns a new PublicationPlaceSequentialsDAO object</summary>
		public static PublicationPlaceSequentialsDAO CreatePublicationPlaceSequentialsDAO()
		{
			return new PublicationPlaceSequentialsDAO();
		}
		/// <summary> Creates and returns a new RelationEdgeDAO object</summary>
		public static RelationEdgeDAO CreateRelationEdgeDAO()
		{
			return new RelationEdgeDAO();
		}
		/// <summary> Creates and returns a new RelationEdgePrototypeDAO object</summary>
		public static RelationEdgePrototypeDAO CreateRelationEdgePrototypeDAO()
		{
			return new RelationEdgePrototypeDAO();
		}
		/// <summary> Creates and returns a new RelationPrototypeDAO object</summary>
		public static RelationPrototypeDAO CreateRelationPrototypeDAO()
		{
			return new RelationPrototypeDAO();
		}
		/// <summary> Creates and returns a new ResourceDAO object</summary>
		public static ResourceDAO CreateResourceDAO()
		{
			return new ResourceDAO();
		}
		/// <summary> Creates and returns a new ResourcesInRolesDAO object</summary>
		public static ResourcesInRolesDAO CreateResourcesInRolesDAO()
		{
			return new ResourcesInRolesDAO();
		}
		/// <summary> Creates and returns a new ResourcesInTasksDAO object</summary>
		public static ResourcesInTasksDAO CreateResourcesInTasksDAO()
		{
			return new ResourcesInTasksDAO();
		}
		/// <summary> Creates and returns a new RoleDAO object</summary>
		public static RoleDAO CreateRoleDAO()
		{
			return new RoleDAO();
		}
		/// <summary> Creates and returns a new SequentialDAO object</summary>
		public static SequentialDAO CreateSequentialDAO()
		{
			return new SequentialDAO();
		}
		/// <summary> Creates and returns a new StrongPasswordsPolicyDAO object</summary>
		public static StrongPasswordsPolicyDAO CreateStrongPasswordsPolicyDAO()
		{
			return new StrongPasswordsPolicyDAO();
		}
		/// <summary> Creates and returns a new TablesDAO object</summary>
		public static TablesDAO CreateTablesDAO()
		{
			return new TablesDAO();
		}
		/// <summary> Creates and returns a new TaskDAO object</summary>
		public static TaskDAO CreateTaskDAO()
		{
			return new TaskDAO();
		}
		/// <summary> Creates and returns a new TasksInRolesDAO object</summary>
		public static TasksInRolesDAO CreateTasksInRolesDAO()
		{
			return new TasksInRolesDAO();
		}
		/// <summary> Creates and returns a new TestTableDAO object</summary>
		public static TestTableDAO CreateTestTableDAO()
		{
			return new TestTableDAO();
		}
		/// <summary> Creates and returns a new TokenDAO object</summary>
		public static TokenDAO CreateTokenDAO()
		{
			return new TokenDAO();
		}
		/// <summary> Creates and returns a new UserDAO object</summary>
		public static UserDAO CreateUserDAO()
		{
			return new UserDAO();
		}
		/// <summary> Creates and returns a new UsersInRolesDAO object</summary>
		public static UsersInRolesDAO CreateUsersInRolesDAO()
		{
			return new UsersInRolesDAO();
		}
		/// <summary> Creates and returns a new VersionDAO object</summary>
		public static VersionDAO CreateVersionDAO()
		{
			return new VersionDAO();
		}
		/// <summary> Creates and returns a new TypedListDAO object</summary>
		public static TypedListDAO CreateTypedListDAO()
		{
			// TypedListDAO is not tied to one entity, unlike the other DAOs here.
			return new TypedListDAO();
		}
	}
}
