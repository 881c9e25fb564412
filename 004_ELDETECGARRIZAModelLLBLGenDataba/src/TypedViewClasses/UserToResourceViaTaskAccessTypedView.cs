using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;

using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses
{
	/// <summary>Typed datatable for the view 'UserToResourceViaTaskAccess'.<br/><br/></summary>
	[Serializable, DesignTimeVisible(true), ToolboxItem(true), DesignerCategory("Code")]
	public class UserToResourceViaTaskAccessTypedView : TypedViewBase<UserToResourceViaTaskAccessRow>, ITypedView
	{
		/// <summary>
		/// This must equal the number of columns added in InitClass, which is nine.
		/// </summary>
		private const int AmountOfFields = 9;
		private DataColumn _columnUserToken;
		private DataColumn _columnTaskName;
		private DataColumn _columnAllowType;
		private DataColumn _columnDenyType;
		private DataColumn _columnResourceType;
		private DataColumn _columnResourcePrimaryId;
		private DataColumn _columnResourceTeritaryId;
		private DataColumn _columnResourceState;
		private DataColumn _columnResourceSecondaryId;
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;



		#region Class Constructor

		/// <summary>Static CTor for setting up custom property hashtables. Is executed before the first instance of this type is used.</summary>
		static UserToResourceViaTaskAccessTypedView()
		{
			// Running this in the static constructor fills both hashtables once per AppDomain,
			// before any instance or static property is used, so CustomProperties and
			// FieldsCustomProperties are never null when read.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public UserToResourceViaTaskAccessTypedView():base("UserToResourceViaTaskAccess")
		{
			InitClass();
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UserToResourceViaTaskAccessTypedView(SerializationInfo info, StreamingContext context):base(info, context)
		{
			 // Deserialization rebuilds the Columns collection from the stream instead of running
			 // InitClass, so the cached column fields have to be looked up by name here. Renaming
			 // a column in InitClass without renaming it in InitMembers would leave that field
			 // null after deserialization or cloning.
			 InitMembers();
		}

		#endregion

		#region Custom Typed View Code
        /// <summary>
        /// Will fill the typed view with all view data, unsorted. Be aware that all data of all matching entities will be retrieved! Use this method only for smaller views or with a very selective filter to avoid large datasets.
        /// </summary>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool Fill() 
        {
            // Passing true for allowDuplicates with no filter fetches every row of the view, so on
            // a large view this loads the whole result set into memory.
            return Fill(0, null, true, null, null, null, 0, 0);
        }

        /// <summary>
        /// Will fill the typed view with all view data sorted on the sort clauses specified and limited by the max number of rows specified. 
        /// </summary>
	    /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">The sort clauses.</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses) 
        {
            return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
        }

        /// <summary>
        /// Will fill the typed view with all view data sorted on the sort clauses specified and limited by the max number of rows specified, with or without duplicate rows. 
        /// </summary>
	    /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">The sort clauses.</param>
        /// <param name="allowDuplicates">If set to false the view will fetch only distinct rows, based upon the focus of attention of the view.</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
        {
            return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
        }

        /// <summary>
        /// Will fill the typed view with all view data matching the filter specified and sorted on the sort clauses specified limited with the specified maxnumber of rows to return. 
        /// </summary>
	    /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">The sort clauses.</param>
        /// <param name="allowDuplicates">If set to false the view will fetch only distinct rows, based upon the focus of attention of the view.</param>
        /// <param name="selectFilter">Filter to limit the rows to return.</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
        {
            return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
        }

        /// <summary>
        /// Will fill the typed view with all view data matching the filter specified and sorted on the sort clauses specified limited with the specified maxnumber of rows to return, using the transaction specified. 
        /// </summary>
	    /// <param name="maxNumberOfItemsToReturn">The maximum number of items to return.</param>
        /// <param name="sortClauses">The sort clauses.</param>
        /// <param name="allowDuplicates">If set to false the view will fetch only distinct rows, based upon the focus of attention of the view.</param>
        /// <param name="selectFilter">Filter to limit the rows to return.</param>
        /// <param name="transactionToUse">transaction to use during data retrieval</param>
        /// <returns>true if succeeded, false otherwise</returns>
        public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
        {
            return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
        }

		/// <summary>Fills itself with the data retrieved using the specified parameters</summary>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">If duplicates are allowed or not</param>
        /// <param name="selectFilter">The select filter.</param>
        /// <param name="transactionToUse">transaction to use during data retrieval</param>
        /// <param name="groupByClause">Instance of an object that implements IGroupByCollection which produces the GROUP BY clauses.</param>
        /// <returns>true if Fill succeeded, false otherwise</returns>
        public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
        {
            return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
        }

		/// <summary>Fills itself with the data retrieved using the specified parameters</summary>
		/// <param name="maxNumberOfItemsToReturn">The max number of items to return.</param>
		/// <param name="sortClauses">The sort clauses.</param>
		/// <param name="allowDuplicates">If duplicates are allowed or not</param>
		/// <param name="selectFilter">The select filter.</param>
		/// <param name="transactionToUse">transaction to use during data retrieval</param>
		/// <param name="groupByClause">Instance of an object that implements IGroupByCollection which produces the GROUP BY clauses.</param>
		/// <param name="pageNumber">The page number to retrieve.</param>
		/// <param name="pageSize">The page size of the page to retrieve.</param>
		/// <returns>true if Fill succeeded, false otherwise</returns>
		public virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{
			// GetFields is virtual, so a subclass can narrow or change the fetched fields here;
			// GetDbCount below does not use it and always counts over the full field set.
			IEntityFields fieldsToReturn = this.GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();

			// The view itself is passed as the target table; rows are appended to it through
			// NewRowFromBuilder, so existing rows are not cleared first. A
			// maxNumberOfItemsToReturn of 0 and a pageNumber and pageSize of 0 are the values the
			// shorter overloads pass to mean no limit and no paging.
			return dao.GetMultiAsDataTable(fieldsToReturn, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);

		}

		/// <summary>Returns an IEntityFields object with all fields in it specified which have to be retrieved for this view.</summary>
		/// <returns>the IEntityFields object</returns>
		public virtual IEntityFields GetFields()
		{
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaTaskAccessTypedView);
		}		

		/// <summary> Returns all selectable rows in an array </summary>
		public UserToResourceViaTaskAccessRow[] Select() 
		{
			// The cast to the typed array only succeeds because GetRowType reports the typed row
			// class, so DataTable.Select creates its array with that element type.
			return (UserToResourceViaTaskAccessRow[])base.Select();
		}
		
		/// <summary> Returns all selectable rows in an array, filtered by the filter expression. </summary>
		/// <param name="filterExpression">Filter of selected rows</param>
		/// <returns></returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression) 
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression);
		}

		/// <summary> Returns all selectable rows in an array, filtered by the filter expression and sorted by the sort expression. </summary>
		/// <param name="filterExpression">Filter of selected rows</param>
		/// <param name="sort">Sort expression</param>
		/// <returns></returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression, string sort) 
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression, sort);
		}

	   	/// <summary> Returns all selectable rows in an array, filtered by the filter expression and the state of the row, and sorted by the sort expression. </summary>
		/// <param name="filterExpression">Filter of selected rows</param>
		/// <param name="recordStates">State of records</param>
		/// <param name="sort">Sort expression</param>
		/// <returns></returns>
		public UserToResourceViaTaskAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)  
		{
			return (UserToResourceViaTaskAccessRow[])base.Select(filterExpression, sort, recordStates);
		}

        /// <summary>
        /// Returns the amount of rows in the persistent storage for this typed list. It will perform a count query
        /// to make the actual calculation. Duplicate rows will not be included in the count, because these are discarded.
        /// </summary>
        /// <returns>the amount of rows in the persistent storage for this typed list</returns>
        public int GetDbCount()
        {
            // The summary says duplicates are not counted, yet true is passed for allowDuplicates,
            // which in the other overloads means DISTINCT is not applied.
            return GetDbCount(true, null);
        }

        /// <summary>
        /// Returns the amount of rows in the persistent storage for this typed list. It will perform a count query
        /// to make the actual calculation. The allowDuplicates flag controls the inclusion of duplicate rows in the count.
        /// </summary>
        /// <param name="allowDuplicates">Controls the inclusion of duplicate rows in the count. If false, the DISTINCT keyword will be used in the projection query. Duplicates will be discarded. IMPORTANT: only enable this flag if this views contains one or more block fields, and you wish to exclude duplicate rows which would not have been included by default in the count query.</param>
        /// <returns>the amount of rows in the persistent storage for this typed list</returns>
        public int GetDbCount(bool allowDuplicates)
        {
            return GetDbCount(allowDuplicates, null);
        }
        
        /// <summary>
        /// Returns the amount of rows in the persistent storage for this typed list limited by the filter specified. It will perform a count query
        /// to make the actual calculation. The allowDuplicates flag controls the inclusion of duplicate rows in the count.
        /// </summary>
        /// <param name="allowDuplicates">Controls the inclusion of duplicate rows in the count. If false, the DISTINCT keyword will be used in the projection query. Duplicates will be discarded. IMPORTANT: only enable this flag if this views contains one or more block fields, and you wish to exclude duplicate rows which would not have been included by default in the count query.</param>
        /// <param name="filter">Filter to limit the rows to return.</param>
        /// <returns>the amount of rows in the persistent storage for this typed list limited by the filter specified.</returns>
        public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
        {
            return this.GetDbCount(allowDuplicates, filter, null);
        }

		/// <summary> Returns the amount of rows in the persistent storage for this typed list limited by the filter specified. It will perform a count query 
		/// to make the actual calculation. The allowDuplicates flag controls the inclusion of duplicate rows in the count. </summary>
		/// <param name="allowDuplicates">Controls the inclusion of duplicate rows in the count. If false, the DISTINCT keyword will be used in the projection query. Duplicates will be discarded. IMPORTANT: only enable this flag if this views contains one or more block fields, and you wish to exclude duplicate rows which would not have been included by default in the count query.</param>
		/// <param name="groupByClause">The GROUP BY clauses to use in the count query.</param>
		/// <param name="filter">Filter to limit the rows to return.</param>
		/// <returns>the amount of rows in the persistent storage for this typed list limited by the filter specified.</returns>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// This builds the field set directly instead of calling GetFields, so an override of
			// GetFields does not affect the count and the count can differ from what Fill returns.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaTaskAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// The same allowDuplicates flag that controls DISTINCT in Fill controls it in the
			// count; pass the same value to both if the count is to match the filled row total.
			return dao.GetDbCount(fieldsToReturn, null, filter, null, groupByClause, allowDuplicates);
		}
#endregion

		#region Class Member Declarations

		/// <summary>Creates a new typed row during the build of the datatable during a Fill session by a dataadapter.</summary>
		/// <param name="rowBuilder">supplied row builder to pass to the typed row</param>
		/// <returns>the new typed datarow</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) 
		{
			// This is how each fetched row becomes a UserToResourceViaTaskAccessRow; without it
			// the row casts elsewhere in this class would fail.
			return new UserToResourceViaTaskAccessRow(rowBuilder);
		}

		/// <summary>Initializes the hashtables for the typed view type and typed view field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			// One empty inner table per view field, keyed by the exact column name; Hashtable.Add
			// throws on a duplicate key, so each field name may appear only once.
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
			_fieldsCustomProperties.Add("ResourcePrimaryId", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceTeritaryId", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceState", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceSecondaryId", fieldHashtable);
		}

		/// <summary>Initialize the datastructures.</summary>
		protected override void InitClass()
		{
			// The column order added here sets the column ordinals, and the fetch fills columns
			// from the fields GetFields returns, so the order and names must stay in step with
			// that field set.
			TableName = "UserToResourceViaTaskAccess";
			// MappingType.Element makes the column serialize as an XML element; the null
			// expression makes it a plain stored column rather than a computed one.
			_columnUserToken = new DataColumn("UserToken", typeof(System.Guid), null, MappingType.Element);
			_columnUserToken.ReadOnly = true;
			_columnUserToken.Caption = "UserToken";
			this.Columns.Add(_columnUserToken);
			_columnTaskName = new DataColumn("TaskName", typeof(string), null, MappingType.Element);
			_columnTaskName.ReadOnly = true;
			_columnTaskName.Caption = "TaskName";
			this.Columns.Add(_columnTaskName);
			_columnAllowType = new DataColumn("AllowType", typeof(int), null, MappingType.Element);
			_columnAllowType.ReadOnly = true;
			_columnAllowType.Caption = "AllowType";
			this.Columns.Add(_columnAllowType);
			_columnDenyType = new DataColumn("DenyType", typeof(int), null, MappingType.Element);
			_columnDenyType.ReadOnly = true;
			_columnDenyType.Caption = "DenyType";
			this.Columns.Add(_columnDenyType);
			_columnResourceType = new DataColumn("ResourceType", typeof(string), null, MappingType.Element);
			_columnResourceType.ReadOnly = true;
			_columnResourceType.Caption = "ResourceType";
			this.Columns.Add(_columnResourceType);
			_columnResourcePrimaryId = new DataColumn("ResourcePrimaryId", typeof(System.Guid), null, MappingType.Element);
			_columnResourcePrimaryId.ReadOnly = true;
			_columnResourcePrimaryId.Caption = "ResourcePrimaryId";
			this.Columns.Add(_columnResourcePrimaryId);
			_columnResourceTeritaryId = new DataColumn("ResourceTeritaryId", typeof(string), null, MappingType.Element);
			_columnResourceTeritaryId.ReadOnly = true;
			_columnResourceTeritaryId.Caption = "ResourceTeritaryId";
			this.Columns.Add(_columnResourceTeritaryId);
			_columnResourceState = new DataColumn("ResourceState", typeof(int), null, MappingType.Element);
			_columnResourceState.ReadOnly = true;
			_columnResourceState.Caption = "ResourceState";
			this.Columns.Add(_columnResourceState);
			_columnResourceSecondaryId = new DataColumn("ResourceSecondaryId", typeof(string), null, MappingType.Element);
			_columnResourceSecondaryId.ReadOnly = true;
			_columnResourceSecondaryId.Caption = "ResourceSecondaryId";
			this.Columns.Add(_columnResourceSecondaryId);
			// OnInitialized is called last so that any hook it runs sees all nine columns already
			// added.
			OnInitialized();
		}

		/// <summary>Initializes the members, after a clone action.</summary>
		private void InitMembers()
		{
			// Each name must match the name given to the DataColumn in InitClass exactly; the
			// Columns indexer returns null for an unknown name, and the failure only appears later
			// when a row property is read.
			_columnUserToken = this.Columns["UserToken"];
			_columnTaskName = this.Columns["TaskName"];
			_columnAllowType = this.Columns["AllowType"];
			_columnDenyType = this.Columns["DenyType"];
			_columnResourceType = this.Columns["ResourceType"];
			_columnResourcePrimaryId = this.Columns["ResourcePrimaryId"];
			_columnResourceTeritaryId = this.Columns["ResourceTeritaryId"];
			_columnResourceState = this.Columns["ResourceState"];
			_columnResourceSecondaryId = this.Columns["ResourceSecondaryId"];
		}

		/// <summary>Return the type of the typed datarow</summary>
		/// <returns>returns the requested type</returns>
		protected override Type GetRowType() 
		{
			// DataTable uses this type to build the arrays returned by Select, so it must match
			// the class NewRowFromBuilder creates, or the casts in the Select overloads would
			// fail.
			return typeof(UserToResourceViaTaskAccessRow);
		}

		/// <summary>Clones this instance.</summary>
		/// <returns>A clone of this instance</returns>
		public override DataTable Clone() 
		{
			// base.Clone copies the schema but leaves the cached _column fields of the new
			// instance unset, so InitMembers must run before the clone is returned; otherwise
			// every typed row accessor on the clone would read through null column references.
			UserToResourceViaTaskAccessTypedView cloneToReturn = ((UserToResourceViaTaskAccessTypedView)(base.Clone()));
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new instance of the DataTable class.</summary>
		/// <returns>a new instance of a datatable with this schema.</returns>
		protected override DataTable CreateInstance() 
		{
			// Returning the typed view makes DataTable.Clone and Copy produce this class, which is
			// what lets the cast in Clone succeed.
			return new UserToResourceViaTaskAccessTypedView();
		}

		#endregion

		#region Class Property Declarations
		
        /// <summary>Returns the amount of rows of this typed view.</summary>
        [Browsable(false)]
        public int Count
        {
            // This counts only rows loaded into the table, not rows in the database; use
            // GetDbCount for the stored total.
            get { return this.Rows.Count;}
        }
        
        /// <summary>Returns the hashtable with the custom properties for this TypedView.</summary> 
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
		
		/// <summary>Returns the Hashtable with the custom fields collection for this TypedView.</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// The instance property returns the shared static table, so a change made through one
			// instance is seen by every instance.
			get { return UserToResourceViaTaskAccessTypedView.CustomProperties;}
		}
		
		/// <summary>Returns all field custom properties.</summary> 
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns the Hashtable with the fields custom properties for this TypedView.</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return UserToResourceViaTaskAccessTypedView.FieldsCustomProperties;}
		}
	
		/// <summary>Returns the filled row (as a TypedViewRow instance) located at index index</summary>
		public UserToResourceViaTaskAccessRow this[int index]
		{
			// The cast assumes every row came from NewRowFromBuilder; an index outside the range
			// of loaded rows throws from the Rows indexer.
			get { return (UserToResourceViaTaskAccessRow)this.Rows[index];}
		}
		
		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.UserToken</summary>
		internal DataColumn UserTokenColumn
		{
			get { return _columnUserToken;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.TaskName</summary>
		internal DataColumn TaskNameColumn
		{
			get { return _columnTaskName;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.AllowType</summary>
		internal DataColumn AllowTypeColumn
		{
			get { return _columnAllowType;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.DenyType</summary>
		internal DataColumn DenyTypeColumn
		{
			get { return _columnDenyType;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.ResourceType</summary>
		internal DataColumn ResourceTypeColumn
		{
			get { return _columnResourceType;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.ResourcePrimaryId</summary>
		internal DataColumn ResourcePrimaryIdColumn
		{
			get { return _columnResourcePrimaryId;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.ResourceTeritaryId</summary>
		internal DataColumn ResourceTeritaryIdColumn
		{
			get { return _columnResourceTeritaryId;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.ResourceState</summary>
		internal DataColumn ResourceStateColumn
		{
			get { return _columnResourceState;}
		}

		/// <summary>Returns the column object belonging to the TypedView field UserToResourceViaTaskAccess.ResourceSecondaryId</summary>
		internal DataColumn ResourceSecondaryIdColumn
		{
			get { return _columnResourceSecondaryId;}
		}

		#endregion
	}
	
	/// <summary>Typed datarow for the typed datatable UserToResourceViaTaskAccess</summary>
	public class UserToResourceViaTaskAccessRow : DataRow
	{
		private UserToResourceViaTaskAccessTypedView	_parent;

		#region Class Property Declarations

		/// <summary>Gets / sets the value of the TypedView field UserToken<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.UserToken"</remarks>
		public System.Guid UserToken
		{
			get 
			{ 
				if(IsUserTokenNull())
				{
					// A null in the database is returned as the type's default value rather than
					// raising an exception, so an all-zero Guid here cannot be told apart from a
					// stored null; call IsUserTokenNull when the difference matters.
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				else
				{
				    return (System.Guid)this[_parent.UserTokenColumn];
				}
			}
			// Every column is marked ReadOnly in InitClass, and DataRow rejects writes to a
			// read-only column once the row is in its table, so this setter throws for rows loaded
			// by Fill.
			set { this[_parent.UserTokenColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field TaskName<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.TaskName"</remarks>
		public System.String TaskName
		{
			get 
			{ 
				if(IsTaskNameNull())
				{
					// For a string column the default value is null, so callers get a null
					// reference rather than DBNull when the field is empty in the database.
					return (string)TypeDefaultValue.GetDefaultValue(typeof(string));
				}
				else
				{
				    return (string)this[_parent.TaskNameColumn];
				}
			}
			set { this[_parent.TaskNameColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field AllowType<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.AllowType"</remarks>
		public System.Int32 AllowType
		{
			get 
			{ 
				if(IsAllowTypeNull())
				{
					// A null AllowType reads as 0, the default for int, the same as a stored 0;
					// use IsAllowTypeNull to distinguish them.
					return (int)TypeDefaultValue.GetDefaultValue(typeof(int));
				}
				else
				{
				    return (int)this[_parent.AllowTypeColumn];
				}
			}
			set { this[_parent.AllowTypeColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field DenyType<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.DenyType"</remarks>
		public System.Int32 DenyType
		{
			get 
			{ 
				if(IsDenyTypeNull())
				{
					// A null DenyType reads as 0, the same as a stored 0; use IsDenyTypeNull to
					// distinguish them.
					return (int)TypeDefaultValue.GetDefaultValue(typeof(int));
				}
				else
				{
				    return (int)this[_parent.DenyTypeColumn];
				}
			}
			set { this[_parent.DenyTypeColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field ResourceType<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.ResourceType"</remarks>
		public System.String ResourceType
		{
			get 
			{ 
				if(IsResourceTypeNull())
				{
					return (string)TypeDefaultValue.GetDefaultValue(typeof(string));
				}
				else
				{
				    return (string)this[_parent.ResourceTypeColumn];
				}
			}
			set { this[_parent.ResourceTypeColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field ResourcePrimaryId<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.ResourcePrimaryId"</remarks>
		public System.Guid ResourcePrimaryId
		{
			get 
			{ 
				if(IsResourcePrimaryIdNull())
				{
					// A null ResourcePrimaryId reads as the all-zero Guid; check
					// IsResourcePrimaryIdNull when a missing value must be detected.
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				else
				{
				    return (System.Guid)this[_parent.ResourcePrimaryIdColumn];
				}
			}
			set { this[_parent.ResourcePrimaryIdColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field ResourceTeritaryId<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.ResourceTeritaryId"</remarks>
		public System.String ResourceTeritaryId
		{
			get 
			{ 
				if(IsResourceTeritaryIdNull())
				{
					return (string)TypeDefaultValue.GetDefaultValue(typeof(string));
				}
				else
				{
				    return (string)this[_parent.ResourceTeritaryIdColumn];
				}
			}
			set { this[_parent.ResourceTeritaryIdColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field ResourceState<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.ResourceState"</remarks>
		public System.Int32 ResourceState
		{
			get 
			{ 
				if(IsResourceStateNull())
				{
					// A null ResourceState reads as 0, the same as a stored 0; use
					// IsResourceStateNull to distinguish them.
					return (int)TypeDefaultValue.GetDefaultValue(typeof(int));
				}
				else
				{
				    return (int)this[_parent.ResourceStateColumn];
				}
			}
			set { this[_parent.ResourceStateColumn] = value; }
		}

		/// <summary>Gets / sets the value of the TypedView field ResourceSecondaryId<br/><br/></summary>
		/// <remarks>Mapped on view field: "UserToResourceViaTaskAccess.ResourceSecondaryId"</remarks>
		public System.String ResourceSecondaryId
		{
			get 
			{ 
				if(IsResourceSecondaryIdNull())
				{
					return (string)TypeDefaultValue.GetDefaultValue(typeof(string));
				}
				else
				{
				    return (string)this[_parent.ResourceSecondaryIdColumn];
				}
			}
			set { this[_parent.ResourceSecondaryIdColumn] = value; }
		}

		#endregion

		#region Class Member Declarations
		/// <summary>CTor: Creates a new UserToResourceViaTaskAccessRow. Used by the DataTable this row belongs to.</summary>
		/// <param name="rowBuilder">Row builder object to use when building this row</param>
		protected internal UserToResourceViaTaskAccessRow(DataRowBuilder rowBuilder) : base(rowBuilder) 
		{
			// The row caches its owning table as the typed view so the property accessors can
			// reach the typed column objects. The cast requires that rows are only built by
			// UserToResourceViaTaskAccessTypedView, which NewRowFromBuilder ensures.
			_parent = (UserToResourceViaTaskAccessTypedView)this.Table;
		}

		/// <summary>Determines whether the field UserToken contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsUserTokenNull()
		{
			return IsNull(_parent.UserTokenColumn);
		}

		/// <summary>Sets the field UserToken to null.</summary>
		public void SetUserTokenNull()
		{
			// Writing DBNull goes through the same read-only check as the typed setters, so this
			// throws for rows already in the table.
			this[_parent.UserTokenColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field TaskName contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsTaskNameNull()
		{
			return IsNull(_parent.TaskNameColumn);
		}

		/// <summary>Sets the field TaskName to null.</summary>
		public void SetTaskNameNull()
		{
			this[_parent.TaskNameColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field AllowType contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsAllowTypeNull()
		{
			return IsNull(_parent.AllowTypeColumn);
		}

		/// <summary>Sets the field AllowType to null.</summary>
		public void SetAllowTypeNull()
		{
			this[_parent.AllowTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field DenyType contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsDenyTypeNull()
		{
			return IsNull(_parent.DenyTypeColumn);
		}

		/// <summary>Sets the field DenyType to null.</summary>
		public void SetDenyTypeNull()
		{
			this[_parent.DenyTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field ResourceType contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsResourceTypeNull()
		{
			return IsNull(_parent.ResourceTypeColumn);
		}

		/// <summary>Sets the field ResourceType to null.</summary>
		public void SetResourceTypeNull()
		{
			this[_parent.ResourceTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field ResourcePrimaryId contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsResourcePrimaryIdNull()
		{
			return IsNull(_parent.ResourcePrimaryIdColumn);
		}

		/// <summary>Sets the field ResourcePrimaryId to null.</summary>
		public void SetResourcePrimaryIdNull()
		{
			this[_parent.ResourcePrimaryIdColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field ResourceTeritaryId contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsResourceTeritaryIdNull()
		{
			return IsNull(_parent.ResourceTeritaryIdColumn);
		}

		/// <summary>Sets the field ResourceTeritaryId to null.</summary>
		public void SetResourceTeritaryIdNull()
		{
			this[_parent.ResourceTeritaryIdColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field ResourceState contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsResourceStateNull()
		{
			return IsNull(_parent.ResourceStateColumn);
		}

		/// <summary>Sets the field ResourceState to null.</summary>
		public void SetResourceStateNull()
		{
			this[_parent.ResourceStateColumn] = System.Convert.DBNull;
		}

		/// <summary>Determines whether the field ResourceSecondaryId contains a null value</summary>
		/// <returns>true if null, false otherwise</returns>
		public bool IsResourceSecondaryIdNull()
		{
			return IsNull(_parent.ResourceSecondaryIdColumn);
		}

		/// <summary>Sets the field ResourceSecondaryId to null.</summary>
		public void SetResourceSecondaryIdNull()
		{
			this[_parent.ResourceSecondaryIdColumn] = System.Convert.DBNull;
		}

#endregion
    }
}
