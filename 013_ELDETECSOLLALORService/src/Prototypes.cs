/*
 * Manages templates for document kinds and the ordered lists of user-defined fields attached to
 * them. A template is a meta-document whose primary type is the Template form of a document type.
 * It carries one metadata entry named by PrototypeMetadata.Prototype, and each item under that
 * entry holds the GUID of an assigned-field row. Assigned fields carry an Index that the assign,
 * unassign and save methods keep numbered from 0 in list order. A "kind" is a pair of templates,
 * accounting and accounting attachment, sharing one secondary type name. Field definitions store
 * their sortable flag as bool text in DefaultValue, and the chosen default sort field lives in a
 * settings dictionary under "DefaultSort".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Utils.Enum;
using ELDETEC.Savant.Collections.Dictionaries;

namespace ELDETEC.SOLLALOR.Service
{
	public static class Prototypes
	{
		/// <summary>
		/// Created from typeof(Prototypes) on first read; within this class only Clean writes to
		/// it.
		/// </summary>
		private static log4net.ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = log4net.LogManager.GetLogger(typeof(Prototypes));
				}
				return _logger;
			}
		}
		private static log4net.ILog _logger = null;

		/// <summary>
		/// Maps a document primary type to the type under which its template is stored, e.g.
		/// PrototypeAccounting gives PrototypeAccountingTemplate. Any other value, including a
		/// Template value, throws with UNKNOWN, so VOs passed in must hold the plain document type.
		/// </summary>
		private static MetaDocumentType GetPrototypeType(MetaDocumentType metaDocumentType)
		{
			switch (metaDocumentType)
			{
				case MetaDocumentType.PrototypeCorrespondenceOut:
					return MetaDocumentType.PrototypeCorrespondenceOutTemplate;
				case MetaDocumentType.PrototypeAccounting:
					return MetaDocumentType.PrototypeAccountingTemplate;
				case MetaDocumentType.PrototypeAccountingAttachment:
					return MetaDocumentType.PrototypeAccountingAttachmentTemplate;
				default:
					throw new SollalorSystemExcpetion(ErrorMessage.UNKNOWN);
			}
		}

		/// <summary>
		/// Inverse of GetPrototypeType, so VOs built from stored templates by GetMetaDocumentTypes
		/// carry document types that can be passed back into methods that call GetPrototypeType.
		/// </summary>
		private static MetaDocumentType GetDocumentType(MetaDocumentType metaDocumentType)
		{
			switch (metaDocumentType)
			{
				case MetaDocumentType.PrototypeCorrespondenceOutTemplate:
					return MetaDocumentType.PrototypeCorrespondenceOut;
				case MetaDocumentType.PrototypeAccountingTemplate:
					return MetaDocumentType.PrototypeAccounting;
				case MetaDocumentType.PrototypeAccountingAttachmentTemplate:
					return MetaDocumentType.PrototypeAccountingAttachment;
				default:
					throw new SollalorSystemExcpetion(ErrorMessage.UNKNOWN);
			}
		}

		/// <summary>
		/// Matches Name exactly: null when absent, the entity when there is one,
		/// TOO_MANY_ITEMS_EXIST when there are more. The add and edit methods use the null case to
		/// keep names unique.
		/// </summary>
		private static DefinedFieldPrototypeEntity GetDefinedFieldPrototype(string name)
		{
			DefinedFieldPrototypeCollection definedFieldPrototypeCollection = new DefinedFieldPrototypeCollection();
			IPredicateExpression filter = new PredicateExpression();
			filter.AddWithAnd(DefinedFieldPrototypeFields.Name == name);
			definedFieldPrototypeCollection.GetMulti(filter);

			if (definedFieldPrototypeCollection.Count > 1)
			{
				throw new SollalorSystemExcpetion(ErrorMessage.TOO_MANY_ITEMS_EXIST);
			}

			if (definedFieldPrototypeCollection.Count == 1)
			{
				return definedFieldPrototypeCollection.First();
			}

			return null;
		}

		/// <summary>
		/// The primary type is converted to its Template form and the secondary type is matched as
		/// given. Zero matches return null, which AddMetaDocumentType uses as its duplicate test.
		/// </summary>
		private static MetaDocumentEntity GetMetaPrototypeEntity(MetaDocumentTypeVO type)
		{
			MetaDocumentType filterType = GetPrototypeType(type.PrimaryType);
			IPredicateExpression filter = new PredicateExpression(MetaDocumentFields.PrimaryType == filterType);
			filter.AddWithAnd(MetaDocumentFields.SecondaryType == type.SecondaryType);

			MetaDocumentCollection metaDocumentCollection = new MetaDocumentCollection();
			metaDocumentCollection.GetMulti(filter);
			switch (metaDocumentCollection.Count)
			{
				case 0:
					return null;
				case 1:
					return metaDocumentCollection.First();
				default:
					throw new SollalorSystemExcpetion(ErrorMessage.TOO_MANY_ITEMS_EXIST);
			}
		}

		/// <summary>
		/// Each item under the template's Prototype metadata holds an assignment ID, so the filter
		/// ORs one ID comparison per item.
		/// </summary>
		private static AssignedDefinedFieldPrototypeCollection GetAssignedDefinedFieldsCollection(MetaDocumentTypeVO type)
		{
			MetaDocumentEntity metaDocumentProtoype = GetMetaPrototypeEntity(type);
			MetaDataEntity metaProtoypeMetadata = metaDocumentProtoype[PrototypeMetadata.Prototype.ToString()];
			AssignedDefinedFieldPrototypeCollection collection = new AssignedDefinedFieldPrototypeCollection();
			IPredicateExpression filter = new PredicateExpression();

			// Returns before GetMulti because an empty predicate would not restrict the fetch.
			if (metaProtoypeMetadata.MetaDataItems.Count == 0)
			{
				return collection;
			}

			foreach (var item in metaProtoypeMetadata.MetaDataItems)
			{
				filter.AddWithOr(AssignedDefinedFieldPrototypeFields.ID == item.GUID);
			}
			collection.GetMulti(filter);
			return collection;
		}

		/// <summary>
		/// The two adds save separately, so if the second throws, the accounting template from the
		/// first stays.
		/// </summary>
		public static void AddKind(string name)
		{
			AddMetaDocumentType(new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccounting, SecondaryType = name });
			AddMetaDocumentType(new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccountingAttachment, SecondaryType = name });
		}

		public static void DeleteKind(string name)
		{
			MetaDocumentTypeVO prototypeToDelete = new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccounting, SecondaryType = name };
			MetaDocumentTypeVO prototypeAttachmentToDelete = new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccountingAttachment, SecondaryType = name };
			// Both halves are checked before either is deleted, so a kind with documents of either
			// type is left whole and ITEM_IN_USE is raised.
			if (CanDeleteMetaDocumentType(prototypeAttachmentToDelete) && CanDeleteMetaDocumentType(prototypeToDelete))
			{
				DeleteMetaDocumentType(prototypeToDelete);
				DeleteMetaDocumentType(prototypeAttachmentToDelete);
			}
			else
			{
				throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
			}
		}

		/// <summary>
		/// The accounting half is renamed first, then the attachment half; each call also renames
		/// the documents of that half.
		/// </summary>
		public static void EditKind(string oldName, string newName)
		{
			MetaDocumentTypeVO oldKind = new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccounting, SecondaryType = oldName };
			EditMetaDocumentType(oldKind, new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccounting, SecondaryType = newName });
			MetaDocumentTypeVO oldKindAttachment = new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccountingAttachment, SecondaryType = oldName };
			EditMetaDocumentType(oldKindAttachment, new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccountingAttachment, SecondaryType = newName });
		}

		public static KindVO GetKind(string name)
		{
			// DocumentFields come from the accounting template and PrototypeFields from the
			// attachment template, each list ordered by Index.
			KindVO kind = new KindVO { Name = name, DocumentFields = GetAssignedDefinedFields(new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccounting, SecondaryType = name }), PrototypeFields = GetAssignedDefinedFields(new MetaDocumentTypeVO { PrimaryType = MetaDocumentType.PrototypeAccountingAttachment, SecondaryType = name }) };
			return kind;
		}

		public static void AddMetaDocumentType(MetaDocumentTypeVO newType)
		{
			if (GetMetaPrototypeEntity(newType) != null)
			{
				throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);
			}

			MetaDocumentType filterType = GetPrototypeType(newType.PrimaryType);

			// The entity stores the Template primary type as an int together with the caller's
			// secondary name.
			MetaDocumentEntity ent = new MetaDocumentEntity((int)filterType, newType.SecondaryType);

			MetaDataEntity meta = new MetaDataEntity(PrototypeMetadata.Prototype.ToString());
			meta.Save();

			// The metadata row is saved on its own before being attached; CompleteSave then
			// persists the template.
			ent.AddMetadata(meta);
			ent.CompleteSave();

			// Skips copying when the secondary name is null, or when it equals the
			// PrototypeCorrespondenceOut enum name.
			if (newType.SecondaryType != null && newType.SecondaryType != MetaDocumentType.PrototypeCorrespondenceOut.ToString())
			{
				// AssingPrototypesToAllDocuments
				MetaDocumentTypeVO type = new MetaDocumentTypeVO { PrimaryType = newType.PrimaryType };

				ICollection<AssignedDefinedFieldPrototypeVO> prototypes = GetAssignedDefinedFields(type);

				foreach (var prototype in prototypes)
				{
					// Each copied field keeps its Index, and AssignDefinedFieldPrototype appends
					// it in order because the list is already sorted.
					AssignDefinedFieldPrototype(prototype, newType);
				}
			}
		}

		/// <summary>
		/// Looks only at documents returned by the unsecured proxy for this kind, not at the
		/// template or its fields; any document makes the result false.
		/// </summary>
		public static bool CanDeleteMetaDocumentType(MetaDocumentTypeVO oldType)
		{
			FilterCarrierVO filter = new FilterCarrierVO { Kinds = new List<MetaDocumentTypeVO> { oldType } };
			ICollection<MetaDocumentVO> documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
			if (documents.Count != 0)
			{
				return false;
			}

			return true;
		}

		public static void DeleteMetaDocumentType(MetaDocumentTypeVO oldType)
		{
			// Deletes only the template entity; its assignment rows and metadata items are not
			// deleted here.
			MetaDocumentEntity ent = GetMetaPrototypeEntity(new MetaDocumentTypeVO(oldType.PrimaryType, oldType.SecondaryType));
			ent.Delete();
		}

		public static void EditMetaDocumentType(MetaDocumentTypeVO oldType, MetaDocumentTypeVO newType)
		{
			FilterCarrierVO filter = new FilterCarrierVO { Kinds = new List<MetaDocumentTypeVO> { oldType } };
			// Documents are fetched under the old kind before the template is renamed, because
			// afterwards the filter would no longer match them.
			ICollection<MetaDocumentVO> documents = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);

			MetaDocumentEntity ent = GetMetaPrototypeEntity(oldType);
			ent.SecondaryType = newType.SecondaryType;
			ent.Save();

			foreach (var document in documents)
			{
				// Each document is reloaded by ID so that only SecondaryType changes on save.
				MetaDocumentEntity metaDocument = new MetaDocumentEntity(document.ID);
				metaDocument.SecondaryType = newType.SecondaryType;
				metaDocument.Save();
			}
			// Runs once after all saves so the proxy's cache shows the new name.
			ProxyManager.DocumentProxy.RefreshCache();
		}

		/// <summary>
		/// Returns kind names that have no document in the given list. For example, documents of
		/// kinds A, A and B with templates A, B and C for both accounting halves give [C] once,
		/// because both halves share the name C.
		/// </summary>
		public static ICollection<string> GetMetaDocumentKindsNotPublishedToBip(ICollection<MetaDocumentVO> documentsPublishedToBip)
		{
			ICollection<string> kinds = new List<string>();
			ICollection<string> kindsNotPublishedToBip = new List<string>();
			ICollection<MetaDocumentTypeVO> allTypes = GetMetaDocumentTypes();

			foreach (var document in documentsPublishedToBip)
			{
				// Null documents are skipped, and each published name is kept once.
				if (document != null && !kinds.Contains(document.Type.SecondaryType))
				{
					kinds.Add(document.Type.SecondaryType);
				}
			}

			foreach (var metaDocumentType in allTypes)
			{
				// Leaves out nameless templates, published names, names already added and
				// correspondence-out templates.
				if (metaDocumentType.SecondaryType != null && !kinds.Contains(metaDocumentType.SecondaryType) && !kindsNotPublishedToBip.Contains(metaDocumentType.SecondaryType) && metaDocumentType.PrimaryType != MetaDocumentType.PrototypeCorrespondenceOut)
				{
					kindsNotPublishedToBip.Add(metaDocumentType.SecondaryType);
				}
			}
			kinds = kindsNotPublishedToBip;
			return kinds;
		}

		/// <summary>
		/// Includes nameless base templates, so callers can receive VOs whose SecondaryType is
		/// null.
		/// </summary>
		public static ICollection<MetaDocumentTypeVO> GetMetaDocumentTypes()
		{
			IPredicateExpression filter = new PredicateExpression();
			filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.PrototypeAccountingTemplate);
			filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.PrototypeCorrespondenceOutTemplate);
			filter.AddWithOr(MetaDocumentFields.PrimaryType == MetaDocumentType.PrototypeAccountingAttachmentTemplate);

			MetaDocumentCollection metaDocuments = new MetaDocumentCollection();
			metaDocuments.GetMulti(filter);
			ICollection<MetaDocumentTypeVO> metaDocumentTypes = new List<MetaDocumentTypeVO>();

			foreach (var metaDocument in metaDocuments)
			{
				// The filter admits only the three Template types, so PrimaryType has a value and
				// GetDocumentType cannot reach its default branch.
				MetaDocumentType type = GetDocumentType((MetaDocumentType)metaDocument.PrimaryType.Value);
				metaDocumentTypes.Add(new MetaDocumentTypeVO(type, metaDocument.SecondaryType));
			}

			return metaDocumentTypes;
		}

		/// <summary>
		/// Inserts a field into the template's list at newAssigned.Index and shifts the later
		/// fields down. A field already assigned by DefinedFieldPrototype ID raises
		/// ITEM_ALREADY_ASSINGED.
		/// </summary>
		public static void AssignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
		{
			AssignedDefinedFieldPrototypeCollection assigned = GetAssignedDefinedFieldsCollection(type);
			foreach (var item in assigned)
			{
				if (item.DefinedFieldPrototype.ID == newAssigned.Prototype.ID)
				{
					throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_ASSINGED);
				}
			}

			// After sorting, list position equals Index as long as indexes run from 0 without
			// gaps; the shift loop below relies on this.
			assigned.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, System.ComponentModel.ListSortDirection.Ascending);
			if (assigned.Count > 0)
			{
				// Clamps a too-large request to the end, e.g. indexes 0,1,2 with 7 requested
				// becomes 3.
				if (newAssigned.Index > assigned.Last().Index + 1)
				{
					newAssigned.Index = assigned.Last().Index + 1;
				}
			}
			// With 0,1,2 and 1 requested, the fields at 1 and 2 become 2 and 3. When Index is at
			// least Count the loop does nothing and the field is appended.
			for (int i = newAssigned.Index; i < assigned.Count; i++)
			{
				AssignedDefinedFieldPrototypeEntity assignedEntity = assigned[i];
				assignedEntity.Index++;
			}

			assigned.SaveMulti();

			// Loads the existing definition by ID, which the new row then references.
			DefinedFieldPrototypeEntity defifnedFieldEntity = new DefinedFieldPrototypeEntity(newAssigned.Prototype.ID);
			AssignedDefinedFieldPrototypeEntity ent = new AssignedDefinedFieldPrototypeEntity();

			ent.DefinedFieldPrototype = defifnedFieldEntity;
			// The AssignedFieldState value is stored as an int in IsObligatory, and
			// IsSystemAssigned is stored as 1 or 0.
			ent.IsObligatory = (int)newAssigned.State;
			ent.IsSystemAssigned = newAssigned.IsSystemAssigned ? 1 : 0;
			ent.Index = newAssigned.Index;
			ent.DefaultValue = newAssigned.DefaultValue;
			ent.Save();


			// The row becomes part of the template only through this item: its GUID is the
			// assignment ID set by the save above, and it is hooked to the template's Prototype
			// metadata.
			MetaDataItemEntity metada = new MetaDataItemEntity();
			metada.GUID = ent.ID;
			metada.MetaData = GetMetaPrototypeEntity(type)[PrototypeMetadata.Prototype.ToString()];
			metada.Save();
		}

		/// <summary>
		/// Removes a field from a template and deletes that field's values from every document of
		/// the same primary and secondary type. System-assigned fields raise ITEM_IS_SYSTEM.
		/// Without force, any document holding a value raises ITEM_IN_USE; with force, values are
		/// deleted without checks.
		/// </summary>
		public static void UnassignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO unassigned, MetaDocumentTypeVO type, bool force)
		{
			if (!unassigned.IsSystemAssigned)
			{
				MetaDocumentCollection metaDocumentCollection = new MetaDocumentCollection();
				IPredicateExpression filter = new PredicateExpression();
				filter.AddWithAnd(MetaDocumentFields.SecondaryType == type.SecondaryType);
				// Compares against the document type, not the Template type, so this selects the
				// documents of the kind rather than the template.
				filter.AddWithAnd(MetaDocumentFields.PrimaryType == type.PrimaryType);
				IPrefetchPath prefetchPath = new PrefetchPath(3);
				// Loads each document's metadata and their items in the same fetch, which the
				// emptiness test below reads.
				prefetchPath.Add(MetaDocumentEntity.PrefetchPathMetaDatas).SubPath.Add(MetaDataEntity.PrefetchPathMetaDataItems);
				metaDocumentCollection.GetMulti(filter, prefetchPath);

				foreach (var metaDocument in metaDocumentCollection)
				{
					if (!force)
					{
						// Specyficzny kod typu 'Lista grup dostepu'
						if (unassigned.Prototype.Name == "Lista grup dostępu")
						{
							// For the field with this literal name, any document of the kind that
							// returns a non-null value for it blocks removal.
							FilterCarrierVO filterCarrier = new FilterCarrierVO();
							filterCarrier.Kinds = new List<MetaDocumentTypeVO>();
							filterCarrier.Kinds.Add(type);
							ICollection<MetaDocumentVO> documents = ProxyManager.DocumentProxy.GetMetaDocuments(filterCarrier);
							foreach (var d in documents)
							{
								var docVal = d.DocumentFieldValue("Lista grup dostępu");
								if (docVal != null)
									throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
							}

						}

						foreach (var metaData in metaDocument.MetaDatas)
						{
							// A metadata name is the field name, optionally followed by "_" and a
							// suffix. Field names may not contain '_', so the text before the
							// first '_' is the field name, e.g. "Amount_2" gives "Amount".
							if (metaData.Name.Split('_')[0] == unassigned.Prototype.Name)
							{
								// A value counts as empty only when the text is empty, there are
								// no items and every typed slot is null; any one set slot blocks
								// removal.
								if (!(string.IsNullOrEmpty(metaData.Text) && metaData.MetaDataItems.Count == 0 && !metaData.Date.HasValue && !metaData.Integer.HasValue && !metaData.Decimal.HasValue && !metaData.Boolean.HasValue && !metaData.GUID.HasValue && metaData.Image == null && !metaData.Money.HasValue))
								{
									throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
								}
							}
						}
						
						// Specyficzny kod typu 'Lista grup dostepu'
						if (unassigned.Prototype.Name == "Lista grup dostępu")
						{
							// Reached only when the document passed the checks and force is false;
							// with force, no resource is unregistered.
							Savant.Security.GatewayEditor ge = new Savant.Security.GatewayEditor();
							MetaDocumentVO md = new MetaDocumentVO() { ID = metaDocument.ID };
							ge.UnregisterResource(md.GetUniqueID());
							
						}
						
					}

					// Runs in both modes and deletes every metadata row of this field on the
					// document.
					foreach (var metaData in metaDocument.MetaDatas)
					{
						if (metaData.Name.Split('_')[0] == unassigned.Prototype.Name)
						{
							metaData.Delete();
						}
					}
				}

				MetaDocumentEntity item = GetMetaPrototypeEntity(type);
				AssignedDefinedFieldPrototypeCollection fields = GetAssignedDefinedFieldsCollection(type);
				// After sorting, the field's row is deleted and the rest are renumbered from 0,
				// e.g. 0,1,2,3 with 1 removed becomes 0,1,2.
				fields.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, System.ComponentModel.ListSortDirection.Ascending);
				for (int i = 0; i < fields.Count; i++)
				{
					if (fields[i].DefinedFieldPrototype.ID == unassigned.Prototype.ID)
					{
						fields[i].Delete();
						fields.RemoveAt(i);
						break;
					}
				}

				for (int i = 0; i < fields.Count; i++)
				{
					fields[i].Index = i;
				}
				fields.SaveMulti();
			}
			else
			{
				throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
			}
		}

		/// <summary>
		/// Updates State and DefaultValue of an assigned field, then moves it to newAssigned.Index.
		/// The new index must lie within the list's bounds.
		/// </summary>
		public static void SaveAssignedDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
		{
			AssignedDefinedFieldPrototypeCollection assigned = GetAssignedDefinedFieldsCollection(type);
			assigned.Sort(AssignedDefinedFieldPrototypeFields.Index.FieldIndex, System.ComponentModel.ListSortDirection.Ascending);
			AssignedDefinedFieldPrototypeEntity oldAssigned = null;

			foreach (var item in assigned)
			{
				if (item.DefinedFieldPrototype.ID == newAssigned.Prototype.ID)
				{
					oldAssigned = item;
					oldAssigned.IsObligatory = (int)newAssigned.State;
					oldAssigned.DefaultValue = newAssigned.DefaultValue;
					break;
				}
			}

			// Adjacent swaps move the field one slot per step. For example, from 3 to 1: swap 3
			// with 2, then 2 with 1, and the two fields passed over each move up one.
			if (oldAssigned.Index > newAssigned.Index)
			{
				for (int i = oldAssigned.Index; i > newAssigned.Index; --i)
				{
					var temp = assigned[i];
					assigned[i] = assigned[i - 1];
					assigned[i - 1] = temp;
				}
			}
			else
			{
				for (int i = oldAssigned.Index; i < newAssigned.Index; ++i)
				{
					var temp = assigned[i];
					assigned[i] = assigned[i + 1];
					assigned[i + 1] = temp;
				}
			}

			// Renumbering from list order writes the new positions, so every moved field gets its
			// new Index on save.
			for (int i = 0; i < assigned.Count; ++i)
			{
				assigned[i].Index = i;
			}

			assigned.SaveMulti();
		}

		public static ICollection<AssignedDefinedFieldPrototypeVO> GetAssignedDefinedFields(MetaDocumentTypeVO type)
		{
			MetaDocumentEntity metaDocumentProtoype = GetMetaPrototypeEntity(type);
			List<AssignedDefinedFieldPrototypeVO> assigned = new List<AssignedDefinedFieldPrototypeVO>();

			foreach (var a in metaDocumentProtoype[PrototypeMetadata.Prototype.ToString()].MetaDataItems)
			{
				// Loads each assignment by its GUID. An item whose row no longer exists stays
				// IsNew, so the item is deleted as a side effect and skipped.
				AssignedDefinedFieldPrototypeEntity entity = new AssignedDefinedFieldPrototypeEntity((Guid)a.GUID);
				if (entity.IsNew)
				{
					a.Delete();
				}
				else
				{
					AssignedDefinedFieldPrototypeVO item = new AssignedDefinedFieldPrototypeVO();
					DefinedFieldPrototypeVO prototype = new DefinedFieldPrototypeVO();
					prototype.ID = entity.DefinedFieldPrototype.ID;
					prototype.IsSystemField = entity.DefinedFieldPrototype.IsSystemField > 0 ? true : false;
					prototype.Name = entity.DefinedFieldPrototype.Name;
					// The field definition's DefaultValue holds the sortable flag as bool text
					// written by the add and edit methods; empty text means false.
					prototype.Sortable = !String.IsNullOrEmpty(entity.DefinedFieldPrototype.DefaultValue) && bool.Parse(entity.DefinedFieldPrototype.DefaultValue);
					// Type holds an enum name written with ToString, so it parses back to
					// DefinedFieldType.
					prototype.Type = (DefinedFieldType)System.Enum.Parse(typeof(DefinedFieldType), entity.DefinedFieldPrototype.Type);
					item.Prototype = prototype;
					item.Index = entity.Index;
					item.State = (AssignedFieldState)entity.IsObligatory;
					item.DefaultValue = entity.DefaultValue;
					item.IsSystemAssigned = entity.IsSystemAssigned > 0 ? true : false;
					assigned.Add(item);
				}
			}

			// Orders ascending by Index; items with equal indexes compare as 0.
			assigned.Sort(delegate(AssignedDefinedFieldPrototypeVO AssignedDefinedFieldPrototypeVO1, AssignedDefinedFieldPrototypeVO AssignedDefinedFieldPrototypeVO2)
			{
				return AssignedDefinedFieldPrototypeVO1.Index == AssignedDefinedFieldPrototypeVO2.Index ? 0 : (AssignedDefinedFieldPrototypeVO1.Index > AssignedDefinedFieldPrototypeVO2.Index ? 1 : -1);
			});

			ICollection<AssignedDefinedFieldPrototypeVO> rtn = assigned;
			return rtn;
		}

		/// <summary>
		/// Creates a field definition and returns the VO with its new ID. Name uniqueness is
		/// checked first, then any '_' is refused, because metadata names use '_' to split field
		/// name from suffix.
		/// </summary>
		public static DefinedFieldPrototypeVO AddDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
		{
			DefinedFieldPrototypeEntity existing = GetDefinedFieldPrototype(definedField.Name);
			if (existing != null)
			{
				throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);
			}

			if (definedField.Name.Contains('_'))
			{
				throw new SollalorUserException(ErrorMessage.CONTAINS_RESTRICTED_CHARS);
			}

			DefinedFieldPrototypeEntity ent = new DefinedFieldPrototypeEntity();
			ent.Name = definedField.Name;
			ent.Type = definedField.Type.ToString();
			// DefaultValue stores the sortable flag, not a default value.
			ent.DefaultValue = definedField.Sortable.ToString();
			ent.IsSystemField = definedField.IsSystemField ? 1 : 0;
			ent.Save();

			if (definedField.DefaultSort)
			{
				// The setting holds one field name, so writing it replaces any previous default
				// sort field.
				SimpleDictionary<string, string> dict = new SimpleDictionary<string,string>(ELDETEC.SOLLALOR.Service.Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
				dict["DefaultSort"] = ent.Name;
			}

			definedField.ID = ent.ID;

			return definedField;
		}

		// Sprawdza, czy po zmianie pozostanie przynajmniej jedno sortowalne pole
		private static bool DefinedFieldCollectionContainsAtLeastOneSortableField(DefinedFieldPrototypeVO definedFieldToModify)
		{
			// For the passed field, its new Sortable value counts, matched by Name; for other
			// fields, the stored flag counts. Example: only A is sortable and A is edited with
			// Sortable false, giving false. A null argument just asks whether any stored field is
			// sortable.
			DefinedFieldPrototypeCollection col = new DefinedFieldPrototypeCollection();
			col.GetMulti(null);

			foreach (var item in col)
			{
				if (definedFieldToModify != null)
				{
					// przekazane pole
					if (definedFieldToModify.Name == item.Name)
					{
						if (definedFieldToModify.Sortable == true)
							return true;
					}
					// pole poza przekazanym
					else
					{
						if (!String.IsNullOrEmpty(item.DefaultValue) && bool.Parse(item.DefaultValue))
							return true;
					}
				}
				else
				{
					if (!String.IsNullOrEmpty(item.DefaultValue) && bool.Parse(item.DefaultValue))
						return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Edits a field definition. Checks run in order: no '_', a sortable field remains, no
		/// other ID uses the name, the ID exists. Non-system fields are renamed along with their
		/// metadata; system fields change only the sortable flag.
		/// </summary>
		public static DefinedFieldPrototypeVO EditDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
		{
			List<WordVO> iTexts = null;
			
			if (definedField.Name.Contains('_'))
			{
				throw new SollalorUserException(ErrorMessage.CONTAINS_RESTRICTED_CHARS);
			}

			if (!DefinedFieldCollectionContainsAtLeastOneSortableField(definedField))
			{
				throw new SollalorUserException(ErrorMessage.SHOULD_LEAVE_AT_LEAST_ONE_SORTABLE_FIELD);
			}

			DefinedFieldPrototypeEntity defPrototypeWithNewName = GetDefinedFieldPrototype(definedField.Name);
			if (defPrototypeWithNewName != null)
			{
				if (defPrototypeWithNewName.ID != definedField.ID)
				{
					throw new SollalorUserException(ErrorMessage.ITEM_ALREADY_EXISTS);
				}
			}

			DefinedFieldPrototypeEntity ent = new DefinedFieldPrototypeEntity(definedField.ID);
			if(ent.IsNew)
			{
				throw new SollalorUserException(ErrorMessage.ITEM_NOT_FOUND);
			}

			if (definedField.Type == DefinedFieldType.IntelliTextOne || definedField.Type == DefinedFieldType.IntelliTextMulti)
			{
				// The text list is read and deleted under the old name before any rename, then
				// re-added after the save.
				iTexts = DictionariesProxy.GetIntelligentTextList(ent.Name);
				DictionariesProxy.DeleteIntelligentTextList(ent.Name);
			}

			if (!definedField.IsSystemField)
			{
				if (!definedField.IsSystemField)
				{
					/** Zmienienie nazw pól we wszystkich prototypach **/
					MetaDataCollection collection = new MetaDataCollection();
					IPredicateExpression filter = new PredicateExpression();
					// Selects metadata named exactly the old name or the old name followed by more
					// text.
					filter.Add(MetaDataFields.Name % (ent.Name + "_%"));
					filter.AddWithOr(MetaDataFields.Name == ent.Name);
					collection.GetMulti(filter);

					foreach (var metaData in collection)
					{
						string[] names = metaData.Name.Split('_');
						// In LIKE, '_' matches any single character, so the pattern also matches
						// names such as "Amounts"; those are skipped here.
						if (names[0] != ent.Name)
						{
							continue;
						}
						// A name with two underscores throws FATAL. One underscore keeps the
						// suffix, e.g. "Amount_2" becomes "Total_2" when renaming Amount to Total.
						if (names.Length > 2)
						{
							throw new SollalorSystemExcpetion(ErrorMessage.FATAL);
						}
						else if (names.Length > 1)
						{
							metaData.Name = definedField.Name + "_" + metaData.Name.Split('_')[1];
						}
						else
						{
							metaData.Name = definedField.Name;
						}
					}
					collection.SaveMulti();
				}
				// The entity is renamed after the metadata rows are saved under the new name.
				ent.Name = definedField.Name;
				ent.IsSystemField = definedField.IsSystemField ? 1 : 0;
				ent.Type = definedField.Type.ToString();
			}
			ent.DefaultValue = definedField.Sortable.ToString();
			ent.Save();

			if (definedField.DefaultSort)
			{
				SimpleDictionary<string, string> dict = new SimpleDictionary<string, string>(ELDETEC.SOLLALOR.Service.Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
				dict["DefaultSort"] = ent.Name;
			}

			// Same condition as the read above, so iTexts holds the saved list. Each entry is
			// re-added against the edited definition, which carries the new name.
			if (definedField.Type == DefinedFieldType.IntelliTextOne || definedField.Type == DefinedFieldType.IntelliTextMulti)
			{
				foreach (var iText in iTexts)
				{
					DictionariesProxy.AddIntelligentText(definedField, iText);
				}
			}

			return definedField;
		}

		/// <summary>
		/// Refuses deletion while any assignment references the definition or when it is a system
		/// field. The DefaultSort setting is cleared only when the caller's VO says DefaultSort,
		/// not by reading the stored setting.
		/// </summary>
		public static DefinedFieldPrototypeVO RemoveDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
		{
			DefinedFieldPrototypeEntity prototype = new DefinedFieldPrototypeEntity(definedField.ID);
			if (prototype.AssignedDefinedFieldPrototypes.Count() > 0) // jeżeli pole pole niniejszego prototypu jest używane przez jakiś prototyp
			{
				throw new SollalorUserException(ErrorMessage.ITEM_IN_USE);
			}

			if (prototype.IsSystemField > 0)
			{
				throw new SollalorUserException(ErrorMessage.ITEM_IS_SYSTEM);
			}

			prototype.Delete();

			if (definedField.DefaultSort)
			{
				SimpleDictionary<string, string> dict = new SimpleDictionary<string, string>(ELDETEC.SOLLALOR.Service.Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
				dict["DefaultSort"] = "";
			}

			return definedField;
		}

		public static ICollection<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes()
		{
			DefinedFieldPrototypeCollection col = new DefinedFieldPrototypeCollection();
			col.GetMulti(null);
			List<DefinedFieldPrototypeVO> rtn = new List<DefinedFieldPrototypeVO>();

			// The DefaultSort setting is read once; at most one field is marked, the one whose
			// name equals the stored value.
			SimpleDictionary<string, string> dict = new SimpleDictionary<string, string>(ELDETEC.SOLLALOR.Service.Initializer.ConnectionString, "ELDETEC.SOLLALOR.Settings");
			string defaultSortField = "";
			if (dict.ContainsKey("DefaultSort"))
			{
				defaultSortField = dict["DefaultSort"];
			}
		
			foreach (var item in col)
			{
				DefinedFieldPrototypeVO newItem = new DefinedFieldPrototypeVO();
				newItem.ID = item.ID;
				// An empty DefaultValue means not sortable; any other text must parse as bool.
				newItem.Sortable = !String.IsNullOrEmpty(item.DefaultValue) && bool.Parse(item.DefaultValue);
				newItem.Name = item.Name;
				newItem.IsSystemField = item.IsSystemField == 1 ? true : false;
				newItem.Type = (DefinedFieldType)System.Enum.Parse(typeof(DefinedFieldType), item.Type);
				if (defaultSortField == item.Name)
				{
					newItem.DefaultSort = true;
				}
				rtn.Add(newItem);
			}

			return rtn;
		}

		/// <summary>
		/// Deletes every assignment, then every field definition, so no assignment is left pointing
		/// at a deleted definition. Metadata items that pointed to assignments remain, and
		/// GetAssignedDefinedFields deletes them the next time it reads that template.
		/// </summary>
		public static void Clean()
		{
			Logger.Debug("START > Prototypes.Clean()");
			AssignedDefinedFieldPrototypeCollection col = new AssignedDefinedFieldPrototypeCollection();
			col.GetMulti(null);
			col.DeleteMulti(null);

			DefinedFieldPrototypeCollection col2 = new DefinedFieldPrototypeCollection();
			col2.GetMulti(null);
			col2.DeleteMulti(null);
		}
	}
}
