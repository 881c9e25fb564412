using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses
{
	/// <summary><see cref="TypedViewBase"/></summary>
	[Serializable]
	[DesignerCategory("Code")]
	[DesignTimeVisible(true)]
	[ToolboxItem(true)]
	public class GetdateTypedView : TypedViewBase<GetdateRow>, ITypedView
	{
		/// <summary>
		/// Bound once in InitClass and bound again by name in InitMembers, because a deserialized
		/// or cloned table has its columns but not this field.
		/// </summary>
		private DataColumn	_columnDate;

		/// <summary>
		/// Static and shared by every instance, so changing an entry affects all GetdateTypedView
		/// tables.
		/// </summary>
		private static Hashtable	_customProperties;
		private static Hashtable	_fieldsCustomProperties;

		private const int AmountOfFields = 1;
		#region Class Constructor
		/// <summary>
		/// Runs once per type before first use, so the static property tables exist before any
		/// instance reads them.
		/// </summary>
		static GetdateTypedView()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Initializes a new instance of the <see cref="GetdateTypedView"/> class.</summary>
		public GetdateTypedView() : base("Getdate")
		{
			// Builds the columns; the serialization constructor skips this step because the
			// columns arrive with the serialized data.
			InitClass();
		}

		/// <summary>Initializes a new instance of the <see cref="GetdateTypedView"/> class.</summary>
		/// <param name="info">Serialization Info</param>
		/// <param name="context">Streaming Context</param>
		protected GetdateTypedView(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// The base constructor restores the columns from the stream, so this only points the
			// field at the existing column instead of adding a second Date column.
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
			// Zero for the limit, page number and page size means no limit and no paging; a null
			// filter fetches every row.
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
			// The field set comes from the virtual GetFields, so a subclass can change what is
			// selected without overriding Fill.
			IEntityFields fieldsToFetch = this.GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// Rows are loaded into this table itself; the result is the DAO's success flag.
			return dao.GetMultiAsDataTable(fieldsToFetch, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		#endregion

		#region GetFields method
		/// <summary>Gets / Constructs the IEntityFields object for this TypedView. This methods is used when executing a typedview based fetch. </summary>
		public virtual IEntityFields GetFields()
		{
			// The TypedViewType value decides which view and fields the fetch maps to; it must
			// match this class or rows will not fit the Date column.
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.GetdateTypedView);
		}
		#endregion


		#region Typed DataTable code

		/// <summary>Returns all GetdateRow objects stored in the DataTable, which are not marked as deleted.</summary>
		/// <returns>An array with matching GetdateRow objects</returns>
		public GetdateRow[] Select()
		{
			// The cast succeeds because GetRowType reports GetdateRow, so DataTable.Select builds
			// an array of that element type.
			return (GetdateRow[])base.Select();
		}

		/// <summary>Returns all GetdateRow objects stored in the DataTable which match the filter, which are not marked as deleted.</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <returns>An array with matching GetdateRow objects</returns>
		public GetdateRow[] Select(string filterExpression)
		{
			return (GetdateRow[])base.Select(filterExpression);
		}

		/// <summary>Returns all GetdateRow objects stored in the DataTable which match the filter and sort parameters, which are not marked as deleted.</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <param name="sort">The sort string used to sort rows</param>
		/// <returns>An array with matching GetdateRow objects</returns>
		public GetdateRow[] Select(string filterExpression, string sort)
		{
			return (GetdateRow[])base.Select(filterExpression, sort);
		}

		/// <summary>Returns all GetdateRow objects stored in the DataTable which match the filter and sort parameters</summary>
		/// <param name="filterExpression">A string expression defining which rows should be returned</param>
		/// <param name="sort">The sort string used to sort rows</param>
		/// <param name="recordStates">The record states that should included in the select.</param>
		/// <returns>An array with matching GetdateRow objects</returns>
		public GetdateRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			return (GetdateRow[])base.Select(filterExpression, sort, recordStates);
		}
		/// <summary>Returns the amount of records in the database specified by the passed limitation filter and the passed join. </summary>
		/// <returns>the amount of results requested.</returns>
		public int GetDbCount()
		{
			// Counts every row of the view with duplicates included and no filter.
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
			// This builds its own field set instead of calling GetFields, so an override of
			// GetFields changes Fill but not the count.
			IEntityFields fieldsToReturn = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.GetdateTypedView);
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
			// Every row the adapter adds during Fill is created here, which is what lets
			// GetdateRow cast its Table to this type.
			return new GetdateRow(rowBuilder);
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
			// One empty per-field table per column; the key must match the column name exactly or
			// lookups by field name return null.
			_fieldsCustomProperties.Add("Date", fieldHashtable);
		}

		/// <summary>Creates the columns of this typed view's datatable.</summary>
		protected override void InitClass()
		{
			this.TableName = "Getdate";
			// Read-only stops edits through the row setters after loading; a fetch can still fill
			// it because the data adapter loads rows past the read-only check.
			_columnDate = new DataColumn("Date", typeof(System.DateTime), null, MappingType.Element);
			_columnDate.ReadOnly = true;
			_columnDate.Caption = "Date";
			this.Columns.Add(_columnDate);
			// Called last so code that reacts to initialization sees the finished column set.
			OnInitialized();
		}

		/// <summary>Re-binds the column members to the columns of this datatable.</summary>
		private void InitMembers()
		{
			_columnDate = this.Columns["Date"];
		}

		/// <summary>Returns the type of the rows in this datatable.</summary>
		protected override Type GetRowType()
		{
			return typeof(GetdateRow);
		}

		/// <summary>Clones this datatable, including its structure.</summary>
		public override DataTable Clone()
		{
			// DataTable.Clone copies the structure through CreateInstance, but the column field
			// must be bound again to the copied column, not the source's.
			GetdateTypedView cloneToReturn = (GetdateTypedView)base.Clone();
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new, empty instance of this typed view.</summary>
		protected override DataTable CreateInstance()
		{
			// Clone and other framework copies call this, so it must return this exact type to
			// keep typed rows.
			return new GetdateTypedView();
		}
		#endregion
	
		#region Class Property Declarations
		/// <summary>Returns the amount of rows in this table.</summary>
		[Browsable(false)]
		public int Count
		{
			// Counts rows in memory, including rows marked deleted; use GetDbCount for the number
			// of rows in the database.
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
			get { return GetdateTypedView.CustomProperties; }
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
			get { return GetdateTypedView.FieldsCustomProperties; }
		}

		/// <summary>
		/// Throws IndexOutOfRangeException for an index outside 0 to Count - 1.
		/// </summary>
		public GetdateRow this[int index]
		{
			get { return (GetdateRow)this.Rows[index]; }
		}

		/// <summary>Returns a reference to the Date column of this TypedView. </summary>
		internal DataColumn DateColumn
		{
			get { return _columnDate; }
		}

		#endregion

	}
}
