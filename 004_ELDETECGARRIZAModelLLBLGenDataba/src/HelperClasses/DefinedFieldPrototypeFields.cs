/*
 * Exposes the columns of DefinedFieldPrototypeEntity as static EntityField properties, each
 * mapping one DefinedFieldPrototypeFieldIndex member through EntityFieldFactory.Create on every
 * read.
 */
using System;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;

namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses
{
	/// <summary>Field Creation Class for entity DefinedFieldPrototypeEntity</summary>
	public class DefinedFieldPrototypeFields
	{
		#region Class Constructor

		/// <summary>CTor</summary>
		public DefinedFieldPrototypeFields()
		{
		}
		#endregion

		/// <summary>Returns field Id</summary>
		public static EntityField Id
		{
			// Nothing is cached: each access takes the factory's result for Id afresh and casts it
			// to EntityField, which throws InvalidCastException if the factory returns another
			// field type.
			get { return (EntityField)EntityFieldFactory.Create(DefinedFieldPrototypeFieldIndex.Id);}
		}
		
		/// <summary>Returns field Name</summary>
		public static EntityField Name
		{
			get { return (EntityField)EntityFieldFactory.Create(DefinedFieldPrototypeFieldIndex.Name);}
		}
		
		/// <summary>Returns field Type</summary>
		public static EntityField Type
		{
			// The property named Type shadows System.Type by simple name inside this class, so
			// code here that needs the system type must qualify it.
			get { return (EntityField)EntityFieldFactory.Create(DefinedFieldPrototypeFieldIndex.Type);}
		}
		
		/// <summary>Returns field DefaultValue</summary>
		public static EntityField DefaultValue
		{
			get { return (EntityField)EntityFieldFactory.Create(DefinedFieldPrototypeFieldIndex.DefaultValue);}
		}
		
		/// <summary>Returns field IsSystemField</summary>
		public static EntityField IsSystemField
		{
			get { return (EntityField)EntityFieldFactory.Create(DefinedFieldPrototypeFieldIndex.IsSystemField);}
		}
	}
}
