/*
 * Registers column metadata for eight entities with the LLBLGen field info base class, then builds
 * the element field structures from it. The constructor runs Init, which sizes the store, calls
 * one registration method per entity, and only then passes the inheritance provider to
 * ConstructElementFieldStructures, so every field has to be registered before that last call. Each
 * AddElementFieldInfo call gives the entity name, field name, .NET type, then primary key, foreign
 * key, read-only and nullable flags, then field index, maximum length, scale and precision.
 * FieldInfoProviderSingleton creates the single instance in its static constructor.
 */
using System;
using System.Reflection;
using System.ComponentModel;

using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Database.HelperClasses
{
	/// <summary>
	/// This class provides both ElementFields and FieldInfoObject objects for fields which are used within 
	/// this project. It's a singleton per project.
	/// </summary>
	internal class FieldInfoProviderCore : FieldInfoProviderBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		internal FieldInfoProviderCore()
		{
			// All registration runs inside the constructor, so an instance is fully populated
			// before any caller can reach it.
			Init();
		}
		
		/// <summary>
		/// Initializes the class
		/// </summary>
		private void Init()
		{
			// The 8 equals the number of entity registration calls that follow; keep the two in
			// step when an entity is added or removed.
			InitClass(8);
			InitAssignedDefinedFieldPrototypeEntityInfos();
			InitDefinedFieldPrototypeEntityInfos();
			InitFileEntityInfos();
			InitFileRequestEntityInfos();
			InitRelationEdgeEntityInfos();
			InitRelationEdgePrototypeEntityInfos();
			InitRelationPrototypeEntityInfos();
			InitSequentialEntityInfos();

			// hierarchy info
			ConstructElementFieldStructures(InheritanceInfoProviderSingleton.GetInstance());
		}


		/// <summary>
		/// Inits AssignedDefinedFieldPrototypeEntity's FieldInfo objects
		/// </summary>
		private void InitAssignedDefinedFieldPrototypeEntityInfos()
		{
			// Field indexes run from 0 without gaps within each entity, in the same order as these
			// calls.
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			// The foreign key flag is set here, and this field is the one paired with
			// DefinedFieldPrototype.ID in the DefinedFieldPrototype relation classes.
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "DefinedFieldPrototypeID", typeof(System.Guid), false, true, false, false,  1, 0, 0, 0);
			// Int32 fields record no length and a precision of 10, the digit count of
			// Int32.MaxValue.
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "IsObligatory", typeof(System.Int32), false, false, false, false,  2, 0, 0, 10);
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "Index", typeof(System.Int32), false, false, false, false,  3, 0, 0, 10);
			// String fields record a maximum length, here 256 characters, and this one has the
			// nullable flag set.
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "DefaultValue", typeof(System.String), false, false, false, true,  4, 256, 0, 0);
			AddElementFieldInfo("AssignedDefinedFieldPrototypeEntity", "IsSystemAssigned", typeof(System.Int32), false, false, false, false,  5, 0, 0, 10);
		}
		/// <summary>
		/// Inits DefinedFieldPrototypeEntity's FieldInfo objects
		/// </summary>
		private void InitDefinedFieldPrototypeEntityInfos()
		{
			AddElementFieldInfo("DefinedFieldPrototypeEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			AddElementFieldInfo("DefinedFieldPrototypeEntity", "Name", typeof(System.String), false, false, false, true,  1, 256, 0, 0);
			AddElementFieldInfo("DefinedFieldPrototypeEntity", "Type", typeof(System.String), false, false, false, true,  2, 256, 0, 0);
			AddElementFieldInfo("DefinedFieldPrototypeEntity", "DefaultValue", typeof(System.String), false, false, false, true,  3, 256, 0, 0);
			AddElementFieldInfo("DefinedFieldPrototypeEntity", "IsSystemField", typeof(System.Int32), false, false, false, false,  4, 0, 0, 10);
		}
		/// <summary>
		/// Inits FileEntity's FieldInfo objects
		/// </summary>
		private void InitFileEntityInfos()
		{
			AddElementFieldInfo("FileEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			AddElementFieldInfo("FileEntity", "Name", typeof(System.String), false, false, false, true,  1, 1024, 0, 0);
			AddElementFieldInfo("FileEntity", "Extension", typeof(System.String), false, false, false, true,  2, 128, 0, 0);
			// The maximum length is 2147483647, which is Int32.MaxValue, so the binary column
			// records no practical size limit.
			AddElementFieldInfo("FileEntity", "Data", typeof(System.Byte[]), false, false, false, true,  3, 2147483647, 0, 0);
			// This Date is a plain DateTime with the nullable flag off, unlike
			// RelationEdgeEntity.Date, which uses Nullable<DateTime> with the flag on.
			AddElementFieldInfo("FileEntity", "Date", typeof(System.DateTime), false, false, false, false,  4, 0, 0, 0);
		}
		/// <summary>
		/// Inits FileRequestEntity's FieldInfo objects
		/// </summary>
		private void InitFileRequestEntityInfos()
		{
			AddElementFieldInfo("FileRequestEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			// FileID has the foreign key flag set and shares the Guid type of FileEntity.ID.
			AddElementFieldInfo("FileRequestEntity", "FileID", typeof(System.Guid), false, true, false, false,  1, 0, 0, 0);
			AddElementFieldInfo("FileRequestEntity", "Date", typeof(System.DateTime), false, false, false, false,  2, 0, 0, 0);
		}
		/// <summary>
		/// Inits RelationEdgeEntity's FieldInfo objects
		/// </summary>
		private void InitRelationEdgeEntityInfos()
		{
			AddElementFieldInfo("RelationEdgeEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			AddElementFieldInfo("RelationEdgeEntity", "RelationEdgePrototypeID", typeof(System.Guid), false, true, false, false,  1, 0, 0, 0);
			// Active and Passive are strings of up to 128 characters with the nullable flag off.
			AddElementFieldInfo("RelationEdgeEntity", "Active", typeof(System.String), false, false, false, false,  2, 128, 0, 0);
			AddElementFieldInfo("RelationEdgeEntity", "Passive", typeof(System.String), false, false, false, false,  3, 128, 0, 0);
			AddElementFieldInfo("RelationEdgeEntity", "Date", typeof(System.Nullable<System.DateTime>), false, false, false, true,  4, 0, 0, 0);
		}
		/// <summary>
		/// Inits RelationEdgePrototypeEntity's FieldInfo objects
		/// </summary>
		private void InitRelationEdgePrototypeEntityInfos()
		{
			AddElementFieldInfo("RelationEdgePrototypeEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			AddElementFieldInfo("RelationEdgePrototypeEntity", "RelationPrototypeID", typeof(System.Guid), false, true, false, false,  1, 0, 0, 0);
			AddElementFieldInfo("RelationEdgePrototypeEntity", "ActiveType", typeof(System.Int32), false, false, false, false,  2, 0, 0, 10);
			AddElementFieldInfo("RelationEdgePrototypeEntity", "PassiveType", typeof(System.Int32), false, false, false, false,  3, 0, 0, 10);
			AddElementFieldInfo("RelationEdgePrototypeEntity", "DateField", typeof(System.Int32), false, false, false, false,  4, 0, 0, 10);
			AddElementFieldInfo("RelationEdgePrototypeEntity", "IsSystemEdge", typeof(System.Int32), false, false, false, false,  5, 0, 0, 10);
		}
		/// <summary>
		/// Inits RelationPrototypeEntity's FieldInfo objects
		/// </summary>
		private void InitRelationPrototypeEntityInfos()
		{
			AddElementFieldInfo("RelationPrototypeEntity", "ID", typeof(System.Guid), true, false, false, false,  0, 0, 0, 0);
			AddElementFieldInfo("RelationPrototypeEntity", "ActiveName", typeof(System.String), false, false, false, false,  1, 256, 0, 0);
			AddElementFieldInfo("RelationPrototypeEntity", "PassiveName", typeof(System.String), false, false, false, false,  2, 256, 0, 0);
			AddElementFieldInfo("RelationPrototypeEntity", "IsSystemRelation", typeof(System.Int32), false, false, false, false,  3, 0, 0, 10);
		}
		/// <summary>
		/// Inits SequentialEntity's FieldInfo objects
		/// </summary>
		private void InitSequentialEntityInfos()
		{
			// Both Name and Value have the primary key flag set, so SequentialEntity has a
			// composite key and no ID field; Value's precision of 19 is the digit count of
			// Int64.MaxValue.
			AddElementFieldInfo("SequentialEntity", "Name", typeof(System.String), true, false, false, false,  0, 256, 0, 0);
			AddElementFieldInfo("SequentialEntity", "Value", typeof(System.Int64), true, false, false, false,  1, 0, 0, 19);
		}
	}
}
