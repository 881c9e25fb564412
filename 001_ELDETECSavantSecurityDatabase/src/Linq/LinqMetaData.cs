namespace ELDETEC.Savant.Security.Database.Linq
{
	/// <summary>Meta-data class for LLBLGen Pro end users. It exposes IFunctionMapping instances per Entity and per CLR Type. Use it in Linq queries.</summary>
	public class LinqMetaData: SD.LLBLGen.Pro.LinqSupportClasses.ILinqMetaData
	{
		// member vars
		private SD.LLBLGen.Pro.ORMSupportClasses.ITransaction _transactionToUse;
		/// <summary>
		/// Null means the DQE's own function mappings apply alone; set mappings take precedence
		/// over them.
		/// </summary>
		private SD.LLBLGen.Pro.ORMSupportClasses.FunctionMappingStore _customFunctionMappings;
		/// <summary>
		/// Never set by a constructor, so it stays null until ContextToUse is assigned.
		/// </summary>
		private SD.LLBLGen.Pro.ORMSupportClasses.Context _contextToUse;

		/// <summary> CTor</summary>
		public LinqMetaData() : this(null, null)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="transactionToUse">Transaction to use.</param>
		public LinqMetaData(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse)
			: this(transactionToUse, null)
		{
		}

		/// <summary> CTor</summary>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <param name="customFunctionMappings">Custom custom function mappings to use. These take higher precedence than the ones in the DQE to use.</param>
		public LinqMetaData(SD.LLBLGen.Pro.ORMSupportClasses.ITransaction transactionToUse, SD.LLBLGen.Pro.ORMSupportClasses.FunctionMappingStore customFunctionMappings)
		{
			// Stored by reference, not copied, so later changes to the same transaction object
			// affect every datasource created after this point.
			_transactionToUse = transactionToUse;
			_customFunctionMappings = customFunctionMappings;
		}
		
		/// <summary> Gets the queryable datasource for the entity type passed in. Usefull for generated code which references the meta data generically</summary>
		/// <returns>the datasource for the entity type, or null if the type is unknown</returns>
		public SD.LLBLGen.Pro.LinqSupportClasses.IDataSource GetQueryableForEntity(int typeOfEntity) 
		{
			SD.LLBLGen.Pro.LinqSupportClasses.IDataSource toReturn;
			// The int is cast without a range check; a value that matches no EntityType member
			// falls through to the default branch.
			switch((ELDETEC.Savant.Security.Database.EntityType)typeOfEntity)
			{
				case ELDETEC.Savant.Security.Database.EntityType.ResourceEntity:
					toReturn = Resource;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.ResourcesInRolesEntity:
					toReturn = ResourcesInRoles;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.ResourcesInTasksEntity:
					toReturn = ResourcesInTasks;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.RoleEntity:
					toReturn = Role;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.StrongPasswordsPolicyEntity:
					toReturn = StrongPasswordsPolicy;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.TaskEntity:
					toReturn = Task;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.TasksInRolesEntity:
					toReturn = TasksInRoles;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.TestTableEntity:
					toReturn = TestTable;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.TokenEntity:
					toReturn = Token;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.UserEntity:
					toReturn = User;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.UsersInRolesEntity:
					toReturn = UsersInRoles;
					break;
				case ELDETEC.Savant.Security.Database.EntityType.VersionEntity:
					toReturn = Version;
					break;
				default:
					// Callers must handle null, because an unknown or unmapped type value returns
					// no datasource rather than throwing.
					toReturn = null;
					break;
			}
			return toReturn;
		}

		/// <summary>Gets the datasource for the Resource entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourceEntity> Resource
		{
			// A new DataSource is built on each read, so it captures the transaction, mappings and
			// context as they are at that moment. Changing TransactionToUse later does not affect
			// a DataSource already obtained.
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourceEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the ResourcesInRoles entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInRolesEntity> ResourcesInRoles
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInRolesEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the ResourcesInTasks entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInTasksEntity> ResourcesInTasks
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.ResourcesInTasksEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the Role entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.RoleEntity> Role
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.RoleEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the StrongPasswordsPolicy entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.StrongPasswordsPolicyEntity> StrongPasswordsPolicy
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.StrongPasswordsPolicyEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the Task entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TaskEntity> Task
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TaskEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the TasksInRoles entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TasksInRolesEntity> TasksInRoles
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TasksInRolesEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the TestTable entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TestTableEntity> TestTable
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TestTableEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the Token entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TokenEntity> Token
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.TokenEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the User entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.UserEntity> User
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.UserEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the UsersInRoles entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.UsersInRolesEntity> UsersInRoles
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.UsersInRolesEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}
		/// <summary>Gets the datasource for the Version entity.</summary>
		public SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.VersionEntity> Version
		{
			get { return new SD.LLBLGen.Pro.LinqSupportClasses.DataSource<ELDETEC.Savant.Security.Database.EntityClasses.VersionEntity>(_transactionToUse, new ELDETEC.Savant.Security.Database.FactoryClasses.ElementCreator(), _customFunctionMappings, _contextToUse);}
		}

		/// <summary>Gets / sets the transaction to use for queries created with this meta data</summary>
		public SD.LLBLGen.Pro.ORMSupportClasses.ITransaction TransactionToUse
		{
			get { return _transactionToUse;}
			// Only datasources requested after this assignment use the new transaction.
			set { _transactionToUse = value;}
		}

		/// <summary>Gets / sets the custom function mappings to use. These take higher precedence than the ones in the DQE in use</summary>
		public SD.LLBLGen.Pro.ORMSupportClasses.FunctionMappingStore CustomFunctionMappings
		{
			get { return _customFunctionMappings;}
			set { _customFunctionMappings = value;}
		}

		/// <summary>Gets / sets the Context instance to use for all entity fetches which take place through this Linq provider</summary>
		public SD.LLBLGen.Pro.ORMSupportClasses.Context ContextToUse
		{
			get { return _contextToUse;}
			// Entities fetched through datasources created after this point are added to this
			// Context. Datasources created earlier keep the old one.
			set { _contextToUse = value;}
		}
	}
}
