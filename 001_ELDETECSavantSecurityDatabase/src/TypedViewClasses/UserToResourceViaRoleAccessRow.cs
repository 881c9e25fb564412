namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	#region Usings
	using System;
	using System.Data;
	using System.Data.Common;
	using System.Security.Permissions;
	using SD.LLBLGen.Pro.ORMSupportClasses;
	using ELDETEC.Savant.Security.Database;
	using ELDETEC.Savant.Security.Database.FactoryClasses;
	using ELDETEC.Savant.Security.Database.RelationClasses;
	using ELDETEC.Savant.Security.Database.HelperClasses;
	#endregion

	/// <summary>
	/// RowClass of the typed view 'UserToResourceViaRoleAccess'. <br/><br/>
	/// </summary>
	/// <remarks>Row of a strong typed data-table to contain fields with the alias name 'RC', or row is part of a view/function without a related table</remarks>
	public partial class UserToResourceViaRoleAccessRow : DataRow
	{
		// __LLBLGENPRO_USER_CODE_REGION_START AdditionalRowCode
		// __LLBLGENPRO_USER_CODE_REGION_END
		
		private UserToResourceViaRoleAccessTypedView _parent;
		
		#region Constructor
		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="rowBuilder">Object used to construct the contents of the row</param>
		protected internal UserToResourceViaRoleAccessRow(DataRowBuilder rowBuilder) : base(rowBuilder)
		{
			// Relies on this view being the table; NewRowFromBuilder there is the only place that
			// creates these rows.
			_parent = (UserToResourceViaRoleAccessTypedView)Table;
		}
		#endregion

		#region Class Property Declarations


		///<summary>
		/// Represents a strong-type getter/setter for the UserToken field. <br/><br/>
		///</summary>
		public System.Guid UserToken
		{
			get {
				// A NULL token reads as an empty Guid; check IsUserTokenNull to tell the two
				// apart.
				if(IsUserTokenNull())
				{
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));					
				}
				else
				{
					return (System.Guid)this[_parent.UserTokenColumn];
				}
			}
			set
			{
				// Columns are read-only, so this can throw once the row has been added to the
				// table.
				this[_parent.UserTokenColumn] = value;
			}
		}

		/// <summary>Returns true if the field UserToken's value is NULL.</summary>
		/// <returns>true if UserToken's value is NULL, false otherwise.</returns>
		public bool IsUserTokenNull()
		{
			return IsNull(_parent.UserTokenColumn);
		}
		/// <summary>Sets the field UserToken to the NULL value.</summary>
		public void SetUserTokenNull()
		{
			// DBNull marks NULL; read-only columns can reject it once the row is in the table.
			this[_parent.UserTokenColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the AllowType field. <br/><br/>
		///</summary>
		public System.Int32 AllowType
		{
			get {
				// NULL reads as zero, the same as a stored zero.
				if(IsAllowTypeNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));					
				}
				else
				{
					return (System.Int32)this[_parent.AllowTypeColumn];
				}
			}
			set
			{
				this[_parent.AllowTypeColumn] = value;
			}
		}

		/// <summary>Returns true if the field AllowType's value is NULL.</summary>
		/// <returns>true if AllowType's value is NULL, false otherwise.</returns>
		public bool IsAllowTypeNull()
		{
			return IsNull(_parent.AllowTypeColumn);
		}
		/// <summary>Sets the field AllowType to the NULL value.</summary>
		public void SetAllowTypeNull()
		{
			this[_parent.AllowTypeColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the DenyType field. <br/><br/>
		///</summary>
		public System.Int32 DenyType
		{
			get {
				// NULL deny type reads as zero as well.
				if(IsDenyTypeNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));					
				}
				else
				{
					return (System.Int32)this[_parent.DenyTypeColumn];
				}
			}
			set
			{
				this[_parent.DenyTypeColumn] = value;
			}
		}

		/// <summary>Returns true if the field DenyType's value is NULL.</summary>
		/// <returns>true if DenyType's value is NULL, false otherwise.</returns>
		public bool IsDenyTypeNull()
		{
			return IsNull(_parent.DenyTypeColumn);
		}
		/// <summary>Sets the field DenyType to the NULL value.</summary>
		public void SetDenyTypeNull()
		{
			this[_parent.DenyTypeColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the ResourceType field. <br/><br/>
		///</summary>
		public System.String ResourceType
		{
			get {
				if(IsResourceTypeNull())
				{
					return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));					
				}
				else
				{
					return (System.String)this[_parent.ResourceTypeColumn];
				}
			}
			set
			{
				this[_parent.ResourceTypeColumn] = value;
			}
		}

		/// <summary>Returns true if the field ResourceType's value is NULL.</summary>
		/// <returns>true if ResourceType's value is NULL, false otherwise.</returns>
		public bool IsResourceTypeNull()
		{
			return IsNull(_parent.ResourceTypeColumn);
		}
		/// <summary>Sets the field ResourceType to the NULL value.</summary>
		public void SetResourceTypeNull()
		{
			this[_parent.ResourceTypeColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the ResourcePrimaryID field. <br/><br/>
		///</summary>
		public System.Guid ResourcePrimaryID
		{
			get {
				// NULL resource identifier reads as an empty Guid.
				if(IsResourcePrimaryIDNull())
				{
					return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));					
				}
				else
				{
					return (System.Guid)this[_parent.ResourcePrimaryIDColumn];
				}
			}
			set
			{
				this[_parent.ResourcePrimaryIDColumn] = value;
			}
		}

		/// <summary>Returns true if the field ResourcePrimaryID's value is NULL.</summary>
		/// <returns>true if ResourcePrimaryID's value is NULL, false otherwise.</returns>
		public bool IsResourcePrimaryIDNull()
		{
			return IsNull(_parent.ResourcePrimaryIDColumn);
		}
		/// <summary>Sets the field ResourcePrimaryID to the NULL value.</summary>
		public void SetResourcePrimaryIDNull()
		{
			this[_parent.ResourcePrimaryIDColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the ResourceSecondaryID field. <br/><br/>
		///</summary>
		public System.String ResourceSecondaryID
		{
			get {
				if(IsResourceSecondaryIDNull())
				{
					return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));					
				}
				else
				{
					return (System.String)this[_parent.ResourceSecondaryIDColumn];
				}
			}
			set
			{
				this[_parent.ResourceSecondaryIDColumn] = value;
			}
		}

		/// <summary>Returns true if the field ResourceSecondaryID's value is NULL.</summary>
		/// <returns>true if ResourceSecondaryID's value is NULL, false otherwise.</returns>
		public bool IsResourceSecondaryIDNull()
		{
			return IsNull(_parent.ResourceSecondaryIDColumn);
		}
		/// <summary>Sets the field ResourceSecondaryID to the NULL value.</summary>
		public void SetResourceSecondaryIDNull()
		{
			this[_parent.ResourceSecondaryIDColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the ResourceTeritaryID field. <br/><br/>
		///</summary>
		public System.String ResourceTeritaryID
		{
			get {
				if(IsResourceTeritaryIDNull())
				{
					return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));					
				}
				else
				{
					return (System.String)this[_parent.ResourceTeritaryIDColumn];
				}
			}
			set
			{
				this[_parent.ResourceTeritaryIDColumn] = value;
			}
		}

		/// <summary>Returns true if the field ResourceTeritaryID's value is NULL.</summary>
		/// <returns>true if ResourceTeritaryID's value is NULL, false otherwise.</returns>
		public bool IsResourceTeritaryIDNull()
		{
			return IsNull(_parent.ResourceTeritaryIDColumn);
		}
		/// <summary>Sets the field ResourceTeritaryID to the NULL value.</summary>
		public void SetResourceTeritaryIDNull()
		{
			this[_parent.ResourceTeritaryIDColumn] = System.Convert.DBNull;
		}
		///<summary>
		/// Represents a strong-type getter/setter for the ResourceState field. <br/><br/>
		///</summary>
		public System.Int32 ResourceState
		{
			get {
				// NULL state reads as zero; use IsResourceStateNull to separate the cases.
				if(IsResourceStateNull())
				{
					return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));					
				}
				else
				{
					return (System.Int32)this[_parent.ResourceStateColumn];
				}
			}
			set
			{
				this[_parent.ResourceStateColumn] = value;
			}
		}

		/// <summary>Returns true if the field ResourceState's value is NULL.</summary>
		/// <returns>true if ResourceState's value is NULL, false otherwise.</returns>
		public bool IsResourceStateNull()
		{
			return IsNull(_parent.ResourceStateColumn);
		}
		/// <summary>Sets the field ResourceState to the NULL value.</summary>
		public void SetResourceStateNull()
		{
			this[_parent.ResourceStateColumn] = System.Convert.DBNull;
		}
	
		#endregion
	}
}
