using System;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	/// <summary>
	/// DataRow class for the UserToResourceViaTaskAccess view.
	/// </summary>
	public class UserToResourceViaTaskAccessRow : System.Data.DataRow
	{
		// parent
		private UserToResourceViaTaskAccessTypedView _parent;

		/// <summary>CTor. Must not be private/internal</summary>
		protected internal UserToResourceViaTaskAccessRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) 
		{
			// Valid only because UserToResourceViaTaskAccessTypedView creates this row type; on
			// any other table the cast throws.
			_parent = (UserToResourceViaTaskAccessTypedView)this.Table;
		}


		/// <summary>Gets / sets value of UserToken.</summary>
		public System.Guid UserToken
		{
			// A NULL UserToken reads as the default Guid, which looks the same as a stored empty
			// Guid; use IsUserTokenNull to tell them apart.
			get { if(this.IsUserTokenNull()) return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				else return (System.Guid)this[_parent.UserTokenColumn]; 
			}
			set { this[_parent.UserTokenColumn] = value; }
		}

		/// <summary>Returns true if the value of UserToken is NULL in the database. False otherwise.</summary>
		public bool IsUserTokenNull()
		{
			return this.IsNull(_parent.UserTokenColumn);
		}

		/// <summary>Sets the value of UserToken to NULL in the database.</summary>
		public void SetUserTokenNull()
		{
			this[_parent.UserTokenColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of TaskName.</summary>
		public System.String TaskName
		{
			// A NULL TaskName is returned as the string type default rather than DBNull.
			get { if(this.IsTaskNameNull()) return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));
				else return (System.String)this[_parent.TaskNameColumn]; 
			}
			set { this[_parent.TaskNameColumn] = value; }
		}

		/// <summary>Returns true if the value of TaskName is NULL in the database. False otherwise.</summary>
		public bool IsTaskNameNull()
		{
			return this.IsNull(_parent.TaskNameColumn);
		}

		/// <summary>Sets the value of TaskName to NULL in the database.</summary>
		public void SetTaskNameNull()
		{
			this[_parent.TaskNameColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of AllowType.</summary>
		public System.Int32 AllowType
		{
			// A NULL AllowType reads as the Int32 default, so it looks the same as a stored zero.
			get { if(this.IsAllowTypeNull()) return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				else return (System.Int32)this[_parent.AllowTypeColumn]; 
			}
			// The column is read-only, so this setter throws once the row is in the table.
			set { this[_parent.AllowTypeColumn] = value; }
		}

		/// <summary>Returns true if the value of AllowType is NULL in the database. False otherwise.</summary>
		public bool IsAllowTypeNull()
		{
			return this.IsNull(_parent.AllowTypeColumn);
		}

		/// <summary>Sets the value of AllowType to NULL in the database.</summary>
		public void SetAllowTypeNull()
		{
			this[_parent.AllowTypeColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of DenyType.</summary>
		public System.Int32 DenyType
		{
			// A NULL DenyType reads the same as a stored zero; check IsDenyTypeNull when NULL must
			// be treated differently.
			get { if(this.IsDenyTypeNull()) return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				else return (System.Int32)this[_parent.DenyTypeColumn]; 
			}
			set { this[_parent.DenyTypeColumn] = value; }
		}

		/// <summary>Returns true if the value of DenyType is NULL in the database. False otherwise.</summary>
		public bool IsDenyTypeNull()
		{
			return this.IsNull(_parent.DenyTypeColumn);
		}

		/// <summary>Sets the value of DenyType to NULL in the database.</summary>
		public void SetDenyTypeNull()
		{
			this[_parent.DenyTypeColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of ResourceType.</summary>
		public System.String ResourceType
		{
			get { if(this.IsResourceTypeNull()) return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));
				else return (System.String)this[_parent.ResourceTypeColumn]; 
			}
			set { this[_parent.ResourceTypeColumn] = value; }
		}

		/// <summary>Returns true if the value of ResourceType is NULL in the database. False otherwise.</summary>
		public bool IsResourceTypeNull()
		{
			return this.IsNull(_parent.ResourceTypeColumn);
		}

		/// <summary>Sets the value of ResourceType to NULL in the database.</summary>
		public void SetResourceTypeNull()
		{
			this[_parent.ResourceTypeColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of ResourcePrimaryID.</summary>
		public System.Guid ResourcePrimaryID
		{
			// A NULL ResourcePrimaryID reads as the default Guid.
			get { if(this.IsResourcePrimaryIDNull()) return (System.Guid)TypeDefaultValue.GetDefaultValue(typeof(System.Guid));
				else return (System.Guid)this[_parent.ResourcePrimaryIDColumn]; 
			}
			set { this[_parent.ResourcePrimaryIDColumn] = value; }
		}

		/// <summary>Returns true if the value of ResourcePrimaryID is NULL in the database. False otherwise.</summary>
		public bool IsResourcePrimaryIDNull()
		{
			return this.IsNull(_parent.ResourcePrimaryIDColumn);
		}

		/// <summary>Sets the value of ResourcePrimaryID to NULL in the database.</summary>
		public void SetResourcePrimaryIDNull()
		{
			this[_parent.ResourcePrimaryIDColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of ResourceTeritaryID.</summary>
		public System.String ResourceTeritaryID
		{
			get { if(this.IsResourceTeritaryIDNull()) return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));
				else return (System.String)this[_parent.ResourceTeritaryIDColumn]; 
			}
			set { this[_parent.ResourceTeritaryIDColumn] = value; }
		}

		/// <summary>Returns true if the value of ResourceTeritaryID is NULL in the database. False otherwise.</summary>
		public bool IsResourceTeritaryIDNull()
		{
			return this.IsNull(_parent.ResourceTeritaryIDColumn);
		}

		/// <summary>Sets the value of ResourceTeritaryID to NULL in the database.</summary>
		public void SetResourceTeritaryIDNull()
		{
			this[_parent.ResourceTeritaryIDColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of ResourceState.</summary>
		public System.Int32 ResourceState
		{
			// A NULL ResourceState reads as the Int32 default, which looks the same as a stored
			// zero.
			get { if(this.IsResourceStateNull()) return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				else return (System.Int32)this[_parent.ResourceStateColumn]; 
			}
			set { this[_parent.ResourceStateColumn] = value; }
		}

		/// <summary>Returns true if the value of ResourceState is NULL in the database. False otherwise.</summary>
		public bool IsResourceStateNull()
		{
			return this.IsNull(_parent.ResourceStateColumn);
		}

		/// <summary>Sets the value of ResourceState to NULL in the database.</summary>
		public void SetResourceStateNull()
		{
			this[_parent.ResourceStateColumn] = System.Convert.DBNull;
		}



		/// <summary>Gets / sets value of ResourceSecondaryID.</summary>
		public System.String ResourceSecondaryID
		{
			get { if(this.IsResourceSecondaryIDNull()) return (System.String)TypeDefaultValue.GetDefaultValue(typeof(System.String));
				else return (System.String)this[_parent.ResourceSecondaryIDColumn]; 
			}
			set { this[_parent.ResourceSecondaryIDColumn] = value; }
		}

		/// <summary>Returns true if the value of ResourceSecondaryID is NULL in the database. False otherwise.</summary>
		public bool IsResourceSecondaryIDNull()
		{
			return this.IsNull(_parent.ResourceSecondaryIDColumn);
		}

		/// <summary>Sets the value of ResourceSecondaryID to NULL in the database.</summary>
		public void SetResourceSecondaryIDNull()
		{
			this[_parent.ResourceSecondaryIDColumn] = System.Convert.DBNull;
		}



	}
}
