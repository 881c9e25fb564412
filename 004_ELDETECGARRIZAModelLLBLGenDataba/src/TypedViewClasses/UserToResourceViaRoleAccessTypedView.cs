///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated using LLBLGen Pro version: 2.9.1.5
// Code is generated using language: C#
//////////////////////////////////////////////////////////////
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses
{
	/// <summary>Strongly Typed TypedView with most common resulting fields, to help you with parameterized queries</summary>
	[Serializable, DesignTimeVisible(true), ToolboxItem(true), DesignerCategory("Code")]
	public class UserToResourceViaRoleAccessTypedView : TypedViewBase<UserToResourceViaRoleAccessRow>, ITypedView
	{
		#region Class Member Declarations
		private const int AmountOfFields = 8;
		private DataColumn _columnUserToken;
		private DataColumn _columnAllowType;
		private DataColumn _columnDenyType;
		private DataColumn _columnResourceType;
		private DataColumn _columnResourcePrimaryId;
		private DataColumn _columnResourceSecondaryId;
		private DataColumn _columnResourceTeritaryId;
		private DataColumn _columnResourceState;
		/// <summary>
		/// These tables are static, so all instances share them. They are filled once by the static
		/// constructor, before any instance exists.
		/// </summary>
		private static Hashtable	_customProperties = null;
		private static Hashtable	_fieldsCustomProperties = null;
		#endregion
		
		#region Class Constructor
		/// <summary>Static CTor for setting up custom property Hashtables. Is executed before the first instance of this typed view class is created.</summary>
		static UserToResourceViaRoleAccessTypedView()
		{
			// This runs before the first instance is made, so CustomProperties and
			// FieldsCustomProperties are never null when read through an instance.
			SetupCustomPropertyHashtables();
		}

		/// <summary>CTor</summary>
		public UserToResourceViaRoleAccessTypedView() : base("UserToResourceViaRoleAccess")
		{
			// InitClass builds the columns and caches them in the fields the row properties read;
			// a row can't be read before this has run.
			InitClass();
		}

		/// <summary>Protected CTor for deserialization</summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected UserToResourceViaRoleAccessTypedView(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			// Deserialization restores the columns through the base constructor without running
			// InitClass, so the cached column fields start out null and must be looked up by name
			// here. The names used in InitMembers must match those given in InitClass exactly.
			InitMembers();
		}
		#endregion
		

		#region Custom Methods
		/// <summary>Fills itself with all rows it can find in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		public bool Fill()
		{
			// Passing 0 for the limit and for the page number and size matches the summary's "all
			// rows": no cap and no paging. Duplicates are allowed and there is no filter,
			// transaction or grouping.
			return Fill(0, null, true, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with all rows it can find in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			// Only the limit and the sort order vary here; every other argument takes the same
			// value as in the parameterless Fill.
			return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with all rows it can find in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		/// <param name="allowDuplicates">A value of true signals the persistence layer that duplicate rows in the resultset are allowed. A value of false will trigger a DISTINCT select to be generated when applicable (SelfServicing only). It's recommended to specify false, as this will result in less resultdata being fetched.</param>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
		}

		/// <summary>Fills itself with all rows it can find in the persistent storage</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		/// <param name="allowDuplicates">A value of true signals the persistence layer that duplicate rows in the resultset are allowed. A value of false will trigger a DISTINCT select to be generated when applicable (SelfServicing only). It's recommended to specify false, as this will result in less resultdata being fetched.</param>
		/// <param name="selectFilter">The select expression that has to be applied to this query.</param>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
		}

		/// <summary>Fills itself with all rows it can find in the persistent storage via the passed in transaction</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		/// <param name="allowDuplicates">A value of true signals the persistence layer that duplicate rows in the resultset are allowed. A value of false will trigger a DISTINCT select to be generated when applicable (SelfServicing only). It's recommended to specify false, as this will result in less resultdata being fetched.</param>
		/// <param name="selectFilter">The select expression that has to be applied to this query.</param>
		/// <param name="transactionToUse">Transaction to use.</param>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
		}

		/// <summary>Fills itself with all rows it can find in the persistent storage via the passed in transaction</summary>
		/// <returns>true if succeeded, false otherwise</returns>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		/// <param name="allowDuplicates">A value of true signals the persistence layer that duplicate rows in the resultset are allowed. A value of false will trigger a DISTINCT select to be generated when applicable (SelfServicing only). It's recommended to specify false, as this will result in less resultdata being fetched.</param>
		/// <param name="selectFilter">The select expression that has to be applied to this query.</param>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <param name="groupByClause">A group by expression, to group the resultset when using an aggregate</param>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
		{
			// The page number and size of 0 keep this overload unpaged; paging is only possible
			// through the full overload.
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
		}

		/// <summary>Fills itself with all rows it can found in the persistent storage using paging</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The order by specifications for the sorting, ORDER BY clauses. </param>
		/// <param name="allowDuplicates">A value of true signals the persistence layer that duplicate rows in the resultset are allowed. A value of false will trigger a DISTINCT select to be generated when applicable (SelfServicing only). It's recommended to specify false, as this will result in less resultdata being fetched.</param>
		/// <param name="selectFilter">The select expression that has to be applied to this query.</param>
		/// <param name="transactionToUse">Transaction to use.</param>
		/// <param name="groupByClause">A group by expression, to group the resultset when using an aggregate</param>
		/// <param name="pageNumber">The pagenumber to fetch.</param>
		/// <param name="pageSize">The pagesize, i.e. the number of rows to fetch.</param>
		/// <returns>true if succeeded, false otherwise</returns>
		public virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{
			// GetFields is virtual, so a subclass can change the selected fields without
			// overriding Fill.
			IEntityFields fieldsOfTypedView = GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// This table is passed as the destination, so the fetched rows are loaded into this
			// instance through NewRowFromBuilder. The relations argument is always null here, so
			// the view is queried on its own, without joins.
			return dao.GetMultiAsDataTable(fieldsOfTypedView, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		/// <summary>Returns the EntityFields representing the contents of this typed view. This method can be used by developers to set up a typed view instance in combination with all the properties of an EntityFields instance </summary>
		/// <returns>EntityFields</returns>
		public virtual IEntityFields GetFields()
		{
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaRoleAccessTypedView);
		}

		/// <summary>Selects rows from this typed view.</summary>
		/// <returns>A strong typed array with matching rows.</returns>
		public UserToResourceViaRoleAccessRow[] Select()
		{
			// The cast to the typed array holds because GetRowType reports
			// UserToResourceViaRoleAccessRow, so the array that DataTable.Select creates is
			// already of the typed row type.
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select();
		}

		/// <summary>Selects rows from this typed view.</summary>
		/// <param name="filterExpression">The expression used to filter which rows are selected.</param>
		/// <returns>A strong typed array with matching rows.</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression)
		{
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression);
		}
		
		/// <summary>Selects rows from this typed view.</summary>
		/// <param name="filterExpression">The expression used to filter which rows are selected.</param>
		/// <param name="sort">The column name sort order.</param>
		/// <returns>A strong typed array with matching rows.</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression, string sort)
		{
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression, sort);
		}
			
		/// <summary>Selects rows from this typed view.</summary>
		/// <param name="filterExpression">The expression used to filter which rows are selected.</param>
		/// <param name="sort">The column name sort order.</param>
		/// <param name="recordStates">The row state filter used.</param>
		/// <returns>A strong typed array with matching rows.</returns>
		public UserToResourceViaRoleAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			return (UserToResourceViaRoleAccessRow[])((DataTable)this).Select(filterExpression, sort, recordStates);
		}

		/// <summary>Gets the amount of rows in the persistent storage.</summary>
		/// <returns>Amount of rows found in the persistent storage, 0 if none found.</returns>
		public int GetDbCount()
		{
			// By default duplicates are allowed, which per the parameter docs gives the faster
			// count query, and no filter is applied, so every row in the view is counted.
			return GetDbCount(true, null);
		}
		
		/// <summary>Gets the amount of rows in the persistent storage.</summary>
		/// <param name="allowDuplicates">if set to true, a faster count query is used.</param>
		/// <returns>Amount of rows found in the persistent storage, 0 if none found.</returns>
		public int GetDbCount(bool allowDuplicates)
		{
			return GetDbCount(allowDuplicates, null);
		}

		/// <summary>Gets the amount of rows in the persistent storage, which correspond with the passed in filter.</summary>
		/// <param name="allowDuplicates">if set to true, a faster count query is used.</param>
		/// <param name="filter">The filter to base the count on. If not specified, all rows are counted.</param>
		/// <returns>
		/// Amount of rows found in the persistent storage, 0 if none found.
		/// </returns>
		public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
		{
			return GetDbCount(allowDuplicates, filter, null);
		}

		/// <summary>Gets the amount of rows in the persistent storage, which correspond with the passed in filter.</summary>
		/// <param name="allowDuplicates">if set to true, a faster count query is used.</param>
		/// <param name="filter">The filter to base the count on. If not specified, all rows are counted.</param>
		/// <param name="groupByClause">A groupByClause objects which groups the result set</param>
		/// <returns>
		/// Amount of rows found in the persistent storage, 0 if none found.
		/// </returns>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// The fields are built here directly rather than through the virtual GetFields, so
			// overriding GetFields changes what Fill selects but not what this count covers.
			IEntityFields fieldsOfTypedView = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToResourceViaRoleAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// The relations and the count field are passed as null; only the filter, the grouping
			// and the duplicates flag shape the count.
			return dao.GetDbCount(fieldsOfTypedView, null, filter, null, groupByClause, allowDuplicates);
		}

		/// <summary>Creates a new typed row during the build of the datatable during a Fill session by a dataadapter.</summary>
		/// <param name="rowBuilder">supplied row builder to pass to the typed row</param>
		/// <returns>the new typed datarow</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder)
		{
			// Fill builds rows through this method, so it must return the typed row. The casts in
			// the indexer and in Select depend on every row being a
			// UserToResourceViaRoleAccessRow.
			return new UserToResourceViaRoleAccessRow(rowBuilder);
		}

		/// <summary>Sets up the custom property hashtables for the typed view and its fields.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();

			// Each field gets its own new Hashtable, so no two fields share an entry.
			Hashtable fieldHashtable = null;
			fieldHashtable = new Hashtable();
			// The keys repeat the column names given in InitClass. Hashtable.Add throws on a
			// duplicate key, so each field name may appear only once here.
			_fieldsCustomProperties.Add("UserToken", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourcePrimaryId", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceSecondaryId", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceTeritaryId", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("ResourceState", fieldHashtable);
		}

		/// <summary>Initialize the datastructures.</summary>
		protected override void InitClass()
		{
			// This keeps the same table name that the constructor passes to the base.
			TableName = "UserToResourceViaRoleAccess";

			// Every column is ReadOnly because the table mirrors a view, and the column names are
			// what InitMembers and the field hashtables look up.
			_columnUserToken = new DataColumn("UserToken", typeof(System.Guid), null, MappingType.Element);
			_columnUserToken.ReadOnly = true;
			_columnUserToken.Caption = "UserToken";
			this.Columns.Add(_columnUserToken);

			_columnAllowType = new DataColumn("AllowType", typeof(System.Int32), null, MappingType.Element);
			_columnAllowType.ReadOnly = true;
			_columnAllowType.Caption = "AllowType";
			this.Columns.Add(_columnAllowType);

			_columnDenyType = new DataColumn("DenyType", typeof(System.Int32), null, MappingType.Element);
			_columnDenyType.ReadOnly = true;
			_columnDenyType.Caption = "DenyType";
			this.Columns.Add(_columnDenyType);

			_columnResourceType = new DataColumn("ResourceType", typeof(System.String), null, MappingType.Element);
			_columnResourceType.ReadOnly = true;
			_columnResourceType.Caption = "ResourceType";
			this.Columns.Add(_columnResourceType);

			_columnResourcePrimaryId = new DataColumn("ResourcePrimaryId", typeof(System.Guid), null, MappingType.Element);
			_columnResourcePrimaryId.ReadOnly = true;
			_columnResourcePrimaryId.Caption = "ResourcePrimaryId";
			this.Columns.Add(_columnResourcePrimaryId);

			_columnResourceSecondaryId = new DataColumn("ResourceSecondaryId", typeof(System.String), null, MappingType.Element);
			_columnResourceSecondaryId.ReadOnly = true;
			_columnResourceSecondaryId.Caption = "ResourceSecondaryId";
			this.Columns.Add(_columnResourceSecondaryId);

			_columnResourceTeritaryId = new DataColumn("ResourceTeritaryId", typeof(System.String), null, MappingType.Element);
			_columnResourceTeritaryId.ReadOnly = true;
			_columnResourceTeritaryId.Caption = "ResourceTeritaryId";
			this.Columns.Add(_columnResourceTeritaryId);

			_columnResourceState = new DataColumn("ResourceState", typeof(System.Int32), null, MappingType.Element);
			_columnResourceState.ReadOnly = true;
			_columnResourceState.Caption = "ResourceState";
			this.Columns.Add(_columnResourceState);
			// OnInitialized runs only after all eight columns exist, so any handler can rely on
			// the full schema.
			OnInitialized();
		}

		/// <summary>Initializes the members, after a clone action.</summary>
		private void InitMembers()
		{
			// A lookup by a name that is not in Columns returns null, which would break every row
			// property for that column.
			_columnUserToken = this.Columns["UserToken"];
			_columnAllowType = this.Columns["AllowType"];
			_columnDenyType = this.Columns["DenyType"];
			_columnResourceType = this.Columns["ResourceType"];
			_columnResourcePrimaryId = this.Columns["ResourcePrimaryId"];
			_columnResourceSecondaryId = this.Columns["ResourceSecondaryId"];
			_columnResourceTeritaryId = this.Columns["ResourceTeritaryId"];
			_columnResourceState = this.Columns["ResourceState"];
		}

		/// <summary>Return the type of the typed datarow</summary>
		/// <returns>returns the requested type</returns>
		protected override Type GetRowType()
		{
			return typeof(UserToResourceViaRoleAccessRow);
		}

		/// <summary>Clones this instance.</summary>
		/// <returns>A clone of this instance</returns>
		public override DataTable Clone()
		{
			// The base clone builds the copy through CreateInstance, so the cached column fields
			// must be re-pointed at the copy's own Columns; otherwise the copy's rows would read
			// and write through the original table's columns.
			UserToResourceViaRoleAccessTypedView cloneToReturn = ((UserToResourceViaRoleAccessTypedView)(base.Clone()));
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new instance of the DataTable class.</summary>
		/// <returns>a new instance of a datatable with this schema.</returns>
		protected override DataTable CreateInstance()
		{
			// The base Clone and the row building rely on this returning the typed view, not a
			// plain DataTable, so the copy gets the same schema from InitClass.
			return new UserToResourceViaRoleAccessTypedView();
		}
		#endregion
		
		#region Custom Properties
		/// <summary>Returns the Number of rows in this typed list</summary>
		[Browsable(false)]
		public int Count
		{
			// This counts only the rows loaded into memory by the last Fill, not the rows in the
			// database; use GetDbCount for that.
			get { return Rows.Count;}
		}

		/// <summary>Returns custom information for this typedView type</summary>
		public static Hashtable CustomProperties
		{
			get { return _customProperties;}
		}
	
		/// <summary>Returns custom information for this typedView type</summary>
		[Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType
		{
			// This is an instance path to the shared static table, so every instance returns the
			// same Hashtable object.
			get { return UserToResourceViaRoleAccessTypedView.CustomProperties;}
		}

		/// <summary>Returns custom information for the fields for this typedView type</summary>
		public static Hashtable FieldsCustomProperties
		{
			get { return _fieldsCustomProperties;}
		}

		/// <summary>Returns custom information for the fields for this typedView type</summary>
		[Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType
		{
			get { return UserToResourceViaRoleAccessTypedView.FieldsCustomProperties;}
		}

		/// <summary>Returns the strong typed row instance found at index</summary>
		public UserToResourceViaRoleAccessRow this[int index]
		{
			// An index outside 0 to Count - 1 throws from the Rows collection.
			get { return (UserToResourceViaRoleAccessRow)Rows[index]; }
		}
			
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn UserTokenColumn
		{
			get	{ return _columnUserToken;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn AllowTypeColumn
		{
			get	{ return _columnAllowType;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn DenyTypeColumn
		{
			get	{ return _columnDenyType;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn ResourceTypeColumn
		{
			get	{ return _columnResourceType;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn ResourcePrimaryIdColumn
		{
			get	{ return _columnResourcePrimaryId;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn ResourceSecondaryIdColumn
		{
			get	{ return _columnResourceSecondaryId;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn ResourceTeritaryIdColumn
		{
			get	{ return _columnResourceTeritaryId;	}
		}
		/// <summary>Returns the column object belonging to the requested columnname</summary>
		internal DataColumn ResourceStateColumn
		{
			get	{ return _columnResourceState;	}
		}
	
		#endregion
	}


	/// <summary>Strongly Typed DataRow for the typed view 'UserToResourceViaRoleAccess'.<br/><br/></summary>
	public class UserToResourceViaRoleAccessRow : DataRow
	{
		private UserToResourceViaRoleAccessTypedView	_parent;

		#region Class Constructor

		/// <summary>Creates a new UserToResourceViaRoleAccessRow</summary>
		/// <param name="rowBuilder"></param>
		protected internal UserToResourceViaRoleAccessRow(DataRowBuilder rowBuilder) : base(rowBuilder)
		{
			// A row holds its typed view so that every property can reach the cached columns. The
			// cast means this row type can only be built for a
			// UserToResourceViaRoleAccessTypedView, or a subclass of it.
			_parent = (UserToResourceViaRoleAccessTypedView)this.Table;
		}
		#endregion

		#region Class Property Declarations
		/// <summary>Gets / sets field UserToken.<br/><br/>Custom Properties: <br/>- PropertyName: UserToken<br/>- PropertyByteCount: 16<br/>- PropertyDataType: Guid<br/>- PropertyDefaultValue: Empty Guid<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.Guid UserToken
		{
			get 
			{ 
				// A database null is not returned as null. It is replaced with the type default
				// from TypeDefaultValue, so the result can't tell a null apart from a real value
				// equal to that default; call IsUserTokenNull first when the difference matters.
				if(IsUserTokenNull())
				{
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				else
				{
					return (System.Guid)this[_parent.UserTokenColumn]; 
				}
			}
			// The column is ReadOnly, so in ADO.NET assigning a value to a row that is already in
			// the table throws a ReadOnlyException; the same applies to the SetXNull methods.
			set { this[_parent.UserTokenColumn] = value; }
		}
		/// <summary>Returns true if the value inside the field UserToken is null</summary>
		public bool IsUserTokenNull()
		{
			return IsNull(_parent.UserTokenColumn);
		}
		/// <summary>Sets the value inside the field UserToken to null</summary>
		public void SetUserTokenNull()
		{
			// DBNull, not a C# null, is the value ADO.NET treats as null, so IsUserTokenNull
			// returns true after this call.
			this[_parent.UserTokenColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field AllowType.<br/><br/>Custom Properties: <br/>- PropertyName: AllowType<br/>- PropertyByteCount: 4<br/>- PropertyDataType: Int32<br/>- PropertyDefaultValue: 0<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.Int32 AllowType
		{
			get 
			{ 
				// As with UserToken, a null comes back as the Int32 default from TypeDefaultValue,
				// so use IsAllowTypeNull to tell a null apart from that value.
				if(IsAllowTypeNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				else
				{
					return (System.Int32)this[_parent.AllowTypeColumn]; 
				}
			}
			set { this[_parent.AllowTypeColumn] = value; }
		}
		/// <summary>Returns true if the value inside the field AllowType is null</summary>
		public bool IsAllowTypeNull()
		{
			return IsNull(_parent.AllowTypeColumn);
		}
		/// <summary>Sets the value inside the field AllowType to null</summary>
		public void SetAllowTypeNull()
		{
			this[_parent.AllowTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field DenyType.<br/><br/>Custom Properties: <br/>- PropertyName: DenyType<br/>- PropertyByteCount: 4<br/>- PropertyDataType: Int32<br/>- PropertyDefaultValue: 0<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.Int32 DenyType
		{
			get 
			{ 
				// As with UserToken, a null comes back as the Int32 default from TypeDefaultValue,
				// so use IsDenyTypeNull to tell a null apart from that value.
				if(IsDenyTypeNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				else
				{
					return (System.Int32)this[_parent.DenyTypeColumn]; 
				}
			}
			set { this[_parent.DenyTypeColumn] = value; }
		}
		/// <summary>Returns true if the value inside the field DenyType is null</summary>
		public bool IsDenyTypeNull()
		{
			return IsNull(_parent.DenyTypeColumn);
		}
		/// <summary>Sets the value inside the field DenyType to null</summary>
		public void SetDenyTypeNull()
		{
			this[_parent.DenyTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field ResourceType.<br/><br/>Custom Properties: <br/>- PropertyName: ResourceType<br/>- PropertyByteCount: 256<br/>- PropertyDataType: String<br/>- PropertyDefaultValue: empty string<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.String ResourceType
		{
			get 
			{ 
				// A null is mapped to whatever TypeDefaultValue gives for string, so check
				// IsResourceTypeNull rather than comparing the result.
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
		/// <summary>Returns true if the value inside the field ResourceType is null</summary>
		public bool IsResourceTypeNull()
		{
			return IsNull(_parent.ResourceTypeColumn);
		}
		/// <summary>Sets the value inside the field ResourceType to null</summary>
		public void SetResourceTypeNull()
		{
			this[_parent.ResourceTypeColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field ResourcePrimaryId.<br/><br/>Custom Properties: <br/>- PropertyName: ResourcePrimaryId<br/>- PropertyByteCount: 16<br/>- PropertyDataType: Guid<br/>- PropertyDefaultValue: Empty Guid<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.Guid ResourcePrimaryId
		{
			get 
			{ 
				// As with UserToken, a null comes back as the Guid default from TypeDefaultValue,
				// so use IsResourcePrimaryIdNull to tell a null apart from that value.
				if(IsResourcePrimaryIdNull())
				{
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				}
				else
				{
					return (System.Guid)this[_parent.ResourcePrimaryIdColumn]; 
				}
			}
			set { this[_parent.ResourcePrimaryIdColumn] = value; }
		}
		/// <summary>Returns true if the value inside the field ResourcePrimaryId is null</summary>
		public bool IsResourcePrimaryIdNull()
		{
			return IsNull(_parent.ResourcePrimaryIdColumn);
		}
		/// <summary>Sets the value inside the field ResourcePrimaryId to null</summary>
		public void SetResourcePrimaryIdNull()
		{
			this[_parent.ResourcePrimaryIdColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field ResourceSecondaryId.<br/><br/>Custom Properties: <br/>- PropertyName: ResourceSecondaryId<br/>- PropertyByteCount: 50<br/>- PropertyDataType: String<br/>- PropertyDefaultValue: empty string<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.String ResourceSecondaryId
		{
			get 
			{ 
				// A null is mapped to the string default from TypeDefaultValue, so use
				// IsResourceSecondaryIdNull to detect it.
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
		/// <summary>Returns true if the value inside the field ResourceSecondaryId is null</summary>
		public bool IsResourceSecondaryIdNull()
		{
			return IsNull(_parent.ResourceSecondaryIdColumn);
		}
		/// <summary>Sets the value inside the field ResourceSecondaryId to null</summary>
		public void SetResourceSecondaryIdNull()
		{
			this[_parent.ResourceSecondaryIdColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field ResourceTeritaryId.<br/><br/>Custom Properties: <br/>- PropertyName: ResourceTeritaryId<br/>- PropertyByteCount: 50<br/>- PropertyDataType: String<br/>- PropertyDefaultValue: empty string<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.String ResourceTeritaryId
		{
			get 
			{ 
				// A null is mapped to the string default from TypeDefaultValue, so use
				// IsResourceTeritaryIdNull to detect it.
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
		/// <summary>Returns true if the value inside the field ResourceTeritaryId is null</summary>
		public bool IsResourceTeritaryIdNull()
		{
			return IsNull(_parent.ResourceTeritaryIdColumn);
		}
		/// <summary>Sets the value inside the field ResourceTeritaryId to null</summary>
		public void SetResourceTeritaryIdNull()
		{
			this[_parent.ResourceTeritaryIdColumn] = System.Convert.DBNull;
		}

		/// <summary>Gets / sets field ResourceState.<br/><br/>Custom Properties: <br/>- PropertyName: ResourceState<br/>- PropertyByteCount: 4<br/>- PropertyDataType: Int32<br/>- PropertyDefaultValue: 0<br/>- PropertyHasDefaultValue: false<br/>- PropertyIsNullable: false<br/></summary>
		public System.Int32 ResourceState
		{
			get 
			{ 
				// As with UserToken, a null comes back as the Int32 default from TypeDefaultValue,
				// so use IsResourceStateNull to tell a null apart from that value.
				if(IsResourceStateNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				}
				else
				{
					return (System.Int32)this[_parent.ResourceStateColumn]; 
				}
			}
			set { this[_parent.ResourceStateColumn] = value; }
		}
		/// <summary>Returns true if the value inside the field ResourceState is null</summary>
		public bool IsResourceStateNull()
		{
			return IsNull(_parent.ResourceStateColumn);
		}
		/// <summary>Sets the value inside the field ResourceState to null</summary>
		public void SetResourceStateNull()
		{
			this[_parent.ResourceStateColumn] = System.Convert.DBNull;
		}
		#endregion
	}
}
