using ELDETEC.Savant.Collections.Dictionaries.Database.FactoryClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.Savant.Collections.Dictionaries.Database.HelperClasses
{
	/// <summary>
	/// Field Creation Class for entity DictionaryEntity
	/// </summary>
	public class DictionaryFields
	{
		/// <summary>
		/// Creates a new DictionaryEntity.ID field instance
		/// </summary>
		/// <remarks>This property / these properties can be used in QuerySpecs or Linq queries</remarks>
		public static EntityField2 ID
		{ 
			// Each read returns a new field instance, so changing one (for instance setting an
			// alias) does not affect other queries.
			get	{ return (EntityField2)EntityFieldFactory.Create(DictionaryFieldIndex.ID); }
		}
		/// <summary>
		/// Creates a new DictionaryEntity.Name field instance
		/// </summary>
		/// <remarks>This property / these properties can be used in QuerySpecs or Linq queries</remarks>
		public static EntityField2 Name
		{ 
			get	{ return (EntityField2)EntityFieldFactory.Create(DictionaryFieldIndex.Name); }
		}
		/// <summary>
		/// Creates a new DictionaryEntity.Description field instance
		/// </summary>
		/// <remarks>This property / these properties can be used in QuerySpecs or Linq queries</remarks>
		public static EntityField2 Description
		{ 
			// The cast holds as long as EntityFieldFactory.Create keeps returning EntityField2
			// instances.
			get	{ return (EntityField2)EntityFieldFactory.Create(DictionaryFieldIndex.Description); }
		}
		/// <summary>
		/// Creates a new DictionaryEntity.IsReadOnly field instance
		/// </summary>
		/// <remarks>This property / these properties can be used in QuerySpecs or Linq queries</remarks>
		public static EntityField2 IsReadOnly
		{ 
			get	{ return (EntityField2)EntityFieldFactory.Create(DictionaryFieldIndex.IsReadOnly); }
		}
	}
}
