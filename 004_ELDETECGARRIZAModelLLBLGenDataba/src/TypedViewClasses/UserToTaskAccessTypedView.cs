///////////////////////////////////////////////////////////////
// This is generated code. 
//////////////////////////////////////////////////////////////
// Code is generated on: 
// Code is generated using LLBLGen Pro version: 2.9.1.5
///////////////////////////////////////////////////////////////
namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses
{
	using System;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using System.Data;
	using System.Collections;
	using System.Runtime.Serialization;
	using ELDETEC.GARRIZA.Model.LLBLGen.Database.DaoClasses;
	using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
	

	/// <summary>TypedView class for the 'UserToTaskAccess' view firing the exposed TypedListDAO queries, using the selection, filters and/or relations specified in the database.</summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	[System.ComponentModel.DesignTimeVisible(true)]
	[System.ComponentModel.ToolboxItem(true)]
	public class UserToTaskAccessTypedView : TypedViewBase<UserToTaskAccessRow>, ITypedView
	{
		/// <summary>
		/// Must match the four columns built in InitClass and the four real members of
		/// UserToTaskAccessFieldIndex.
		/// </summary>
		private const int AmountOfFields = 4;
		private DataColumn _columnTaskName;
		private DataColumn _columnUserToken;
		private DataColumn _columnAllowType;
		private DataColumn _columnDenyType;
		private static Hashtable _customProperties;
		private static Hashtable _fieldsCustomProperties;

		#region Class Constructors
		/// <summary>
		/// Runs once per AppDomain before first use, so the two static hashtables exist before any
		/// instance or static property reads them. All instances share them.
		/// </summary>
		static UserToTaskAccessTypedView()
		{
			SetupCustomPropertyHashtables();
		}

		/// <summary>Creates a new, empty, UserToTaskAccessTypedView class.</summary>
		public UserToTaskAccessTypedView() : base("UserToTaskAccess")
		{
			// Builds the four columns that the row accessors and the field factory rely on. The
			// view is empty until Fill runs.
			InitClass();
		}
		
		/// <summary>Protected constructor for deserialization.</summary>
		protected UserToTaskAccessTypedView(SerializationInfo info, StreamingContext context) : base((SerializationInfo)info, (StreamingContext)context)
		{
			// The base constructor has already restored the columns from the serialized data, so
			// only the field references are re-bound here. Calling InitClass instead would add
			// each column a second time, and DataTable rejects duplicate column names.
			InitMembers();
		}
		#endregion

		#region Public Methods
		/// <summary>Fills this instance with data from the database, using this instance's selection and sorting parameters</summary>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill()
		{
			// A max of 0 and page number and size of 0 mean no row limit and no paging. Duplicates
			// are allowed and no filter, sort, group-by or transaction is used.
			return Fill(0L, null, true, null, null, null, 0, 0);
		}

		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload.
		/// The query will return all the data available.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, true, null, null, null, 0, 0);
		}
		
		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload.
		/// The query will return all the data available.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, null, null, null, 0, 0);
		}
		
		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload.
		/// The query will be limited to the specified max returned rows.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="selectFilter">The select filter to use for this retrieval.</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, null, null, 0, 0);
		}
		
		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="selectFilter">The select filter to use for this retrieval.</param>
		/// <param name="transactionToUse">A transaction to use during the fetch.</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, null, 0, 0);
		}
		
		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="selectFilter">The select filter to use for this retrieval.</param>
		/// <param name="transactionToUse">A transaction to use during the fetch.</param>
		/// <param name="groupByClause">The group by to apply in the fetch.</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause)
		{
			return Fill(maxNumberOfItemsToReturn, sortClauses, allowDuplicates, selectFilter, transactionToUse, groupByClause, 0, 0);
		}

		/// <summary>Fills this instance with data from the database, using the specified paramters for result selection and sorting.
		/// This instance's selection and sorting parameters are ignored in this overload. Uses SQL Paging.</summary>
		/// <param name="maxNumberOfItemsToReturn">The maximum number of items to return with this retrieval query.</param>
		/// <param name="sortClauses">The sort clauses for the query to execute.</param>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="selectFilter">The select filter to use for this retrieval.</param>
		/// <param name="transactionToUse">A transaction to use during the fetch.</param>
		/// <param name="groupByClause">The group by to apply in the fetch.</param>
		/// <param name="pageNumber">The page number to retrieve</param>
		/// <param name="pageSize">The page size to retrieve</param>
		/// <returns>true if the method retrieved at least one row, false if not.</returns>
		public virtual bool Fill(long maxNumberOfItemsToReturn, ISortExpression sortClauses, bool allowDuplicates, IPredicate selectFilter, ITransaction transactionToUse, IGroupByCollection groupByClause, int pageNumber, int pageSize)
		{		
			IEntityFields fieldsToSelect = GetFields();
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// Passes this instance as the DataTable to load. The null is the relations argument,
			// which the view does not need. Returns true only if at least one row came back.
			return dao.GetMultiAsDataTable(fieldsToSelect, this, maxNumberOfItemsToReturn, sortClauses, selectFilter, null, allowDuplicates, groupByClause, transactionToUse, pageNumber, pageSize);
		}

		/// <summary>Returns the IEntityFields object with the correct fields to pass to the dynamic list or typed list generator to make it correctly
		/// build the intended resultset.</summary>
		/// <returns>IEntityFields object ready to use for the typedlist/dynamic list call.</returns>
		public virtual IEntityFields GetFields()
		{
			// The factory is keyed on the typed-view type, so the fields it returns must match the
			// four columns built in InitClass.
			return EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToTaskAccessTypedView);
		}

		/// <summary>Performs a select action on the current instance with the specified filter, sort and record states</summary>
		/// <returns>filtered and sorted rows</returns>
		public new UserToTaskAccessRow[] Select()
		{
			// The cast succeeds because GetRowType makes the runtime array element type
			// UserToTaskAccessRow.
			return (UserToTaskAccessRow[])base.Select();
		}

		/// <summary>Performs a select action on the current instance with the specified filter, sort and record states</summary>
		/// <param name="filterExpression">The filter expression for the select</param>
		/// <returns>filtered and sorted rows</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression)
		{
			return (UserToTaskAccessRow[])base.Select(filterExpression);
		}
		
		/// <summary>Performs a select action on the current instance with the specified filter, sort and record states</summary>
		/// <param name="filterExpression">The filter expression for the select</param>
		/// <param name="sort">The sort expression for the select</param>
		/// <returns>filtered and sorted rows</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression, string sort)
		{
			return (UserToTaskAccessRow[])base.Select(filterExpression, sort);
		}

		/// <summary>Performs a select action on the current instance with the specified filter, sort and record states</summary>
		/// <param name="filterExpression">The filter expression for the select</param>
		/// <param name="sort">The sort expression for the select</param>
		/// <param name="recordStates">The record states for the select</param>
		/// <returns>filtered and sorted rows</returns>
		public new UserToTaskAccessRow[] Select(string filterExpression, string sort, DataViewRowState recordStates)
		{
			return (UserToTaskAccessRow[])base.Select(filterExpression, sort, recordStates);
		}
		
		/// <summary>Determines the amount of rows present in the database using the filter specified</summary>
		/// <returns>Amount of rows available in the database</returns>
		public int GetDbCount()
		{
			return GetDbCount(true, null);
		}

		/// <summary>Determines the amount of rows present in the database using the filter specified</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <returns>Amount of rows available in the database</returns>
		public int GetDbCount(bool allowDuplicates)
		{
			return GetDbCount(allowDuplicates, null);
		}

		/// <summary>Determines the amount of rows present in the database using the filter specified</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="filter">The filter to be used during the count</param>
		/// <returns>Amount of rows available in the database</returns>
		public int GetDbCount(bool allowDuplicates, IPredicateExpression filter)
		{
			return GetDbCount(allowDuplicates, filter, null);
		}
		
		/// <summary>Determines the amount of rows present in the database using the filter and bucket specified</summary>
		/// <param name="allowDuplicates">Flag to allow duplicate rows to be returned. If set to false the result of the retrieval will not contain any duplicate rows.</param>
		/// <param name="filter">The filter to be used during the count</param>
		/// <param name="groupByClause">The group by to apply in the fetch.</param>
		/// <returns>Amount of rows available in the database</returns>
		public virtual int GetDbCount(bool allowDuplicates, IPredicateExpression filter, GroupByCollection groupByClause)
		{
			// Builds the field set directly from the factory rather than through the virtual
			// GetFields. A subclass overriding GetFields therefore changes Fill but not the count.
			IEntityFields fieldsToSelect = EntityFieldsFactory.CreateTypedViewEntityFieldsObject(TypedViewType.UserToTaskAccessTypedView);
			TypedListDAO dao = DAOFactory.CreateTypedListDAO();
			// No DataTable is passed because only a scalar count is returned. The count reflects
			// the database, not the rows already loaded here.
			return dao.GetDbCount(fieldsToSelect, null, filter, null, groupByClause, allowDuplicates);
		}
		#endregion

		#region Class Private and Protected Methods
		/// <summary>Creates a new instance of the typed row, using the specified row builder.</summary>
		/// <param name="rowBuilder">The row builder to use.</param>
		/// <returns>A new UserToTaskAccessRow instance.</returns>
		protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder)
		{
			// Every row added to this table is created here. This guarantees each row's Table is a
			// UserToTaskAccessTypedView, which the row constructor casts to.
			return new UserToTaskAccessRow(rowBuilder);
		}

		/// <summary>Initializes the hashtables for the typed view type and typed view field custom properties.</summary>
		private static void SetupCustomPropertyHashtables()
		{
			// Static property getters return these tables, so they must exist before any caller
			// reads CustomProperties.
			_customProperties = new Hashtable();
			_fieldsCustomProperties = new Hashtable();
			Hashtable fieldHashtable = null;
			// Each field gets a separate, empty hashtable; entries are not shared between fields.
			fieldHashtable = new Hashtable();
			// Keys must equal the column names TaskName, UserToken, AllowType and DenyType, so
			// each field finds its own custom-property table.
			_fieldsCustomProperties.Add("TaskName", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("UserToken", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("AllowType", fieldHashtable);
			fieldHashtable = new Hashtable();
			_fieldsCustomProperties.Add("DenyType", fieldHashtable);
		}

		/// <summary>Initializes the columns of this typed view.</summary>
		protected override void InitClass()
		{
			// Name of the database view this table mirrors; it is also used as the DataTable name
			// in serialization and cloning.
			base.TableName = "UserToTaskAccess";
			_columnTaskName = new DataColumn("TaskName", typeof(System.String), null, MappingType.Element);
			// ReadOnly columns make DataRow reject a changed value on a row that already belongs
			// to the table. The data is meant to be read from the view, not edited.
			_columnTaskName.ReadOnly = true;
			_columnTaskName.Caption = "TaskName";
			base.Columns.Add(_columnTaskName);
			// UserToken is a Guid, mapped from a UniqueIdentifier column.
			_columnUserToken = new DataColumn("UserToken", typeof(System.Guid), null, MappingType.Element);
			_columnUserToken.ReadOnly = true;
			_columnUserToken.Caption = "UserToken";
			base.Columns.Add(_columnUserToken);
			// AllowType and DenyType are Int32 values read as stored; their meaning is defined by
			// the view, not here.
			_columnAllowType = new DataColumn("AllowType", typeof(System.Int32), null, MappingType.Element);
			_columnAllowType.ReadOnly = true;
			_columnAllowType.Caption = "AllowType";
			base.Columns.Add(_columnAllowType);
			_columnDenyType = new DataColumn("DenyType", typeof(System.Int32), null, MappingType.Element);
			_columnDenyType.ReadOnly = true;
			_columnDenyType.Caption = "DenyType";
			base.Columns.Add(_columnDenyType);
			// Extension hook called after all columns exist, so overrides can rely on the column
			// fields being set.
			OnInitialized();
		}

		/// <summary>Initializes the column members from the columns present in this typed view.</summary>
		private void InitMembers()
		{
			// Looks columns up by name, so these strings must stay identical to the names used in
			// InitClass.
			_columnTaskName = base.Columns["TaskName"];
			_columnUserToken = base.Columns["UserToken"];
			_columnAllowType = base.Columns["AllowType"];
			_columnDenyType = base.Columns["DenyType"];
		}

		/// <summary>Returns the type of the rows of this typed view.</summary>
		/// <returns>The type of UserToTaskAccessRow.</returns>
		protected override Type GetRowType()
		{
			// DataTable builds the arrays returned by Select from this type. That is what makes
			// the casts in the Select overloads valid; if it returned DataRow, those casts would
			// throw InvalidCastException.
			return typeof(UserToTaskAccessRow);
		}

		/// <summary>Clones this instance.</summary>
		/// <returns>A clone of this instance.</returns>
		public override DataTable Clone()
		{
			UserToTaskAccessTypedView cloneToReturn = ((UserToTaskAccessTypedView)(base.Clone()));
			// The clone has its own column objects, so the cached column fields must point at
			// them. Without this, the clone's rows would index columns that belong to the source
			// table.
			cloneToReturn.InitMembers();
			return cloneToReturn;
		}

		/// <summary>Creates a new instance of this typed view.</summary>
		/// <returns>A new UserToTaskAccessTypedView instance.</returns>
		protected override DataTable CreateInstance()
		{
			// Called by the base Clone, so the clone starts from a fresh instance and runs
			// InitClass like any new view.
			return new UserToTaskAccessTypedView();
		}
		#endregion
		
		#region Class Property Declarations
		/// <summary>Returns the amount of typed rows in this view. This method is identical to the Count property (in VB.NET, the Count property
		/// is the default property of the collection. This method returns all rows as strong typed instances.</summary>
		/// <returns>The amount of contained rows as strong typed instances.</returns>
		[System.ComponentModel.Browsable(false)]
		public int Count { get { return base.Rows.Count;} }
		
		/// <summary>Returns the static CustomProperty collection for the typedview. Is only used to set up the type specific property hashtables. You can't
		/// use this property to altar the CustomProperties collection at runtime. For runtime CustomProperty manipulation, see the CustomProperties property.</summary>
		public static Hashtable CustomProperties { get { return _customProperties;}}
		
		/// <summary>Returns the custom properties for this instance (hence it's not static). See remarks for more info.</summary>
		/// <remarks>The reason to have instance properties as well as static ones is that these can then be overruled by derived classes. </remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable CustomPropertiesOfType { get { return CustomProperties;}}
		
		/// <summary>Returns the static FieldsCustomProperty collection for the typedview. Is only used to set up the type specific property hashtables. You can't
		/// use this property to altar the FieldsCustomProperties collection at runtime. For runtime FieldsCustomProperty manipulation, see the FieldsCustomProperties
		/// property, and the FieldCustomProperties property on IEntityFields instances.</summary>
		public static Hashtable FieldsCustomProperties { get { return _fieldsCustomProperties;}}
		
		/// <summary>Returns the custom properties for the fields for this instance (hence it's not static). See remarks for more info.</summary>
		/// <remarks>The reason to have instance properties as well as static ones is that these can then be overruled by derived classes. </remarks>
		[System.ComponentModel.Browsable(false)]
		public virtual Hashtable FieldsCustomPropertiesOfType { get { return FieldsCustomProperties;}}
	
		/// <summary>Returns the UserToTaskAccessRow with the specified index</summary>
		public UserToTaskAccessRow this[int index] { get{ return (UserToTaskAccessRow)base.Rows[index];} }

		/// <summary>Gets the DataColumn object which represents TypedView field 'UserToTaskAccess.TaskName'</summary>
		internal DataColumn TaskNameColumn { get { return _columnTaskName;} }
		/// <summary>Gets the DataColumn object which represents TypedView field 'UserToTaskAccess.UserToken'</summary>
		internal DataColumn UserTokenColumn { get { return _columnUserToken;} }
		/// <summary>Gets the DataColumn object which represents TypedView field 'UserToTaskAccess.AllowType'</summary>
		internal DataColumn AllowTypeColumn { get { return _columnAllowType;} }
		/// <summary>Gets the DataColumn object which represents TypedView field 'UserToTaskAccess.DenyType'</summary>
		internal DataColumn DenyTypeColumn { get { return _columnDenyType;} }
		#endregion
	}

	/// <summary>Typed Datarow for the typed datatable 'UserToTaskAccess'</summary>
	public class UserToTaskAccessRow : System.Data.DataRow
	{
		/// <summary>
		/// Cached so every accessor reaches the typed column objects without casting Table each
		/// time.
		/// </summary>
		private UserToTaskAccessTypedView	_parent;

		/// <summary>Creates a new UserToTaskAccessRow instance.</summary>
		/// <param name="rowBuilder">The row builder to use.</param>
		protected internal UserToTaskAccessRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder)
		{
			// Table is already set by the row builder, and NewRowFromBuilder guarantees its type.
			_parent = ((UserToTaskAccessTypedView)(this.Table));
		}

		#region Class Property Declarations
		/// <summary>Gets / sets the value of the TypedView field TaskName</summary>
		/// <remarks>Mapped on view field: "UserToTaskAccess.TaskName"<br/>Table field type characteristics (type, precision, scale, length): VarChar, 0, 0, 250</remarks>
		public System.String TaskName
		{
			// A NULL value yields whatever TypeDefaultValue returns for String. Use IsTaskNameNull
			// when a stored NULL must be told apart from that value.
			get { if(IsTaskNameNull()) { return (System.String)ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.String));} else {return (System.String)this[_parent.TaskNameColumn];}}
			set { this[_parent.TaskNameColumn] = value;}
		}
		
		/// <summary>Checks if the value of field TaskName is NULL</summary>
		/// <returns></returns>
		public bool IsTaskNameNull() { return IsNull(_parent.TaskNameColumn);}
		
		/// <summary>Sets the value of field TaskName to NULL</summary>
		public void SetTaskNameNull() { this[_parent.TaskNameColumn] = System.Convert.DBNull;}

		/// <summary>Gets / sets the value of the TypedView field UserToken</summary>
		/// <remarks>Mapped on view field: "UserToTaskAccess.UserToken"<br/>Table field type characteristics (type, precision, scale, length): UniqueIdentifier, 0, 0, 0</remarks>
		public System.Guid UserToken
		{
			// A NULL yields TypeDefaultValue's Guid default, which may look like a real token.
			// Check IsUserTokenNull before trusting the value.
			get { if(IsUserTokenNull()) { return (System.Guid)ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Guid));} else {return (System.Guid)this[_parent.UserTokenColumn];}}
			set { this[_parent.UserTokenColumn] = value;}
		}
		
		/// <summary>Checks if the value of field UserToken is NULL</summary>
		/// <returns></returns>
		public bool IsUserTokenNull() { return IsNull(_parent.UserTokenColumn);}
		
		/// <summary>Sets the value of field UserToken to NULL</summary>
		public void SetUserTokenNull() { this[_parent.UserTokenColumn] = System.Convert.DBNull;}

		/// <summary>Gets / sets the value of the TypedView field AllowType</summary>
		/// <remarks>Mapped on view field: "UserToTaskAccess.AllowType"<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0</remarks>
		public System.Int32 AllowType
		{
			// A NULL yields TypeDefaultValue's Int32 default, so a missing permission and that
			// value read the same. Test IsAllowTypeNull first.
			get { if(IsAllowTypeNull()) { return (System.Int32)ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Int32));} else {return (System.Int32)this[_parent.AllowTypeColumn];}}
			set { this[_parent.AllowTypeColumn] = value;}
		}
		
		/// <summary>Checks if the value of field AllowType is NULL</summary>
		/// <returns></returns>
		public bool IsAllowTypeNull() { return IsNull(_parent.AllowTypeColumn);}
		
		/// <summary>Sets the value of field AllowType to NULL</summary>
		public void SetAllowTypeNull() { this[_parent.AllowTypeColumn] = System.Convert.DBNull;}

		/// <summary>Gets / sets the value of the TypedView field DenyType</summary>
		/// <remarks>Mapped on view field: "UserToTaskAccess.DenyType"<br/>Table field type characteristics (type, precision, scale, length): Int, 0, 0, 0</remarks>
		public System.Int32 DenyType
		{
			// As for AllowType, a NULL DenyType is indistinguishable from the default unless
			// IsDenyTypeNull is checked.
			get { if(IsDenyTypeNull()) { return (System.Int32)ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses.TypeDefaultValue.GetDefaultValue(typeof(System.Int32));} else {return (System.Int32)this[_parent.DenyTypeColumn];}}
			set { this[_parent.DenyTypeColumn] = value;}
		}
		
		/// <summary>Checks if the value of field DenyType is NULL</summary>
		/// <returns></returns>
		public bool IsDenyTypeNull() { return IsNull(_parent.DenyTypeColumn);}
		
		/// <summary>Sets the value of field DenyType to NULL</summary>
		public void SetDenyTypeNull() { this[_parent.DenyTypeColumn] = System.Convert.DBNull;}
		
		#endregion
	}
}
