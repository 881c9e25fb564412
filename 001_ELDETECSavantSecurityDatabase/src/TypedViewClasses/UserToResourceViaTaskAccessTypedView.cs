using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;

namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	/// <summary><see cref="TypedViewBase"/></summary>
	[Serializable]
	[DesignerCategory("Code")]
	[DesignTimeVisible(true)]
	[ToolboxItem(true)]
	public class UserToResourceViaTaskAccessTypedView : TypedViewBase<UserToResourceViaTaskAccessRow>, ITypedView
	{
		/// <summary>
		/// These fields are set by InitClass or InitMembers; they stay null after deserialization
		/// unless InitMembers runs.
		/// </summary>
		private DataColumn	_columnUserToken;
		private DataColumn	_columnTaskName;
		private DataColumn	_columnAllowType;
		private DataColumn	_columnDenyType;
		private DataColumn	_columnResourceType;
		private DataColumn	_columnResourcePrimaryID;
		private DataColumn	_columnResourceTeritaryID;
		private DataColumn	_columnResourceState;
		private DataColumn	_columnResourceSecondaryID;

		/// <summary>
		/// Static and shared by every instance, so entries added here are seen by all tables of
		/// this type.
		/// </summary>
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		/// <summary>
		/// Must equal the number of columns built in InitClass, which is nine.
		/// </summary>
		private const int AmountOfFields = 9;
		#region Class Constructor
		/// <summary>
		/// Runs once before first use, so the static property tables exist before any instance asks
		/// for them.
		/// </summary>
		static UserToResourceViaTaskAccessTypedView()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="UserToResourceViaTaskAccessTypedView"/> class.</summary>
		public UserToResourceViaTaskAccessTypedView() : base("UserToResourceViaTaskAccess")
		{
			// Builds the nine columns; the serialization constructor instead binds to columns
			// already restored.
			InitClass();
		}

		/// <summary>Initializes a new instance of the <see cref="UserToResourceViaTaskAccessTypedView"/> class.</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Streaming Context</param>
		protected UserToResourceViaTaskAccessTypedView(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Only binds the fields; adding columns here would duplicate those restored by the
			// base constructor.
			InitMembers();
		}
		#endregion

        #region Custom Attributes
		#endregion

		#region Fill methods
		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill()
		{
			// Zero limit and zero paging mean fetch everything; duplicates are allowed and no
			// filter is applied.
			return Fill(0, null, true, null, null, null, 0, 0);
		}

		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
		}
		
		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <param name="allowDuplicates">defines whether allow duplicate entities in the result retrieved</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
		}

		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <param name="allowDuplicates">defines whether allow duplicate entities in the result retrieved</param>
		/// <param name="selectFilter">Predicate or predicate expression which should be used as the filter to be used for selection</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
		}

		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <param name="allowDuplicates">defines whether allow duplicate entities in the result retrieved</param>
		/// <param name="selectFilter">Predicate or predicate expression which should be used as the filter to be used for selection</param>
		/// <param name="transactionToUse">the transaction to use in the db actions.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
		}

		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <param name="allowDuplicates">defines whether allow duplicate entities in the result retrieved</param>
		/// <param name="selectFilter">Predicate or predicate expression which should be used as the filter to be used for selection</param>
		/// <param name="transactionToUse">the transaction to use in the db actions.</param>
		/// <param name="groupByClause">An optional group by clause specification. If not specified, the resultset will be grouped by all selected fields. Only necessary when aggregates are used.</param>
		/// <returns>True if succeeded, false otherwise</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
		}

		/// <summary>Retrieves the records related with this TypedView which have the filter specified, and fills this typed view's datatable with those records</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">Sort clauses (passed directly to the resultset generated). Is expected to be in form of a comma separated string with table fields and sort directions, e.g. MyField ASC, MyField2 DESC. Using sortClauses is the preferred way of passing sorting information. In .NET 1.0, using the 'prefetch path' to pass sort clauses to the resultset is problematic, see also <see cref="PrefetchPath"/></param>
		/// <param name="allowDuplicates">defines whether allow duplicate entities in the result retrieved</param>
		/// <param name="selectFilter">Predicate or predicate expression which should be used as the filter to be used for selection</param>
		/// <param name="transactionToUse">the transaction to use in the db actions.</param>
		/// <param name="groupByClause">An optional group by clause specification. If not specified, the resultset will be grouped by all selected fields. Only necessary when aggregates are used.</param>
		/// <param name="pageNumber">PageNumber to get, 1-based. 0 means: ignore. For example, pagenumber =3, pagesize=10 will return 21-30 of the filtered set</param>
		/// <param name="pageSize">Pagesize, pagelimit. 0 means: ignore. </param>
		/// <returns>True if succeeded, false otherwise</returns>
		public  virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{
			// Uses the virtual GetFields so a subclass can narrow or widen the select list.
			IEntityFields fieldsToFetch = this.GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// Rows are loaded into this table; the return value is the DAO's success flag.
			return dao.GetMultiAsDataTable(fieldsToFetch, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		#endregion

		#region GetFields method
		/// <summary>Gets / Constructs the IEntityFields object for this TypedView. This methods is used when executing a typedview based fetch. </summary>
		public virtual IEntityFields GetFields()
		{
			// The TypedViewType value must name this view; its fields must line up with the nine
			// columns by name and type.
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaTaskAccessTypedView);
		}
		#endregion


		#region Typed DataTable code

		/// <summary>Returns all UserToResourceViaTaskAccessRow objects stored in the DataTable, which are not marked as deleted.</summary>
		/// <returns>An array with matching UserToResourceViaTaskAccessRow objects</returns>
		public UserToResourceViaTaskAccessRow[] Select()
		{
			// The array cast holds because GetRowType reports UserToResourceViaTaskAccessRow.
			return (UserToResourceViaTaskAccessRow[])base.Select();
		}

		/// <summary>Returns all UserToResourceViaTaskAccessRow objects stored in the DataTable which match the filter, which are not marked as deleted.</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <returns>An array with matching UserToResourceViaTaskAccessRow objects</returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression)
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression);
		}

		/// <summary>Returns all UserToResourceViaTaskAccessRow objects stored in the DataTable which match the filter and sort parameters, which are not marked as deleted.</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <param name="sort">The sort string used to sort rows</param>
		/// <returns>An array with matching UserToResourceViaTaskAccessRow objects</returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression, string sort)
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression, sort);
		}

		/// <summary>Returns all UserToResourceViaTaskAccessRow objects stored in the DataTable which match the filter and sort parameters</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <param name="sort">The sort string used to sort rows</param>
		/// <param name="recordStates">The record states that should included in the select.</param>
		/// <returns>An array with matching UserToResourceViaTaskAccessRow objects</returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression, sort, recordStates);
		}
		/// <summary>Returns the amount of records in the database specified by the passed limitation filter and the passed join. </summary>
		/// <returns>the amount of results requested.</returns>
		public int GetDbCount()
		{
			// Counts all rows in the view with duplicates included and no filter.
			return GetDbCount(true, null);
		}

		/// <summary>Returns the amount of records in the database specified by the passed limitation filter and the passed join. </summary>
		/// <param name="allowDuplicates">If true it will count redundant duplicates, if any. Specify for true for the fastest Count implementation.</param>
		/// <returns>the amount of results requested.</returns>
		public int GetDbCount(bool allowDuplicates)
		{
			return GetDbCount(allowDuplicates, null);
		}

		/// <summary>Returns the amount of entities in the database specified by the passed filter and the passed sort expression. </summary>
		/// <param name="allowDuplicates">If true it will count redundant duplicates, if any. Specify for true for the fastest Count implementation.</param>
		/// <param name="filter">Limitation parameter. only usefull when an additional join is specified.</param>		
		/// <returns>the amount of results requested.</returns>
		public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
		{
			return GetDbCount(allowDuplicates, filter, null);
		}
		
		/// <summary>Returns the amount of entities in the database specified by the passed filter and the passed sort expression. </summary>
		/// <param name="allowDuplicates">If true it will count redundant duplicates, if any. Specify for true for the fastest Count implementation.</param>
		/// <param name="filter">Limitation parameter. only usefull when an additional join is specified.</param>		
		/// <param name="groupByClause">An optional group by clause specification. If not specified, the resultset will be grouped by all selected fields. Only necessary when aggregates are used.</param>
		/// <returns>the amount of results requested.</returns>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// Builds the field set directly and does not call GetFields, so an override of
			// GetFields changes Fill but not this count.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaTaskAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			return dao.GetDbCount(fieldsToReturn, null, filter, null, groupByClause, allowDuplicates);
		}
		#endregion

		#region Custom Typed View code
		/// <summary>Creates a new typed row during the build of the datatable during a Fill session by a dataadapter.</summary>
		/// <param name="rowBuilder">A DataRowBuilder instance to build the row</param>
		/// <returns>Created typed datarow</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder)
		{
			// Creates every row the adapter adds during Fill; the row constructor relies on this
			// to cast its Table.
			return new UserToResourceViaTaskAccessRow(rowBuilder);
		}
		#endregion

		#region Included code

		#endregion

		#region Initialization code
		/// <summary>Initializes the hashtables for the typed view type and typed view field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			// Keys must match the column names exactly; a misspelled key gives a null lookup
			// instead of an error.
			_fieldsCustomProperties.Add("UserToken", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("TaskName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourcePrimaryID", fieldHashtable);
			fieldHashtable = new Hashtable();
			// The key uses the same spelling as the column, so lookups must use it too.
			_fieldsCustomProperties.Add("ResourceTeritaryID", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceState", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceSecondaryID", fieldHashtable);
		}

		/// <summary>Creates a read-only column with the given name and type.</summary>
		private static DataColumn CreateReadOnlyColumn(string columnName, Type dataType)
		{
			// A null expression leaves this a plain stored column, and Element maps it as a child
			// element in XML.
			DataColumn column = new DataColumn(columnName, dataType, null, MappingType.Element);
			// Read-only blocks the typed setters from changing loaded values, while Fill can still
			// load the rows.
			column.ReadOnly = true;
			column.Caption = columnName;
			return column;
		}

		/// <summary>Creates the columns of this typed view's datatable.</summary>
		protected override void InitClass()
		{
			this.TableName = "UserToResourceViaTaskAccess";
			// Column names must match the field names the DAO returns, or the fetched values will
			// not land in these columns.
			_columnUserToken = CreateReadOnlyColumn("UserToken", typeof(System.Guid));
			this.Columns.Add(_columnUserToken);
			_columnTaskName = CreateReadOnlyColumn("TaskName", typeof(System.String));
			this.Columns.Add(_columnTaskName);
			_columnAllowType = CreateReadOnlyColumn("AllowType", typeof(System.Int32));
			this.Columns.Add(_columnAllowType);
			_columnDenyType = CreateReadOnlyColumn("DenyType", typeof(System.Int32));
			this.Columns.Add(_columnDenyType);
			_columnResourceType = CreateReadOnlyColumn("ResourceType", typeof(System.String));
			this.Columns.Add(_columnResourceType);
			_columnResourcePrimaryID = CreateReadOnlyColumn("ResourcePrimaryID", typeof(System.Guid));
			this.Columns.Add(_columnResourcePrimaryID);
			// The column name keeps this spelling; it must match the fetched field name and the
			// InitMembers lookup.
			_columnResourceTeritaryID = CreateReadOnlyColumn("ResourceTeritaryID", typeof(System.String));
			this.Columns.Add(_columnResourceTeritaryID);
			_columnResourceState = CreateReadOnlyColumn("ResourceState", typeof(System.Int32));
			this.Columns.Add(_columnResourceState);
			_columnResourceSecondaryID = CreateReadOnlyColumn("ResourceSecondaryID", typeof(System.String));
			this.Columns.Add(_columnResourceSecondaryID);
			// Called after all columns are added so anything that reacts to it sees the full
			// schema.
			OnInitialized();
		}

		/// <summary>Re-binds the column members to the columns of this datatable.</summary>
		private void InitMembers()
		{
			// Looks up by name, so each name must match InitClass exactly; a mismatch leaves the
			// field null and the matching row property then throws.
			_columnUserToken = this.Columns["UserToken"];
			_columnTaskName = this.Columns["TaskName"];
			_columnAllowType = this.Columns["AllowType"];
			_columnDenyType = this.Columns["DenyType"];
			_columnResourceType = this.Columns["ResourceType"];
			_columnResourcePrimaryID = this.Columns["ResourcePrimaryID"];
			_columnResourceTeritaryID = this.Columns["ResourceTeritaryID"];
			_columnResourceState = this.Columns["ResourceState"];
			_columnResourceSecondaryID = this.Columns["ResourceSecondaryID"];
		}

		/// <summary>Returns the type of the rows in this datatable.</summary>
		protected override Type GetRowType()
		{
			return typeof(UserToResourceViaTaskAccessRow);
		}

		/// <summary>Clones this datatable, including its structure.</summary>
		public override DataTable Clone()
		{
			// The copy gets new column objects, so its fields are rebound to those and do not
			// point at this table's columns.
			UserToResourceViaTaskAccessTypedView cloneToReturn = (UserToResourceViaTaskAccessTypedView)base.Clone();
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new, empty instance of this typed view.</summary>
		protected override DataTable CreateInstance()
		{
			// Must return this exact type so clones and copies keep building typed rows.
			return new UserToResourceViaTaskAccessTypedView();
		}
		#endregion
	
		#region Class Property Declarations
		/// <summary>Returns the amount of rows in this table.</summary>
		[Browsable(false)]
		public int Count
		{
			// Counts rows held in memory, including those marked deleted, not rows in the
			// database.
			get { return this.Rows.Count;}
		}

		/// <summary>Returns the custom properties hashtable which is filled with custom properties specified in the catalog.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties; }
		}
		/// <summary>returns the CustomProperties hashtable with custom properties for this typed view type instance</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return UserToResourceViaTaskAccessTypedView.CustomProperties; }
		}

		/// <summary>Returns the custom properties hashtable for the individual fields which is filled with 
		/// custom properties specified in the catalog for individual fields</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties; }
		}
		/// <summary>returns the FieldCustomProperties hashtable with custom properties for this typed view type instance</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return UserToResourceViaTaskAccessTypedView.FieldsCustomProperties; }
		}

		/// <summary>
		/// Throws IndexOutOfRangeException when the index is outside 0 to Count - 1.
		/// </summary>
		public UserToResourceViaTaskAccessRow this[int index]
		{
			get { return (UserToResourceViaTaskAccessRow)this.Rows[index]; }
		}

		/// <summary>Returns a reference to the UserToken column of this TypedView. </summary>
		internal DataColumn UserTokenColumn
		{
			get { return _columnUserToken; }
		}

		/// <summary>Returns a reference to the TaskName column of this TypedView. </summary>
		internal DataColumn TaskNameColumn
		{
			get { return _columnTaskName; }
		}

		/// <summary>Returns a reference to the AllowType column of this TypedView. </summary>
		internal DataColumn AllowTypeColumn
		{
			get { return _columnAllowType; }
		}

		/// <summary>Returns a reference to the DenyType column of this TypedView. </summary>
		internal DataColumn DenyTypeColumn
		{
			get { return _columnDenyType; }
		}

		/// <summary>Returns a reference to the ResourceType column of this TypedView. </summary>
		internal DataColumn ResourceTypeColumn
		{
			get { return _columnResourceType; }
		}

		/// <summary>Returns a reference to the ResourcePrimaryID column of this TypedView. </summary>
		internal DataColumn ResourcePrimaryIDColumn
		{
			get { return _columnResourcePrimaryID; }
		}

		/// <summary>Returns a reference to the ResourceTeritaryID column of this TypedView. </summary>
		internal DataColumn ResourceTeritaryIDColumn
		{
			get { return _columnResourceTeritaryID; }
		}

		/// <summary>Returns a reference to the ResourceState column of this TypedView. </summary>
		internal DataColumn ResourceStateColumn
		{
			get { return _columnResourceState; }
		}

		/// <summary>Returns a reference to the ResourceSecondaryID column of this TypedView. </summary>
		internal DataColumn ResourceSecondaryIDColumn
		{
			get { return _columnResourceSecondaryID; }
		}

		#endregion

	}
}
