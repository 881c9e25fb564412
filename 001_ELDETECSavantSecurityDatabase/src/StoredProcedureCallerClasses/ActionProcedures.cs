using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.Security.Database.FactoryClasses;

namespace ELDETEC.Savant.Security.Database.StoredProcedureCallerClasses
{
	/// <summary>
	/// Class for calling action based stored procedures. These procedures do not return standard resultsets, but will return a value equal to the
	/// number of rows affected.<br/><br/>
	/// Generated code, do not modify.<br/>
	/// Created by: LLBLGen Pro v2.6.
	/// </summary>
	public class ActionProcedures
	{
		#region Class Member Declarations
		#endregion

		/// <summary>private CTor so no instance can be created.</summary>
		private ActionProcedures()
		{
		}
	}
}
