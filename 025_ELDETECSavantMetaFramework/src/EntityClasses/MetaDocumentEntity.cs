/*
 * Represents a document whose named metadata entries are linked to it through
 * MetaDataInMetaDocumentEntity rows. The type constructors save the document twice so that RootID
 * can take the row's own generated ID, and clones copy RootID, so all versions share one root.
 * Add, remove, lookup and set all work on the MetaDatas collection by name. CompleteSave saves the
 * document, reloads the stored copy by ID and reconciles the links. It connects names that are
 * new, replaces changed entries with saved deep copies and disconnects names that have gone.
 * NewVersion runs CompleteSave on a shallow or deep copy.
 */
using System;
using System.Runtime.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.Savant.MetaFramework.FactoryClasses;
using ELDETEC.Savant.MetaFramework.HelperClasses;
using ELDETEC.Savant.MetaFramework.RelationClasses;

namespace ELDETEC.Savant.MetaFramework.EntityClasses
{
	/// <summary>
	/// Entity class which represents the entity 'MetaDocument'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDocumentEntity : MetaDocumentEntityBase
	{
		/// <summary>
		/// CTor
		/// </summary>
		public MetaDocumentEntity():base()
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="id">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		public MetaDocumentEntity(System.Int64 id):base(id)
		{
		}

		/// <summary>
		/// CTor
		/// </summary>
		/// <param name="id">PK value for MetaDocument which data should be fetched into this MetaDocument object</param>
		/// <param name="validator">The custom validator object for this MetaDocumentEntity</param>
		public MetaDocumentEntity(System.Int64 id, IValidator validator):base(id, validator)
		{
		}

        /// <summary>
        /// CTor
        /// </summary>
        public MetaDocumentEntity(System.Int64 id, IPrefetchPath prefetchPathToUse)
            : base(id, prefetchPathToUse)
        {
        }

		/// <summary>
		/// Protected CTor for deserialization
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected MetaDocumentEntity(SerializationInfo info, StreamingContext context) : base(info, context)
		{

		}

        /// <summary>
        /// The first Save produces the generated ID. RootID is then set to that ID to mark the
        /// document as the root of its versions, and the second Save writes RootID.
        /// </summary>
        public MetaDocumentEntity(int primaryType)
        {
            PrimaryType = primaryType;
            Save();

            RootID = ID;
            Save();
        }

        public MetaDocumentEntity(int primaryType, string secondaryType)
        {
            PrimaryType = primaryType;
            SecondaryType = secondaryType;
            Save();

            RootID = ID;
            Save();
        }

        /// <summary>
        /// Delegates to the collection's name lookup; CompleteSave treats a null result as meaning
        /// no entry of that name exists.
        /// </summary>
        public MetaDataEntity this[string name]
        {
            get { return this.MetaDatas[name]; }
        }

        public MetaDataEntity this[int index]
        {
            get { return this.MetaDatas[index]; }
            set { this.MetaDatas[index] = value; }
        }

        /// <summary>
        /// Names are kept unique: a null argument throws ArgumentNullException, and a name already
        /// present throws instead of being added.
        /// </summary>
        public void AddMetadata(MetaDataEntity metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }

            if (!HasMetadata(metadata.Name))
            {
                MetaDatas.Add(metadata);
            }
            else
            {
                throw new Exception("Metadata by name " + metadata.Name + " already exists");
            }
        }

        public bool RemoveMetadata(MetaDataEntity metadata)
        {
            if (metadata == null)
            {
                throw new ArgumentNullException("metadata");
            }

            return RemoveMetadata(metadata.Name);
        }

        /// <summary>
        /// Scans for the first entry with a matching name and removes it. The method returns
        /// straight after the removal, so the loop never continues over the changed collection.
        /// After removing, it throws if the name is still present but that instance is gone,
        /// meaning two entries shared the name. It also throws if the instance is still present
        /// although Remove reported success. An unknown name throws rather than returning false.
        /// </summary>
        public bool RemoveMetadata(string name)
        {
            foreach (MetaDataEntity ent in MetaDatas)
            {
                if (ent.Name.Equals(name))
                {
                    bool removeResult = MetaDatas.Remove(ent);

                    if (HasMetadata(name) && !HasMetadata(ent))
                    {
                        throw new Exception("Prawdopodobnie istnieja dwie metadaty o tej samej nazwie");
                    }

                    if (HasMetadata(ent) && removeResult)
                    {
                        throw new Exception("Jakas masakra");
                    }

                    return removeResult;
                }
            }

            throw new Exception("Metadata by name " + name + " doesn't exist");
        }

        /// <summary>
        /// Writes value into the field at field.FieldIndex on the named entry. An empty or null
        /// name throws ArgumentNullException, and an unknown name throws.
        /// </summary>
        public void SetMetadata(string name, EntityField field, object value)
        {
            if (String.IsNullOrEmpty(name))
            {
                throw new ArgumentNullException("name");
            }

            if (HasMetadata(name))
            {
                MetaDataEntity meta = this[name];
                meta.Fields[field.FieldIndex].CurrentValue = value;
            }
            else
            {
                throw new Exception("Metadata by this name doesn't exists");
            }
        }

        public bool HasMetadata(string name)
        {
            foreach (MetaDataEntity ent in MetaDatas)
            {
                if (ent.Name.Equals(name))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Uses == instead of Equals, so a field-equal but separate entity is not found.
        /// </summary>
        public bool HasMetadata(MetaDataEntity metadata)
        {
            foreach (MetaDataEntity tmp in MetaDatas)
            {
                if (tmp == metadata)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A shallow copy shares the same metadata entities as this document, while a deep copy
        /// gets new ones. Either copy keeps RootID and is saved as a new row by CompleteSave.
        /// </summary>
        public MetaDocumentEntity NewVersion(bool deepCopy)
        {
            if (!deepCopy)
            {
                MetaDocumentEntity clone = Clone();
                clone.CompleteSave();

                return clone;
            }
            else
            {
                MetaDocumentEntity deepclone = DeepClone();
                deepclone.CompleteSave();

                return deepclone;
            }
        }

        public void CompleteSave()
        {
            // Saving first guarantees an ID, which the reload below and the link rows both need.
            Save();

            // Last saved object
            MetaDocumentEntity meta = new MetaDocumentEntity(ID);

            // Each in-memory entry is matched by name against the stored version of this document.
            for (int i = 0; i < MetaDatas.Count; i++)
            {
                MetaDataEntity md = MetaDatas[i];
                MetaDataEntity heldMetaData = meta[md.Name];

                if (heldMetaData == null)
                {
                    // metadata doesn't exist -> save it
                    if (md.IsNew)
                    {
                        // Only unsaved entries are written, recursively, before a link row is
                        // created.
                        md.Save(true);
                    }
                    MetaDataInMetaDocumentEntity.Connect(this, md);
                }
                else
                {
                    // A changed entry is not edited in place, because other versions may link the
                    // same row. A deep copy is saved as a new row and linked, then the old link is
                    // removed; Disconnect also deletes the old row once no document links it.
                    if (!heldMetaData.Equals(md))
                    {
                        MetaDatas[i] = md.DeepClone();
                        MetaDatas[i].Save(true);

                        MetaDataInMetaDocumentEntity.Connect(this, MetaDatas[i]);
                        MetaDataInMetaDocumentEntity.Disconnect(this, md);
                    }
                }
            }

            // Disconnect old metadata from new version
            foreach (MetaDataEntity deletable in meta.MetaDatas)
            {
                // Stored entries whose names are no longer present are unlinked, and their rows
                // are deleted when no document refers to them.
                if (!HasMetadata(deletable.Name))
                {
                    MetaDataInMetaDocumentEntity.Disconnect(this, deletable);
                }
            }
        }

        /// <summary>
        /// Builds a model object of type T and fills it from this document through its Create
        /// method.
        /// </summary>
        public T Convert<T>() where T : class, IModelDocument, new()
        {
            T tmp = new T();
            tmp.Create(this);

            return tmp;
        }

        /// <summary>
        /// RootID is copied and ID is not, so the clone saves as a new version of the same root
        /// that holds the same metadata entity objects.
        /// </summary>
        protected MetaDocumentEntity Clone()
        {
            MetaDocumentEntity clone = new MetaDocumentEntity();

            clone.PrimaryType = PrimaryType;
            clone.SecondaryType = SecondaryType;
            clone.RootID = RootID;

            foreach (MetaDataEntity item in MetaDatas)
            {
                clone.MetaDatas.Add(item);
            }

            return clone;
        }

        /// <summary>
        /// Each metadata entry is deep-cloned, so saving this copy creates new metadata rows
        /// instead of relinking the existing ones.
        /// </summary>
        protected MetaDocumentEntity DeepClone()
        {
            MetaDocumentEntity clone = new MetaDocumentEntity();

            clone.PrimaryType = PrimaryType;
            clone.SecondaryType = SecondaryType;
            clone.RootID = RootID;

            foreach (MetaDataEntity item in MetaDatas)
            {
                clone.MetaDatas.Add(item.DeepClone());
            }

            return clone;
        }
	}
}
