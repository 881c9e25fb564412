using System;
using System.Collections.Generic;
using System.Collections;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;
using ELDETEC.Savant.Security.Database.DaoClasses;
using ELDETEC.Savant.Security.Database.RelationClasses;
using ELDETEC.Savant.Security.Database.HelperClasses;
using System.ComponentModel;

namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	/// <summary>Typed datatable for the view 'UserToTaskAccess'.<br/><br/></summary>
	[Serializable, System.ComponentModel.DesignerCategory("Code"), System.ComponentModel.ToolboxItem(true), System.ComponentModel.DesignTimeVisible(true)]
	public class UserToTaskAccessTypedView : TypedViewBase<UserToTaskAccessRow>, ITypedView
	{
		#region Class Constants
		/// <summary>
		/// Must match the number of DataColumn members and the columns added in InitClass; four
		/// here: TaskName, UserToken, AllowType and DenyType.
		/// </summary>
		private const int AmountOfFields = 4;
		#endregion
		
		#region Class Member Declarations
		private DataColumn _columnTaskName;
		private DataColumn _columnUserToken;
		private DataColumn _columnAllowType;
		private DataColumn _columnDenyType;
		/// <summary>
		/// Static, so every instance of this view shares one table of custom properties and one of
		/// field custom properties.
		/// </summary>
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;
		#endregion

		#region Class Constructor
		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this type is created. </summary>
		static UserToTaskAccessTypedView()
		{
			// Runs once before the first instance, so CustomProperties and FieldsCustomProperties
			// are set before any instance can read them.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public UserToTaskAccessTypedView():base("UserToTaskAccess")
		{
			// InitClass creates the four columns; without it the table would have no schema for
			// Fill to load rows into.
			InitClass();
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UserToTaskAccessTypedView(SerializationInfo info, StreamingContext context):base(info, context)
		{
			// Deserialization rebuilds the columns in the base class, so only the private column
			// fields need to be pointed at them again; InitClass here would add the columns twice.
			InitMembers();
		}
		#endregion

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows if filter isn't specified.</remarks>
		public bool Fill()
		{
			// 0 for the maximum count means every row, with no sort, no filter, duplicates
			// allowed, no transaction, no grouping and paging off (page 0, size 0).
			return Fill(0, null, true, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in.</remarks>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Duplicates stay allowed, and the remaining arguments are null or zero, so there is
			// no filter, no transaction, no grouping and no paging.
			return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition. It will add the executed query to the query collection passed in, if active tracing is active.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in.</remarks>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
		{
			// Every shorter Fill overload ends up in the eight-argument virtual Fill, so a
			// subclass that overrides it changes all of them.
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="selectFilter">Predicate expression which defines a filter to use in the select query.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in.</remarks>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
		{
			// Transaction and grouping are left null and paging is off, so this call runs on its
			// own connection with no page limit.
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition. It will add the executed query to the query collection passed in, if active tracing is active. It will use the optional transaction that is passed in for the database roundtrip.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="selectFilter">Predicate expression which defines a filter to use in the select query.</param>
		/// <param name="transactionToUse">Transaction to use for retrieval</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in, if the view has an active transaction</remarks>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
		{
			// A null transaction here means the query runs outside any transaction.
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition. It will add the executed query to the query collection passed in, if active tracing is active. It will use the optional transaction that is passed in for the database roundtrip.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="selectFilter">Predicate expression which defines a filter to use in the select query.</param>
		/// <param name="transactionToUse">Transaction to use for retrieval</param>
		/// <param name="groupByClause">The group by expressions.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in, if the view has an active transaction</remarks>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
		{
			// Page number and page size are both 0, so paging is off and every matching row is
			// loaded.
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
		}

		/// <summary>Fills itself with data. It uses the connection and query returned by GetConnectionParameters, the connection and query which are to be used to fill this typed List. It appends the passed in sort clauses to the sort clauses specified in the typed view definition. It will add the executed query to the query collection passed in, if active tracing is active. It will use the optional transaction that is passed in for the database roundtrip.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="selectFilter">Predicate expression which defines a filter to use in the select query.</param> 
		/// <param name="transactionToUse">Transaction to use for retrieval</param>
		/// <param name="groupByClause">The group by expressions.</param>
		/// <param name="pageNumber">The page number which has to be retrieved.</param>
		/// <param name="pageSize">Size of the page when paging is active.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <remarks>Retrieves all rows found using the filter passed in, if the view has an active transaction</remarks>
		public virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{
			// Asks for the view's field set through the virtual GetFields, so a subclass that
			// overrides it changes which columns are fetched.
			IEntityFields toBeFetchedFields = this.GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// The null argument is the relation set, so the select runs over the view alone with
			// no joins; rows go into this table, whose columns must match the field set.
			return dao.GetMultiAsDataTable(toBeFetchedFields, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		/// <summary>Gets the all the IEntityFields with this view.</summary>
		/// <returns>IEntityFields object with all fields of the view.</returns>
		public virtual IEntityFields GetFields()
		{
			// Builds a new field set for each call, so a caller can change what it gets back
			// without touching later fills or counts.
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToTaskAccessTypedView);
		}

		/// <summary>Selects all DataRow objects in this datatable.</summary>
		/// <returns>An array of all rows in this datatable.</returns>
		public new UserToTaskAccessRow[] Select()
		{
			// This cast works only because NewRowFromBuilder and GetRowType make every row a
			// UserToTaskAccessRow; change those and the array cast fails.
			return (UserToTaskAccessRow[])base.Select();
		}

		/// <summary>Selects all DataRow objects in this datatable which match the specified filter.</summary>
		/// <param name="filterExpression">DataView.Select formatted Filter expression</param>
		/// <returns>An array of DataRow objects that match the filter expression.</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression)
		{
			// The filter is in DataTable expression syntax and runs on rows already in memory, not
			// against the database.
			return (UserToTaskAccessRow[])base.Select(filterExpression);
		}

		/// <summary>Selects all DataRow objects in this datatable which match the specified filter, in the specified sort order.</summary>
		/// <param name="filterExpression">DataView.Select formatted Filter expression</param>
		/// <param name="sort">DataView.Select formatted sort expression</param>
		/// <returns>An array of DataRow objects that match the filter expression.</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression, string sort)
		{
			// Sorting here is done in memory on the rows already loaded; it sends nothing to the
			// database.
			return (UserToTaskAccessRow[])base.Select(filterExpression, sort);
		}

		/// <summary>Select 
		/// <br/><br/>
		/// Selects all DataRow objects in this datatable with the specified filter, sort order and specified DataViewRowState.
		/// <br/><br/>
		/// Works exactly as the .NET framework Select() method.<br/><br/>
		/// </summary>
		/// <param name="filterExpression">DataView.Select formatted Filter expression</param>
		/// <param name="sort">DataView.Select formatted sort expression</param>
		/// <param name="recordStates">DataViewRowStates filter parameter for the rows to return</param>
		/// <returns>An array of DataRow objects that match the filter expression.</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			// recordStates picks which row versions to return, such as added or deleted rows, from
			// rows in memory only.
			return (UserToTaskAccessRow[])base.Select(filterExpression, sort, recordStates);
		}

		/// <summary>Gets the amount of rows in the database for this typed view, not skipping duplicates</summary>
		/// <returns>Amount of rows in db which match the active filter</returns>
		public int GetDbCount()
		{
			// Counts in the database with duplicates allowed and no filter, so the result can
			// differ from Count, which only counts rows already loaded.
			return GetDbCount(true, null);
		}

		/// <summary>Gets the amount of rows in the database for this typed view, not skipping duplicates</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <returns>Amount of rows in db which match the active filter</returns>
		public int GetDbCount(bool allowDuplicates)
		{
			return GetDbCount(allowDuplicates, null);
		}

		/// <summary>Gets the amount of rows in the database for this typed view, not skipping duplicates</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="filter">Optional filter to limit the amount of returned rows. A filter can be passed in to filter rows which are part of a preexisting foreign key set of objects.</param>
		/// <returns>Amount of rows in db which match the active filter, including the passed in root</returns>
		public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
		{
			// Passes null grouping, so the count is of rows and not of groups.
			return GetDbCount(allowDuplicates, filter, null);
		}

		/// <summary>Gets the amount of rows in the database for this typed view which meet the criteria specified in the parameters.</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rowsin the set or to filter them out</param>
		/// <param name="filter">Optional filter to limit the amount of returned rows. A filter can be passed in to filter rows which are part of a
		/// preexisting foreign key set of objects.</param>
		/// <param name="groupByClause">The group by clause which should be used to count groups. When specified, the returned amount of rows reflects the amount of groups over the specified rows</param>
		/// <returns>Amount of rows in db which match the active filter, including the passed in root</returns>
		/// <remarks>When a group by clause is specified, the amount of groups returned is the amount consumer search result.</remarks>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// Uses the factory directly instead of the virtual GetFields, so a subclass that
			// overrides GetFields changes what Fill fetches but not what is counted here.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToTaskAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// The nulls are the relation set and sort, so the count covers the view alone and
			// ignores any order.
			return dao.GetDbCount(fieldsToReturn, null, filter, null, groupByClause, allowDuplicates);
		}
		
		#region Class Property Declarations
		/// <summary>Creates a new typed row during the build of the datatable, when a new row is read from the database.</summary>
		/// <param name="rowBuilder">Inherited parameter from call. Used when constructing the new instance</param>
		/// <returns>New created instance of UserToTaskAccessRow</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) 
		{
			// Every row loaded from the database is made through this method, which is what lets
			// Select cast the rows to UserToTaskAccessRow.
			return new UserToTaskAccessRow(rowBuilder);
		}

		/// <summary>Sets up the custom property hashtables. </summary>
		private static void SetupCustomPropertyHashtables()
		{ 
			// Custom properties are static and filled once, so a key added here is seen by every
			// instance.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			// extra initialization for fields _customProperties and _fieldsCustomProperties
			Hashtable fieldHashtable;
			fieldHashtable = new Hashtable();
			// Keys are column names and each maps to its own empty table; a column added to the
			// view needs its own entry here or readers will find none for it.
			_fieldsCustomProperties.Add("TaskName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("UserToken", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
		}

		/// <summary> Initialize the datastructures.</summary>
		protected override void InitClass()
		{
			// The table name has to match the view name passed to the base constructor.
			TableName = "UserToTaskAccess";
			_columnTaskName = new DataColumn("TaskName", typeof(System.String), null, System.Data.MappingType.Element);
			// Every column is read-only because the rows come from a database view and are only
			// ever filled, never edited here.
			_columnTaskName.ReadOnly = true;
			_columnTaskName.Caption = "TaskName";
			// The columns are added in the order of the fetched field set, TaskName, UserToken,
			// AllowType then DenyType, so rows filled by the DAO line up with them.
			base.Columns.Add(_columnTaskName);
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
			// Called after all columns are added, so code that runs on initialization sees the
			// finished schema.
			this.OnInitialized();
		}
		
		/// <summary>Initializes the members, after a clone action.</summary>
		private void InitMembers()
		{
			// Looks the columns up by name after a clone or deserialization, so the column names
			// must stay exactly as InitClass gives them.
			_columnTaskName = base.Columns["TaskName"];
			_columnUserToken = base.Columns["UserToken"];
			_columnAllowType = base.Columns["AllowType"];
			_columnDenyType = base.Columns["DenyType"];
		}

		/// <summary>Returns the type of the row, for which this is the DataTable, a RowType instance.</summary>
		/// <returns>A UserToTaskAccessRow instance</returns>
		protected override Type GetRowType()
		{
			return typeof(UserToTaskAccessRow);
		}

		/// <summary>Clones this instance.</summary>
		/// <returns>A clone of this instance</returns>
		public override DataTable Clone()
		{
			// The base clone copies the schema, and CreateInstance makes sure it is of this type,
			// so the cast holds.
			UserToTaskAccessTypedView cloneToReturn = (UserToTaskAccessTypedView)base.Clone();
			// The cloned table has its own columns, so the private column fields must be pointed
			// at them; otherwise they would still refer to the source table's columns.
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new instance of the DataTable class.</summary>
		/// <returns>a new instance of a datatable with this schema.</returns>
		protected override DataTable CreateInstance()
		{
			// Returns this type so that clones and copies built by DataTable keep the typed view
			// and its rows.
			return new UserToTaskAccessTypedView();
		}
		
		/// <summary>Gets the amount of rows in this DataTable</summary>
		[Browsable(false)]
		public int Count
		{
			// Counts only rows loaded into this table; use GetDbCount for the number of rows in
			// the database.
			get { return base.Rows.Count;}
		}
		
		/// <summary>Retrieves the custom properties for a table.</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Retrieves the custom properties for a table. By default it returns the static property CustomProperties. Is overridable.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			get { return UserToTaskAccessTypedView.CustomProperties;}
		}
		
		/// <summary>Returns all the fieldsCustomProperties for the fields</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}
		
		/// <summary>Returns all the fields CustomProperties. By default it returns the static FieldsCustomProperties. Is overridable.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return UserToTaskAccessTypedView.FieldsCustomProperties;}
		}
		
		/// <summary>Gets the typed non deleted DataRow at the specified index. Named indexer.</summary>
		/// <param name="index">Index in DataRowCollection</param>
		/// <returns>Requested DataRow</returns>
		public UserToTaskAccessRow this[int index]
		{
			// Rows are indexed by position, and an index outside 0 to Count minus 1 throws from
			// the row collection.
			get { return ((UserToTaskAccessRow)(this.Rows[index]));}
		}
		
		/// <summary>Gets the column TaskName.</summary>
		internal DataColumn TaskNameColumn
		{
			get { return _columnTaskName; }
		}
		
		/// <summary>Gets the column UserToken.</summary>
		internal DataColumn UserTokenColumn
		{
			get { return _columnUserToken; }
		}
		
		/// <summary>Gets the column AllowType.</summary>
		internal DataColumn AllowTypeColumn
		{
			get { return _columnAllowType; }
		}
		
		/// <summary>Gets the column DenyType.</summary>
		internal DataColumn DenyTypeColumn
		{
			get { return _columnDenyType; }
		}
		#endregion
	}
}
