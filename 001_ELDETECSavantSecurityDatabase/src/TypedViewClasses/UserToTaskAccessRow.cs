using System;
using ELDETEC.Savant.Security.Database.HelperClasses;

namespace ELDETEC.Savant.Security.Database.TypedViewClasses
{
	/// <summary>
	/// DataRow class for the UserToTaskAccess view.
	/// </summary>
	public class UserToTaskAccessRow : System.Data.DataRow
	{
		// parent
		private UserToTaskAccessTypedView _parent;

		/// <summary>CTor. Must not be private/internal</summary>
		protected internal UserToTaskAccessRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) 
		{
			// The cast is valid only because the table's NewRowFromBuilder creates this row type;
			// creating it on another table throws InvalidCastException.
			_parent = (UserToTaskAccessTypedView)this.Table;
		}


		/// <summary>Gets / sets value of TaskName.</summary>
		public System.String TaskName
		{
			// A NULL TaskName comes back as the type default rather than DBNull, so call
			// IsTaskNameNull to tell NULL apart from a real value.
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



		/// <summary>Gets / sets value of UserToken.</summary>
		public System.Guid UserToken
		{
			// A NULL UserToken reads as the default Guid, which a caller cannot tell apart from a
			// stored empty Guid without IsUserTokenNull.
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



		/// <summary>Gets / sets value of AllowType.</summary>
		public System.Int32 AllowType
		{
			// A NULL AllowType reads as the Int32 default, so a NULL flag and a stored zero look
			// the same unless IsAllowTypeNull is checked.
			get { if(this.IsAllowTypeNull()) return (System.Int32)TypeDefaultValue.GetDefaultValue(typeof(System.Int32));
				else return (System.Int32)this[_parent.AllowTypeColumn]; 
			}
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
			// As with AllowType, a NULL DenyType and a stored zero read the same here.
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



	}
}
