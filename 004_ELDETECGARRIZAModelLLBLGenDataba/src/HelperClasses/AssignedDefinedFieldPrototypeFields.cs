/*
 * Gives each column of AssignedDefinedFieldPrototypeEntity a static EntityField property. Each
 * property is built on demand by passing one AssignedDefinedFieldPrototypeFieldIndex member to
 * EntityFieldFactory.Create; the class keeps no fields of its own.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity AssignedDefinedFieldPrototypeEntity</summary>
	public class AssignedDefinedFieldPrototypeFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public AssignedDefinedFieldPrototypeFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// Every read calls the factory again rather than returning a cached field. The
			// explicit cast throws InvalidCastException if Create yields a field of another type.
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.Id);}
		}
		
		/// <summary>Returns field DefinedFieldPrototypeId</summary>
		public static EntityField DefinedFieldPrototypeId
		{
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.DefinedFieldPrototypeId);}
		}
		
		/// <summary>Returns field IsObligatory</summary>
		public static EntityField IsObligatory
		{
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.IsObligatory);}
		}
		
		/// <summary>Returns field Index</summary>
		public static EntityField Index
		{
			// Index is the property name for the enum member
			// AssignedDefinedFieldPrototypeFieldIndex.Index, not a position in the field set.
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.Index);}
		}
		
		/// <summary>Returns field DefaultValue</summary>
		public static EntityField DefaultValue
		{
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.DefaultValue);}
		}
		
		/// <summary>Returns field IsSystemAssigned</summary>
		public static EntityField IsSystemAssigned
		{
			get { return (EntityField)EntityFieldFactory.Create(AssignedDefinedFieldPrototypeFieldIndex.IsSystemAssigned);}
		}
	}
}
