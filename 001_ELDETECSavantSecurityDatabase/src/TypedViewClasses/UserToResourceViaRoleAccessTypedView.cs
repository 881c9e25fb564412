namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	#region Usings
	using System;
	using System.Collections;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.Data;
	using System.Data.Common;
	using System.Security.Permissions;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ELDETEC.Savant.Security.Database;
	using ELDETEC.Savant.Security.Database.DaoClasses;
	using ELDETEC.Savant.Security.Database.FactoryClasses;
	using ELDETEC.Savant.Security.Database.RelationClasses;
	using ELDETEC.Savant.Security.Database.HelperClasses;
	#endregion


	/// <summary>Typed datatable for the view 'UserToResourceViaRoleAccess'.<br/><br/></summary>
	[Serializable, ToolboxItem(true), DesignTimeVisible(true), DesignerCategory("Code")]
	public partial class UserToResourceViaRoleAccessTypedView : TypedViewBase<UserToResourceViaRoleAccessRow>, ITypedView
	{
		#region Class Member Declarations
		private DataColumn _columnUserToken;
		private DataColumn _columnAllowType;
		private DataColumn _columnDenyType;
		private DataColumn _columnResourceType;
		private DataColumn _columnResourcePrimaryID;
		private DataColumn _columnResourceSecondaryID;
		private DataColumn _columnResourceTeritaryID;
		private DataColumn _columnResourceState;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		/// <summary>
		/// Must match the eight columns built in InitClass and the eight entries in
		/// SetupCustomPropertyHashtables; the view defines no custom properties of its own.
		/// </summary>
		private	const int			AmountOfFields = 8;	// # of fields in type + # of Custom Properties defined at the TypedView level
		// __LLBLGENPRO_USER_CODE_REGION_START PrivateMembers
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion
		

		#region Class Constructor
		/// <summary>Static CTor for setting up custom property hashtables.</summary>
		static UserToResourceViaRoleAccessTypedView()
		{
			// Runs once per type before any instance exists, so the static hashtables are filled
			// before an instance or caller can read them.
			SetupCustomPropertyHashtables();
		}
		

		/// <summary>CTor</summary>
		public UserToResourceViaRoleAccessTypedView() : base("UserToResourceViaRoleAccess")
		{
			// Builds the eight columns; every column property below returns null until this has
			// run.
			InitClass();
		}


		/// <summary>CTor</summary>
		/// <param name="info">Serialisation info</param>
		/// <param name="context">Serialisation context</param>
		protected UserToResourceViaRoleAccessTypedView(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// After deserialisation the base restores the columns, so the fields are relinked by
			// name rather than built again; calling InitClass here would add the columns twice.
			InitMembers();
		}
		#endregion


		#region Public Fill methods

		/// <summary>
		/// Inits this typed-view with the data found in the database pointed to by the connection string in the App.Config file.
		/// </summary>
		/// <returns>True if Succeeded, false otherwise</returns>
		public bool Fill()
		{
			// Zero for the maximum and for paging means no row limit and no paging; duplicates are
			// allowed and there is no filter, transaction or grouping.
			return Fill(0, null, true, null, null, null, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <param name="allowDuplicates">Flag to allow/disallow duplicate rows</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <param name="allowDuplicates">Flag to allow/disallow duplicate rows</param>
		/// <param name="selectFilter">Predicate to filter the rows from the typed view</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <param name="allowDuplicates">Flag to allow/disallow duplicate rows</param>
		/// <param name="selectFilter">Predicate to filter the rows from the typed view</param>
		/// <param name="transactionToUse">The specific transaction object to use for retrieval</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <param name="allowDuplicates">Flag to allow/disallow duplicate rows</param>
		/// <param name="selectFilter">Predicate to filter the rows from the typed view</param>
		/// <param name="transactionToUse">The specific transaction object to use for retrieval</param>
		/// <param name="groupByClause">group by clause - specifies the aggregates to retrieve. Can be null.</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
		}


		/// <summary>
		/// Fills the Typed view using the connection specified. Any other Typed view or Entity sharing the same connection will be
		/// affected by the Transaction status of this connection.
		/// </summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, e.g. CustomerField Desc, EmployeeField Asc.</param>
		/// <param name="allowDuplicates">Flag to allow/disallow duplicate rows</param>
		/// <param name="selectFilter">Predicate to filter the rows from the typed view</param>
		/// <param name="transactionToUse">The specific transaction object to use for retrieval</param>
		/// <param name="groupByClause">group by clause - specifies the aggregates to retrieve. Can be null.</param>
		/// <param name="pageNumber">zero-based page number to return</param>
		/// <param name="pageSize">Number of items per page to return</param>
		/// <returns>True if succeeded, false otherwise.</returns>
		public virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{
			// All shorter overloads end here; override GetFields to change which fields are
			// fetched without changing the query call.
			IEntityFields fieldsToUse = GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// This table itself is the target, so rows are added through NewRowFromBuilder as
			// typed rows; the relations argument is null because a view needs no joins.
			return dao.GetMultiAsDataTable(fieldsToUse, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		/// <summary>Gets the fields collection associated with this typed view; used by the Fill() methods which don't take a fields parameter.</summary>
		public virtual IEntityFields GetFields()
		{
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaRoleAccessTypedView);
		}
		#endregion

		#region Custom Methods
		/// <summary>
		/// Returns the rows in this typed view, sorted by the sort string passed. Filtering can be applied as well.
		/// </summary>
		/// <remarks>Usefull when used in combination with Linq</remarks>
		/// <returns>row collection with the selection criteria specified</returns>
		public UserToResourceViaRoleAccessRow[] Select()
		{
			// The cast works because GetRowType makes DataTable.Select build arrays of the typed
			// row class.
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select();
		}


		/// <summary>
		/// Returns the rows in this typed view, sorted by the sort string passed. Filtering can be applied as well.
		/// </summary>
		/// <remarks>Usefull when used in combination with Linq</remarks>
		/// <param name="filterExpression">Expression to filter out the rows in the view before returning</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression)
		{
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression);
		}
		
		
		/// <summary>
		/// Returns the rows in this typed view, sorted by the sort string passed. Filtering can be applied as well.
		/// </summary>
		/// <remarks>Usefull when used in combination with Linq</remarks>
		/// <param name="filterExpression">Expression to filter out the rows in the view before returning</param>
		/// <param name="sort">sort expression to sort the rows returned with</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression, string sort)
		{
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression, sort);
		}
		
		
		/// <summary>
		/// Returns the rows in this typed view, sorted by the sort string passed. Filtering can be applied as well.
		/// </summary>
		/// <remarks>Usefull when used in combination with Linq</remarks>
		/// <param name="filterExpression">Expression to filter out the rows in the view before returning</param>
		/// <param name="sort">sort expression to sort the rows returned with</param>
		/// <param name="recordStates">row state filter to filter the rows returned with</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			// recordStates chooses which row versions match, for example only added or only
			// modified rows.
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression, sort, recordStates);
		}
		

		/// <summary>
		/// Returns a count of rows in this typed view with the specified filter. 
		/// </summary>
		/// <returns>row collection with the selection criteria specified</returns>
		public int GetDbCount()
		{
			return GetDbCount(true, null);
		}


		/// <summary>
		/// Returns a count of rows in this typed view with the specified filter and allow distincts. 
		/// </summary>
		/// <param name="allowDuplicates">flag to allow/disallow duplicate rows to be counted</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public int GetDbCount(bool allowDuplicates)
		{
			return GetDbCount(allowDuplicates, null);
		}


		/// <summary>
		/// Returns a count of rows in this typed view with the specified filter and allow distincts. 
		/// </summary>
		/// <param name="allowDuplicates">flag to allow/disallow duplicate rows to be counted</param>
		/// <param name="filter">Predicate instance with the filter criteria for the count query</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
		{
			return GetDbCount(allowDuplicates, filter, null);
		}

		/// <summary>
		/// Returns a count of rows in this typed view with the specified filter and allow distincts. 
		/// </summary>
		/// <param name="allowDuplicates">flag to allow/disallow duplicate rows to be counted</param>
		/// <param name="filter">Predicate instance with the filter criteria for the count query</param>
		/// <param name="groupByClause">The group by clause which creates the aggregate set to select from</param>
		/// <returns>row collection with the selection criteria specified</returns>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// Builds the fields straight from the factory, not through GetFields, so an override
			// of GetFields does not change what is counted.
			IEntityFields fieldsToUse = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaRoleAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// The count runs in the database and ignores rows already loaded; it takes no
			// transaction, so it runs outside any transaction a Fill used.
			return dao.GetDbCount(fieldsToUse, null, filter, null, groupByClause, allowDuplicates);
		}
		#endregion

		#region Class Implementation
		/// <summary> Creates a new typed row during the build of the datatable during a Merge session.</summary>
		/// <param name="rowBuilder">Object used to construct the contents of the row.</param>
		/// <returns>The new typed row which was requested.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder)
		{
			// Every row in this table is created here, which is why the row constructor can cast
			// its Table to this type.
			return new UserToResourceViaRoleAccessRow(rowBuilder);
		}


		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the CTOR of this class.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Only field-level tables are filled; the type-level table stays empty.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// The keys must match the column names in InitClass; Hashtable.Add throws on a
			// duplicate key.
			_fieldsCustomProperties.Add("UserToken", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourcePrimaryID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceSecondaryID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceTeritaryID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceState", fieldHashtable);
		}
		
		
		/// <summary>Initializes the class members</summary>
		protected override void InitClass()
		{
			// Each column is read-only because rows come from a view; setting a value on a row
			// already in the table will throw.
			TableName = "UserToResourceViaRoleAccess";		
			_columnUserToken = new DataColumn("UserToken", typeof(System.Guid), null, System.Data.MappingType.Element);
			_columnUserToken.ReadOnly = true;
			_columnUserToken.Caption = "UserToken";
			base.Columns.Add(_columnUserToken);
			_columnAllowType = new DataColumn("AllowType", typeof(System.Int32), null, System.Data.MappingType.Element);
			_columnAllowType.ReadOnly = true;
			_columnAllowType.Caption = "AllowType";
			base.Columns.Add(_columnAllowType);
			_columnDenyType = new DataColumn("DenyType", typeof(System.Int32), null, System.Data.MappingType.Element);
			_columnDenyType.ReadOnly = true;
			_columnDenyType.Caption = "DenyType";
			base.Columns.Add(_columnDenyType);
			_columnResourceType = new DataColumn("ResourceType", typeof(System.String), null, System.Data.MappingType.Element);
			_columnResourceType.ReadOnly = true;
			_columnResourceType.Caption = "ResourceType";
			base.Columns.Add(_columnResourceType);
			_columnResourcePrimaryID = new DataColumn("ResourcePrimaryID", typeof(System.Guid), null, System.Data.MappingType.Element);
			_columnResourcePrimaryID.ReadOnly = true;
			_columnResourcePrimaryID.Caption = "ResourcePrimaryID";
			base.Columns.Add(_columnResourcePrimaryID);
			_columnResourceSecondaryID = new DataColumn("ResourceSecondaryID", typeof(System.String), null, System.Data.MappingType.Element);
			_columnResourceSecondaryID.ReadOnly = true;
			_columnResourceSecondaryID.Caption = "ResourceSecondaryID";
			base.Columns.Add(_columnResourceSecondaryID);
			_columnResourceTeritaryID = new DataColumn("ResourceTeritaryID", typeof(System.String), null, System.Data.MappingType.Element);
			_columnResourceTeritaryID.ReadOnly = true;
			_columnResourceTeritaryID.Caption = "ResourceTeritaryID";
			base.Columns.Add(_columnResourceTeritaryID);
			_columnResourceState = new DataColumn("ResourceState", typeof(System.Int32), null, System.Data.MappingType.Element);
			_columnResourceState.ReadOnly = true;
			_columnResourceState.Caption = "ResourceState";
			base.Columns.Add(_columnResourceState);
			// Hook for code in the partial class, run after all columns exist.
			OnInitialized();
		}


		/// <summary>Initializes the members, after a clone action.</summary>
		private void InitMembers()
		{
			// Lookup by name returns null when a column is missing, and the typed row accessors
			// would then fail.
			_columnUserToken = base.Columns["UserToken"];
			_columnAllowType = base.Columns["AllowType"];
			_columnDenyType = base.Columns["DenyType"];
			_columnResourceType = base.Columns["ResourceType"];
			_columnResourcePrimaryID = base.Columns["ResourcePrimaryID"];
			_columnResourceSecondaryID = base.Columns["ResourceSecondaryID"];
			_columnResourceTeritaryID = base.Columns["ResourceTeritaryID"];
			_columnResourceState = base.Columns["ResourceState"];
		}
	
		
		/// <summary>Gets the type of the rows in this typed view</summary>
		/// <returns>A System.Type object specifying the type of the row</returns>
		protected override Type GetRowType() 
		{
			return typeof(UserToResourceViaRoleAccessRow);
		}
		

		/// <summary>Clones this instance.</summary>
		/// <remarks>Clones the structure of this DataTable, including all DataTable schemas and constraints.</remarks>
		/// <returns>A new DataTable with the same schema as the current instance.</returns>
		public override DataTable Clone() 
		{
			// base.Clone makes its copy through CreateInstance, so the clone is already this type
			// and has columns; only the fields need relinking.
			UserToResourceViaRoleAccessTypedView cln = (UserToResourceViaRoleAccessTypedView)base.Clone();
			// Without this the clone's column fields would stay null, since its columns came from
			// copying the schema.
			cln.InitMembers();
			return cln;
		}


		/// <summary>Creates a new instance of the DataTable class.</summary>
		/// <returns>An instance of a DataTable.</returns>
		protected override DataTable CreateInstance() 
		{
			// Must return this exact type or the cast in Clone fails.
			return new UserToResourceViaRoleAccessTypedView();
		}

		#endregion

		#region Custom Properties

		/// <summary>Returns the amount of rows in the typedview.</summary>
		[Browsable(false)]
		public int Count
		{
			// Counts only the rows loaded locally; use GetDbCount for the database total.
			get { return this.Rows.Count;}
		}
	

		/// <summary>Returns a hashtable with custom properties for this typed view type. Contains no field related properties.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
		
		
		/// <summary>Returns a hashtable with custom properties for this typed view type. Should be initialized with clones from the CustomProperties hashtable
		/// and assigned to individual members for per-instance adjustments</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// Returns the shared static table, so any change made through one instance is seen by
			// all instances.
			get { return CustomProperties; }
		}
		

		/// <summary>Returns a hashtable with hashtables for each field in this typed view, containing custom properties for each field in this typed view</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		
		/// <summary>Returns a hashtable with hashtables for each field in this typed view, containing custom properties for each field in this typed view. Should be
		/// initialized with clones from the FieldsCustomProperties hashtable and assigned to individual members for per-instance adjustments</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return FieldsCustomProperties;}
		}


		/// <summary>Indexer of this strong typed view</summary>
		public UserToResourceViaRoleAccessRow this[int index]
		{
			// Throws on an index out of range, as DataRowCollection does.
			get { return (UserToResourceViaRoleAccessRow)this.Rows[index]; }
		}


		/// <summary>Returns the column object belonging to the TypedView field UserToken</summary>
		internal DataColumn UserTokenColumn
		{
			get { return _columnUserToken; }
		}

		/// <summary>Returns the column object belonging to the TypedView field AllowType</summary>
		internal DataColumn AllowTypeColumn
		{
			get { return _columnAllowType; }
		}

		/// <summary>Returns the column object belonging to the TypedView field DenyType</summary>
		internal DataColumn DenyTypeColumn
		{
			get { return _columnDenyType; }
		}

		/// <summary>Returns the column object belonging to the TypedView field ResourceType</summary>
		internal DataColumn ResourceTypeColumn
		{
			get { return _columnResourceType; }
		}

		/// <summary>Returns the column object belonging to the TypedView field ResourcePrimaryID</summary>
		internal DataColumn ResourcePrimaryIDColumn
		{
			get { return _columnResourcePrimaryID; }
		}

		/// <summary>Returns the column object belonging to the TypedView field ResourceSecondaryID</summary>
		internal DataColumn ResourceSecondaryIDColumn
		{
			get { return _columnResourceSecondaryID; }
		}

		/// <summary>Returns the column object belonging to the TypedView field ResourceTeritaryID</summary>
		internal DataColumn ResourceTeritaryIDColumn
		{
			get { return _columnResourceTeritaryID; }
		}

		/// <summary>Returns the column object belonging to the TypedView field ResourceState</summary>
		internal DataColumn ResourceStateColumn
		{
			get { return _columnResourceState; }
		}
		 
		#endregion
		
		#region Custom Typed View code
		// __LLBLGENPRO_USER_CODE_REGION_START CustomTypedViewCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		#endregion

		#region Included code
		
		#endregion
	}
}
