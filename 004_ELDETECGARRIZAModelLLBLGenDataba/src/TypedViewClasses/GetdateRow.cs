using System;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.TypedViewClasses
{
	/// <summary>
	/// DataRow class for the Getdate view.
	/// </summary>
	public class GetdateRow : System.Data.DataRow
	{
		// parent
		private GetdateTypedView _parent;

		/// <summary>CTor. Must not be private/internal</summary>
		protected internal GetdateRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) 
		{
			// Valid only because GetdateTypedView creates this row type; the cast throws on any
			// other table.
			_parent = (GetdateTypedView)this.Table;
		}


		/// <summary>Gets / sets value of Date.</summary>
		public System.DateTime Date
		{
			// A NULL Date reads as DateTime's default value, so check IsDateNull before treating
			// the value as real.
			get { if(this.IsDateNull()) return (System.DateTime)TypeDefaultValue.GetDefaultValue(typeof(System.DateTime));
				else return (System.DateTime)this[_parent.DateColumn]; 
			}
			set { this[_parent.DateColumn] = value; }
		}

		/// <summary>Returns true if the value of Date is NULL in the database. False otherwise.</summary>
		public bool IsDateNull()
		{
			return this.IsNull(_parent.DateColumn);
		}

		/// <summary>Sets the value of Date to NULL in the database.</summary>
		public void SetDateNull()
		{
			this[_parent.DateColumn] = System.Convert.DBNull;
		}



	}
}
