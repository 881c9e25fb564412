/*
 * MetaDocumentEntity adds to the generated base a document that holds a collection of
 * MetaDataEntity items, each looked up by its Name. The typed constructors create and save a new
 * document as its own root. The add, remove, set and get members all find items through the
 * name-based HasMetadata scan. CompleteSave saves the document, reloads the stored copy by Id, and
 * uses it to add and remove link rows so storage matches the in-memory collection. NewVersion
 * copies the document, either sharing or deep-copying its items, and runs CompleteSave on the
 * copy.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.RelationClasses;


namespace ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses
{	
	/// <summary>
	/// Entity class which represents the entity 'MetaDocument'.<br/><br/>
	/// </summary>
	[Serializable]
	public class MetaDocumentEntity : MetaDocumentEntityBase
	{
	    #region Construtors
	    /// <summary> CTor</summary>
		public MetaDocumentEntity():base()
		{
		}

	    /// <summary>
	    /// Create new document
	    /// </summary>
	    public MetaDocumentEntity(int primaryType)
	    {
	        this.PrimaryType = primaryType;
	        // The first Save inserts the row so that Id has a value; only after that can RootId
	        // point at it, and the second Save stores RootId. A new document is therefore its own
	        // root.
	        Save();

	        this.RootId = this.Id;
	        Save();		        
	    }

	    /// <summary>
	    /// Same two-save sequence as the constructor above, with SecondaryType also set before the
	    /// first Save.
	    /// </summary>
	    public MetaDocumentEntity(int primaryType, string secondaryType)
	    {
	        this.PrimaryType = primaryType;
	        this.SecondaryType = secondaryType;
	        Save();

	        this.RootId = this.Id;
	        Save();
	    }

        public MetaDocumentEntity(int primaryType, string secondaryType, int priority)
	    {
	        this.PrimaryType = primaryType;
	        this.SecondaryType = secondaryType;
	        this.Priority = priority;
	        Save();

	        this.RootId = this.Id;
	        Save();
	    }
	    #endregion

	    #region Class Constructors
	    /// <summary> 
        /// .ctor
        /// </summary>
		public MetaDocumentEntity(System.Int64 id) : base(id)
        {
        }
		
		/// <summary>
        /// .ctor
        /// </summary>
		public MetaDocumentEntity(System.Int64 id, IPrefetchPath prefetchPathToUse) : base(id, prefetchPathToUse)
		{
        }

		/// <summary> .ctor</summary>
		public MetaDocumentEntity(System.Int64 id, IValidator validator) : base(id, validator)
		{
        }

		/// <summary>
        /// CTor for serialization.
        /// </summary>
        /// <param name="info">serialization info object</param>
        /// <param name="context">streaming context object</param>
        protected MetaDocumentEntity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
		}
        #endregion

	    #region Custom partial methods

        /// <summary>
        /// Lookup by name goes through the MetaDatas collection's own indexer. Most callers check
        /// HasMetadata first; CompleteSave instead tests the result for null.
        /// </summary>
        public MetaDataEntity this[string name]
	    {
            get { return MetaDatas[name]; }
	    }

        /// <summary>
        /// Positional access into MetaDatas. The setter replaces the item in the list only and does
        /// not save anything.
        /// </summary>
        public MetaDataEntity this[int index]
        {
            get { return MetaDatas[index]; }
            set { MetaDatas[index] = value; }
        }

        /// <summary>
        /// Add new metadata
        /// </summary>
        /// <param name="metadata"></param>
        public void AddMetadata(MetaDataEntity metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");

            // Names stay unique only while items enter through this method; a second item named
            // "x" throws instead of being added.
            if (!HasMetadata(metadata.Name))
            {
                MetaDatas.Add(metadata);                
            }
            else 
            {
                throw new Exception("Metadata by name " + metadata.Name + " already exists");
            }
        }

        /// <summary>
        /// Remove metadata from collection by instance
        /// </summary>
        /// <param name="metadata">Metadata instance</param>
        /// <returns>True if removed</returns>
        public bool RemoveMetadata(MetaDataEntity metadata)
        {
            if (metadata == null)
                throw new ArgumentNullException("metadata");

            // Removal is by name, so whichever item carries that name is removed, which need not
            // be this instance.
            return this.RemoveMetadata(metadata.Name);
        }

        /// <summary>
        /// Remove metadata by its name
        /// </summary>
        /// <param name="name">Name</param>
        /// <returns>True if removed</returns>
        public bool RemoveMetadata(string name)
        {
            // The method returns from inside the loop right after Remove, so the foreach never
            // moves on over the modified collection. An unknown name throws rather than returning
            // false.
            foreach(MetaDataEntity item in this.MetaDatas)
                if (item.Name.Equals(name))
                {
                    bool ret = this.MetaDatas.Remove(item);

                    // After removal, the name still being present while the instance is gone means
                    // two items shared the name. The instance still being present although Remove
                    // returned true is also rejected.
                    if (
                        this.HasMetadata(name) 
                        && !this.HasMetadata(item)
                        )
                    {
                        throw new Exception("Prawdopodobnie istnieja dwie metadaty o tej samej nazwie");
                    }
                    else if (
                        this.HasMetadata(item) 
                        && ret
                        )
                    {
                        throw new Exception("Jakas masakra");
                    }

                    return ret; 
                }

            throw new Exception("Metadata by name " + name + " doesn't exist");
        }

        /// <summary>
        /// field.FieldIndex selects the field inside the named MetaDataEntity's Fields, and the
        /// value is written to it unsaved. A missing name throws.
        /// </summary>
        public void SetMetadata(string name, EntityField field, object value)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            if (this.HasMetadata(name))
            {
                MetaDataEntity metadata = this[name];

                metadata.Fields[field.FieldIndex].CurrentValue = value;
            }
            else
            {
                throw new Exception("Metadata by this name doesn't exists");
            }
        }

        /// <summary>
        /// Returns null both for a missing name and for a stored null, so callers cannot tell the
        /// two apart. IsMetadataNull does not separate them either, since it answers false for a
        /// missing name.
        /// </summary>
        public object GetMetadata(string name, EntityField field)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            if (this.HasMetadata(name))
            {
                MetaDataEntity metadata = this[name];

                return metadata.Fields[field.FieldIndex].CurrentValue;
            }
            else
                return null;
        }

        /// <summary>
        /// True only when the name exists and its field value is null; false when the name is
        /// missing.
        /// </summary>
        public bool IsMetadataNull(string name, EntityField field)
        {
            if (string.IsNullOrEmpty(name))
                throw new ArgumentNullException("name");

            if (this.HasMetadata(name))
            {
                MetaDataEntity metadata = this[name];

                object value = metadata.Fields[field.FieldIndex].CurrentValue;

                if (value == null)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Has metadata by key name
        /// </summary>
        /// <param name="name">name</param>
        public bool HasMetadata(string name)
        {
            // A linear scan with string Equals, so the match is case-sensitive. AddMetadata and
            // the setters all pay this O(n) cost.
            foreach (MetaDataEntity item in this.MetaDatas)
                if (item.Name.Equals(name))
                    return true;

            return false;
        }

        /// <summary>
        /// Has metadata by instance of metadata
        /// </summary>
        /// <param name="metadata">Metadata instance</param>
        /// <returns>True if has, otherwise false</returns>
        public bool HasMetadata(MetaDataEntity metadata)
        {
            // Matches the instance with == instead of by name. RemoveMetadata relies on this
            // difference to spot duplicate names.
            foreach (MetaDataEntity item in this.MetaDatas)
                if (item == metadata)
                    return true;

            return false;
        }

        /// <summary>
        /// Create new version of metadata, it copy elements of metadata, copies only elements neither deep nor shallow copy
        /// </summary>
        /// <param name="deepCopy">True if deep copy, and false if not</param>
        /// <returns>New version of metadata</returns>
        public MetaDocumentEntity NewVersion(bool deepCopy)
        {
            // Both branches build an unsaved copy that keeps RootId, so the new version links back
            // to the same root. The shallow branch shares MetaDataEntity instances with this
            // document; the deep branch copies each one.
            if (!deepCopy)
            {
                MetaDocumentEntity ret = this.Clone();
                ret.CompleteSave();

                return ret;
            }
            else
            {
                MetaDocumentEntity ret = this.DeepClone();
                ret.CompleteSave();

                return ret;
            }
        }

        /// <summary>
        /// Complete save that also save from base class
        /// Haddles metadatas
        /// </summary>
        public void CompleteSave()
        {                
            // Saving first gives a new document an Id before it is reloaded.
            base.Save();
            // Loads the stored state by Id, which serves as the baseline for the comparison below.
            MetaDocumentEntity newEntry = new MetaDocumentEntity(this.Id);
            
            for (int i = 0; i < MetaDatas.Count; i++)
            {
                MetaDataEntity newMD = this.MetaDatas[i];
                MetaDataEntity oldMD = newEntry[newMD.Name];

                // A name not yet stored counts as new. Its metadata is saved only if IsNew, then
                // linked to this document.
                if (oldMD == null)
                {
                    // nowy
                    if (newMD.IsNew)
                    {
                        newMD.Save(true);
                    }

                    MetaDataInMetaDocumentEntity.Connect(this, newMD);
                }
                else
                {
                    // A changed item is not updated in place. A deep clone takes its slot, is
                    // saved as a new row and linked, and the instance it replaced is unlinked.
                    // Example: stored {A,B}, memory {A',C}: A' is replaced by a saved clone, C is
                    // saved and linked, and B is unlinked by the loop below.
                    if (!oldMD.Equals(newMD))
                    {
                        // zmodyfikowany
                        // się zapisuje, sklona w odwrotnej kolejnosci
                        this.MetaDatas[i] = (MetaDataEntity)newMD.DeepClone();
                        this.MetaDatas[i].Save(true);
                        MetaDataInMetaDocumentEntity.Connect(this, this.MetaDatas[i]);
                        MetaDataInMetaDocumentEntity.Disconnect(this, newMD);

                    }
                }
            }

            // Stored items whose names no longer appear in memory lose their link to this
            // document.
            foreach (MetaDataEntity m in newEntry.MetaDatas)
                if (!this.HasMetadata(m.Name))
                {
                    // nie ma go w nowej kolekcji
                    MetaDataInMetaDocumentEntity.Disconnect(this, m);
                }
        }


        /// <summary>
        /// Convert metadata to document
        /// </summary>
        /// <typeparam name="T">Class that inherits IModelDocument and has empty constructor</typeparam>
        public T Convert<T>() where T : class, IModelDocument, new()
        {
            // T is built with its parameterless constructor, and Create fills it from this
            // document.
            T newModelDocument = new T();

            newModelDocument.Create(this);

            return newModelDocument;
        }
        
	    #endregion

	    #region Custom methods
	  
        /// <summary>
        /// Id is not copied, so the result is a new unsaved entity. Its items are the same
        /// instances as this document's.
        /// </summary>
        protected MetaDocumentEntity Clone()
        {
            MetaDocumentEntity ret = new MetaDocumentEntity() { 
                PrimaryType = this.PrimaryType, 
                SecondaryType = this.SecondaryType, 
                RootId = this.RootId
            };

            foreach (MetaDataEntity item in this.MetaDatas)
            {
                ret.MetaDatas.Add(item);
            }

            return ret;
        }

	    /// <summary>
	    /// Like Clone, except every item is replaced by its own DeepClone, so the two documents
	    /// share no metadata instances.
	    /// </summary>
	    protected MetaDocumentEntity DeepClone()
	    {
	        MetaDocumentEntity ret = new MetaDocumentEntity()
	        {
	            PrimaryType = this.PrimaryType,
	            SecondaryType = this.SecondaryType,
	            RootId = this.RootId
	        };

	        foreach (MetaDataEntity item in this.MetaDatas)
	        {
                ret.MetaDatas.Add(item.DeepClone());
	        }

	        return ret;
	    }
	    #endregion
	}

}
