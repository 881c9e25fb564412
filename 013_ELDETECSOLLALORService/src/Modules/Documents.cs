using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using log4net;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.Helpers;
using ELDETEC.Savant.Security.Management;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.GARRIZA.Model;
using ELDETEC.SOLLALOR.Utils.Authorization;
using AppContext = ELDETEC.SOLLALOR.Utils.Authorization.AppContext;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.SOLLALOR.Utils.Collections;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.Savant.Globals.VO.Unique;
using ELDETEC.SOLLALOR.Service.Proxy.Documents;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    /// <summary>
    /// Business
    /// </summary>
    public static partial class Documents
    {
        /// <summary>
        /// Largest number of ids put into one OR filter, and the page size for paged reads. Longer
        /// lists are split: 4500 ids give 4500 / 2000 = 2 with remainder 500, so three packages
        /// covering indexes 0–1999, 2000–3999 and 4000–4499. A list of exactly 2000 stays in one
        /// filter because the split only starts above the limit.
        /// </summary>
        public const int PACKAGE_LIMIT_NUMBER = 2000;

        /// <summary>
        /// Placeholder phrase that AssignePhraseToDocument drops when it is the only entry in the
        /// phrase list and a real phrase is being added.
        /// </summary>
        private const string DEFAULT_DOCUMENT_PHRASE = "[Dokument nie jest przypisany do żadnego hasła]";

        /// <summary>
        /// One static lock shared by the read, save, delete and clean methods, so the static caches
        /// below and each save or delete sequence are used by one thread at a time. Locked methods
        /// call each other (the SaveMetaDocument overloads, ChangeMetaDocumentType,
        /// DeleteMetaDocuments); this works because a C# lock is re-entrant for the thread already
        /// holding it.
        /// </summary>
        private static readonly Object LOCK_OBJECT = new Object();

        //dictionary[int? - primary_type][string - special_type][string - name][AssignedDefiendFieldVO]
        private static Dictionary<int?, Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>> _assignedPrototypesDictionary;

        private static Dictionary<long, PublicationPlacePrototypeVO> _publicationPlaceDictionary;
        /// <summary>
        /// Assigned prototype list reused by SaveMetaDocumentFast while consecutive saves have the
        /// same document type; unlike the two dictionaries above, it is kept between calls and
        /// never cleared here.
        /// </summary>
        private static List<AssignedDefinedFieldPrototypeVO> _assignedPrototypesCache;
        /// <summary>
        /// Type the cached list above was loaded for; SaveMetaDocumentFast compares it with the
        /// incoming document's type and reloads the list when they differ.
        /// </summary>
        private static MetaDocumentTypeVO _assignedPrototypesCacheType;

        /// <summary>
        /// Logger
        /// </summary>
        private static ILog _logger;

        /// <summary>
        /// Creates the log4net logger on first use and keeps it in _logger; every later call
        /// returns the same instance.
        /// </summary>
        private static ILog Logger
        {
            get
            {
                if ( _logger == null )
                {
                    _logger = LogManager.GetLogger( typeof( Documents ) );
                }

                return _logger;
            }
        }

        /// <summary>
        /// Converts collectoin of document entities to list of document value objects
        /// </summary>
        /// <param name="documents">collection of document entities</param>
        /// <returns>list of document value objects</returns>
        private static List<MetaDocumentVO> ToDocuments( MetaDocumentCollection documents )
        {
            _assignedPrototypesDictionary = new Dictionary<int?, Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>>();
            _publicationPlaceDictionary = new Dictionary<long, PublicationPlacePrototypeVO>();

            // The list is sized to the collection, and documents keep the order in which the
            // collection holds them.
            List<MetaDocumentVO> result = new List<MetaDocumentVO>( documents.Count );

            foreach ( MetaDocumentEntity entity in documents )
            {
                result.Add( ToDocument( entity ) );
            }

            _assignedPrototypesDictionary = null;
            _publicationPlaceDictionary = null;

            return result;
        }

        /// <summary>
        /// Converts entity to value object
        /// </summary>
        /// <param name="document">entity</param>
        /// <returns>value object</returns>
        private static MetaDocumentVO ToDocument( MetaDocumentEntity document )
        {
            //new VO
            MetaDocumentVO result = new MetaDocumentVO() { ID = document.Id, Type = new MetaDocumentTypeVO( (MetaDocumentType) ( document.PrimaryType ?? 0 ), document.SecondaryType, document.Priority ), Fields = new List<DefinedFieldVO>() };
            //set all loaded assignedPrototypes to this document

            DefinedFieldVO tmp;
            // Name-to-prototype map for the document's type, shared with every document of the
            // same type in the batch; metadata rows whose name prefix is not in it are skipped,
            // and the two special fields at the end are only added when the type defines them.
            Dictionary<String, AssignedDefinedFieldPrototypeVO> assignedPrototypes = GetCachedAssignedDefinedFieldPrototype( document );
            foreach ( MetaDataEntity metadata in document.MetaDatas )
            {
                // A row is matched by the text before its first underscore because multi-part
                // fields are stored as several rows: a DualDate field X gives rows 'X_From' and
                // 'X_To', a publication place gives 'X_K1' to 'X_K6' plus 'X_Id'. A single-row
                // field uses its plain name, which Split returns unchanged.
                String key = metadata.Name.Split( '_' )[0];
                if ( assignedPrototypes.ContainsKey( key ) )
                {
                    AssignedDefinedFieldPrototypeVO prototype = assignedPrototypes[key];
                    DefinedFieldVO assignedField = new DefinedFieldVO { AssignedDefinedField = prototype };

                    // Each branch turns the stored column for the prototype's type (Date, Text,
                    // Integer, Boolean or item rows) into the value shape the client gets; types
                    // with no branch here, such as AccessList and RoleList, add nothing from
                    // metadata.
                    switch ( (DefinedFieldType) prototype.Prototype.Type )
                    {
                        case DefinedFieldType.CreationDate:
                        {
                            // A null stored date becomes a DateVO with every part 0 rather than a
                            // null value, so the field always carries an IntervalVO with a From
                            // part.
                            DateVO date = new DateVO
                            {
                                Year = metadata.Date == null ? 0 : metadata.Date.Value.Year,
                                Month = metadata.Date == null ? 0 : metadata.Date.Value.Month,
                                Day = metadata.Date == null ? 0 : metadata.Date.Value.Day,
                                Hour = metadata.Date == null ? 0 : metadata.Date.Value.Hour,
                                Minute = metadata.Date == null ? 0 : metadata.Date.Value.Minute,
                                Second = metadata.Date == null ? 0 : metadata.Date.Value.Second
                            };

                            // Single dates are wrapped as an interval with only From set, the same
                            // shape DualDate uses; SaveMetaDocument reads them back through
                            // IntervalVO.From.
                            assignedField.Value = new IntervalVO { From = date };
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.ModificationUser:
                        {
                            // User fields are plain text rows; SaveMetaDocument fills them from
                            // the login name, not from the client.
                            assignedField.Value = metadata.Text;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.ModificationDate:
                        {
                            DateVO date = new DateVO
                            {
                                Year = metadata.Date == null ? 0 : metadata.Date.Value.Year,
                                Month = metadata.Date == null ? 0 : metadata.Date.Value.Month,
                                Day = metadata.Date == null ? 0 : metadata.Date.Value.Day,
                                Hour = metadata.Date == null ? 0 : metadata.Date.Value.Hour,
                                Minute = metadata.Date == null ? 0 : metadata.Date.Value.Minute,
                                Second = metadata.Date == null ? 0 : metadata.Date.Value.Second
                            };

                            assignedField.Value = new IntervalVO { From = date };
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.CreationUser:
                        {
                            assignedField.Value = metadata.Text;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.SequentialNumber:
                        {
                            // The nullable Integer column is boxed as it is, so a document without
                            // a number gives a null value rather than 0.
                            assignedField.Value = (object)metadata.Integer;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.Boolean:
                        {
                            // Boxed as stored; SaveMetaDocument later casts the value back to
                            // Boolean.
                            assignedField.Value = (object)metadata.Boolean;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.Date:
                        {
                            DateVO date = new DateVO
                            {
                                Year = metadata.Date == null ? 0 : metadata.Date.Value.Year,
                                Month = metadata.Date == null ? 0 : metadata.Date.Value.Month,
                                Day = metadata.Date == null ? 0 : metadata.Date.Value.Day,
                                Hour = metadata.Date == null ? 0 : metadata.Date.Value.Hour,
                                Minute = metadata.Date == null ? 0 : metadata.Date.Value.Minute,
                                Second = metadata.Date == null ? 0 : metadata.Date.Value.Second
                            };

                            assignedField.Value = new IntervalVO { From = date };
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.DualDate:
                        {
                            DateVO date = new DateVO
                            {
                                Year = metadata.Date == null ? 0 : metadata.Date.Value.Year,
                                Month = metadata.Date == null ? 0 : metadata.Date.Value.Month,
                                Day = metadata.Date == null ? 0 : metadata.Date.Value.Day,
                                Hour = metadata.Date == null ? 0 : metadata.Date.Value.Hour,
                                Minute = metadata.Date == null ? 0 : metadata.Date.Value.Minute,
                                Second = metadata.Date == null ? 0 : metadata.Date.Value.Second
                            };

                            // The From and To rows of one DualDate arrive as separate metadata
                            // rows, so the field is first looked up by prototype name: the first
                            // row creates it and the second only fills the other end. Example:
                            // 'X_To' comes first and creates the field with empty From and To,
                            // then 'X_From' sets From on that same field.
                            tmp = result.Fields.Find( a => a.AssignedDefinedField.Prototype.Name.Equals( metadata.Name.Split( '_' )[0] ) );

                            if ( tmp == null )
                            {
                                // Both ends start as empty DateVOs, so a document with only one of
                                // the two rows still exposes both From and To.
                                assignedField.Value = new IntervalVO();
                                ( assignedField.Value as IntervalVO ).From = new DateVO();
                                ( assignedField.Value as IntervalVO ).To = new DateVO();

                                tmp = assignedField;
                                result.Fields.Add( assignedField );
                            }

                            // The suffix after the underscore picks the end; any suffix other than
                            // the To name is written to From. The row name needs an underscore
                            // here, since index 1 of the split is read.
                            if ( metadata.Name.Split( '_' )[1] == DualDateType.To.ToString() )
                            {
                                ( (IntervalVO) tmp.Value ).To = date;
                            }
                            else
                            {
                                ( (IntervalVO) tmp.Value ).From = date;
                            }

                            break;
                        }

                        case DefinedFieldType.MultilineText:
                        {
                            // Multiline and plain text fields are both the stored text, null
                            // included.
                            assignedField.Value = metadata.Text;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.TextList:
                        {
                            // One string per item row; the list is sorted with string.CompareTo,
                            // which compares by the current culture, so the item row order does
                            // not matter.
                            assignedField.Value = new List<string>();
                            foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                            {
                                ( assignedField.Value as List<string> ).Add( tmp2.Text );
                            }

                            ( assignedField.Value as List<string> ).Sort( ( i, j ) => i.CompareTo( j ) );
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.Text:
                        {
                            assignedField.Value = metadata.Text;
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.IntelligentText:
                        {
                            // The stored text is resolved through the dictionary named after the
                            // prototype; the value is whatever WordVO DictionariesProxy.GetWord
                            // returns, possibly null.
                            assignedField.Value = DictionariesProxy.GetWord( prototype.Prototype.Name, metadata.Text );
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.IntelligentTextList:
                        {
                            assignedField.Value = new List<WordVO>();
                            foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                            {
                                // Words the dictionary cannot resolve come back null and are
                                // dropped below, so the list can be shorter than the stored items;
                                // the rest is sorted by FullName.
                                WordVO wordVO = DictionariesProxy.GetWord( prototype.Prototype.Name, tmp2.Text );

                                if ( wordVO != null )
                                {
                                    ( assignedField.Value as List<WordVO> ).Add( wordVO );
                                }
                            }

                            ( assignedField.Value as List<WordVO> ).Sort( ( i, j ) => i.FullName.CompareTo( j.FullName ) );
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.File:
                        {
                            // The field is added even when no items are stored, with an empty list
                            // as its value.
                            assignedField.Value = new List<FileInfoVO>();

                            if ( metadata.MetaDataItems.Count != 0 )
                            {
                                PredicateExpression filterFilePRedicateExpression = new PredicateExpression();

                                // Above the package size the file ids are split so that one OR
                                // filter holds at most PACKAGE_LIMIT_NUMBER conditions; each
                                // package runs its own query and its files are appended in package
                                // order.
                                if ( metadata.MetaDataItems.Count > PACKAGE_LIMIT_NUMBER )
                                {
                                    int numberOfPackages = metadata.MetaDataItems.Count / PACKAGE_LIMIT_NUMBER;
                                    // Rounds the package count up: 2001 items give 2001 / 2000 =
                                    // 1, remainder 1, so 2 packages, the second holding one id.
                                    numberOfPackages = metadata.MetaDataItems.Count % PACKAGE_LIMIT_NUMBER > 0 ? numberOfPackages + 1 : numberOfPackages;

                                    for ( int packageNumber = 0; packageNumber < numberOfPackages; packageNumber++ )
                                    {
                                        // The last package ends at the item count, earlier ones at
                                        // the next multiple of the limit; with 4500 items the
                                        // third package (number 2) covers indexes 4000 to 4499.
                                        int predicateEnd = ( ( packageNumber + 1 ) == numberOfPackages ) ? metadata.MetaDataItems.Count : ( ( packageNumber + 1 ) * PACKAGE_LIMIT_NUMBER );

                                        for ( int predicateIndex = packageNumber * PACKAGE_LIMIT_NUMBER; predicateIndex < predicateEnd; predicateIndex++ )
                                        {
                                            filterFilePRedicateExpression.AddWithOr( FileFields.Id == metadata.MetaDataItems[predicateIndex].Guid );
                                        }

                                        // The file content column is left out, so only name, id,
                                        // date and extension are read for the listing.
                                        ExcludeIncludeFieldsList exclusions = new ExcludeIncludeFieldsList();
                                        exclusions.Add( FileFields.Data );
                                        var exclusionsForRead = exclusions;

                                        SortExpression sortExpression = new SortExpression( FileFields.Name | SortOperator.Ascending );

                                        var files = new FileCollection();
                                        // The zero paging arguments read every match; files come
                                        // back sorted by name within each package, so with several
                                        // packages the whole list is sorted per package only.
                                        files.GetMulti( filterFilePRedicateExpression, 0, sortExpression, null, null, exclusionsForRead, 0, 0 );

                                        foreach ( FileEntity tmp2 in files )
                                        {
                                            FileInfoVO tmp3 = new FileInfoVO()
                                            {
                                                Name = tmp2.Name,
                                                ID = tmp2.Id,
                                                UploadDate = tmp2.Date,
                                                MIME = tmp2.Extension
                                            };

                                            ( assignedField.Value as List<FileInfoVO> ).Add( tmp3 );
                                        }
                                        // A new predicate for the next package; keeping the old
                                        // one would carry the previous package's conditions into
                                        // the next query.
                                        filterFilePRedicateExpression = new PredicateExpression();
                                    }
                                }
                                else
                                {
                                    // Up to the package size all file ids go into one OR filter
                                    // and one query.
                                    foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                                    {
                                        filterFilePRedicateExpression.AddWithOr( FileFields.Id == tmp2.Guid );
                                    }

                                    ExcludeIncludeFieldsList exclusions = new ExcludeIncludeFieldsList();
                                    exclusions.Add( FileFields.Data );
                                    var exclusionsForRead = exclusions;

                                    SortExpression sortExpression = new SortExpression( FileFields.Name | SortOperator.Ascending );

                                    var files = new FileCollection();
                                    files.GetMulti( filterFilePRedicateExpression, 0, sortExpression, null, null, exclusionsForRead, 0, 0 );

                                    foreach ( FileEntity tmp2 in files )
                                    {
                                        FileInfoVO tmp3 = new FileInfoVO()
                                        {
                                            Name = tmp2.Name,
                                            ID = tmp2.Id,
                                            UploadDate = tmp2.Date,
                                            MIME = tmp2.Extension
                                        };

                                        ( assignedField.Value as List<FileInfoVO> ).Add( tmp3 );
                                    }
                                }
                            }

                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.FileList:
                        {
                            // Unlike File, FileList runs one query for any number of items, leaves
                            // out files without a name or an extension, and sorts the whole list
                            // by name afterwards.
                            assignedField.Value = new List<FileInfoVO>();

                            if ( metadata.MetaDataItems.Count != 0 )
                            {
                                PredicateExpression filterFilePRedicateExpression = new PredicateExpression();

                                foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                                {
                                    filterFilePRedicateExpression.AddWithOr( FileFields.Id == tmp2.Guid );
                                }

                                ExcludeIncludeFieldsList exclusions = new ExcludeIncludeFieldsList();
                                exclusions.Add( FileFields.Data );
                                var exclusionsForRead = exclusions;

                                SortExpression sortExpression = new SortExpression( FileFields.Name | SortOperator.Ascending );

                                var files = new FileCollection();
                                files.GetMulti( filterFilePRedicateExpression, 0, sortExpression, null, null, exclusionsForRead, 0, 0 );

                                foreach ( FileEntity tmp2 in files )
                                {
                                    FileInfoVO tmp3 = new FileInfoVO()
                                    {
                                        Name = tmp2.Name,
                                        ID = tmp2.Id,
                                        UploadDate = tmp2.Date,
                                        MIME = tmp2.Extension
                                    };

                                    // Files lacking a name or an extension are left out of the
                                    // value.
                                    if ( !string.IsNullOrEmpty( tmp3.Name ) && !string.IsNullOrEmpty( tmp3.MIME ) )
                                        ( assignedField.Value as List<FileInfoVO> ).Add( tmp3 );
                                }
                            }

                            ( assignedField.Value as List<FileInfoVO> ).Sort( ( i, j ) => i.Name.CompareTo( j.Name ) );
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.RelationList:
                        {
                            // RelationList items hold relation edge ids in their Guid column; the
                            // edges are read, each gets its prototype from
                            // Relations.GetRelationEdgePrototype, and the list is sorted by the
                            // relation's active name.
                            assignedField.Value = new List<RelationEdgeVO>();

                            if ( metadata.MetaDataItems.Count != 0 )
                            {
                                PredicateExpression filterRelationPRedicateExpression = new PredicateExpression();
                                RelationEdgeCollection edges = new RelationEdgeCollection();

                                // Same package split as the File branch, applied to relation edge
                                // ids.
                                if ( metadata.MetaDataItems.Count > PACKAGE_LIMIT_NUMBER )
                                {
                                    int numberOfPackages = metadata.MetaDataItems.Count / PACKAGE_LIMIT_NUMBER;
                                    numberOfPackages = metadata.MetaDataItems.Count % PACKAGE_LIMIT_NUMBER > 0 ? numberOfPackages + 1 : numberOfPackages;

                                    for ( int packageNumber = 0; packageNumber < numberOfPackages; packageNumber++ )
                                    {
                                        int predicateEnd = ( ( packageNumber + 1 ) == numberOfPackages ) ? metadata.MetaDataItems.Count : ( ( packageNumber + 1 ) * PACKAGE_LIMIT_NUMBER );

                                        for ( int predicateIndex = packageNumber * PACKAGE_LIMIT_NUMBER; predicateIndex < predicateEnd; predicateIndex++ )
                                        {
                                            filterRelationPRedicateExpression.AddWithOr( RelationEdgeFields.Id == metadata.MetaDataItems[predicateIndex].Guid );
                                        }
                                        edges.GetMulti( filterRelationPRedicateExpression );

                                        foreach ( RelationEdgeEntity tmp2 in edges )
                                        {
                                            RelationEdgeVO tmp3 = new RelationEdgeVO()
                                            {
                                                Active = tmp2.Active,
                                                Passive = tmp2.Passive,
                                                ID = tmp2.Id,
                                                EffectDate = new DateVO( tmp2.Date ),
                                                RelationEdgePrototype = Relations.GetRelationEdgePrototype( tmp2.RelationEdgePrototypeId )
                                            };

                                            ( assignedField.Value as List<RelationEdgeVO> ).Add( tmp3 );
                                        }
                                        // New predicate per package, as in the File branch.
                                        filterRelationPRedicateExpression = new PredicateExpression();
                                    }
                                }
                                else
                                {
                                    // Up to the package size all edge ids go into one filter and
                                    // one query.
                                    foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                                    {
                                        filterRelationPRedicateExpression.AddWithOr( RelationEdgeFields.Id == tmp2.Guid );
                                    }
                                    edges.GetMulti( filterRelationPRedicateExpression );

                                    foreach ( RelationEdgeEntity tmp2 in edges )
                                    {
                                        RelationEdgeVO tmp3 = new RelationEdgeVO()
                                        {
                                            Active = tmp2.Active,
                                            Passive = tmp2.Passive,
                                            ID = tmp2.Id,
                                            EffectDate = new DateVO( tmp2.Date ),
                                            RelationEdgePrototype = Relations.GetRelationEdgePrototype( tmp2.RelationEdgePrototypeId )
                                        };

                                        ( assignedField.Value as List<RelationEdgeVO> ).Add( tmp3 );
                                    }
                                }
                            }

                            ( assignedField.Value as List<RelationEdgeVO> ).Sort( ( i, j ) => i.RelationEdgePrototype.RelationPrototype.ActiveName.CompareTo( j.RelationEdgePrototype.RelationPrototype.ActiveName ) );
                            result.Fields.Add( assignedField );
                            break;
                        }

                        case DefinedFieldType.PublicationPlace:
                        {
                            // A publication place is stored as up to seven rows (K1 to K6 and Id),
                            // so as with DualDate the first row creates the PublicationPlaceVO and
                            // the later rows fill it.
                            tmp = result.Fields.Find( a => a.AssignedDefinedField.Prototype.Name.Equals( metadata.Name.Split( '_' )[0] ) );

                            if ( tmp == null )
                            {
                                assignedField.Value = new PublicationPlaceVO();
                                tmp = assignedField;
                                result.Fields.Add( assignedField );
                            }

                            // The suffix picks which of the six text parts receives the row text;
                            // the Id suffix links the prototype instead. Rows with any other
                            // suffix leave the value unchanged.
                            if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K1.ToString() )
                            {
                                ( tmp.Value as PublicationPlaceVO ).FieldValue1 = metadata.Text;
                            }
                            else
                                if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K2.ToString() )
                                {
                                    ( tmp.Value as PublicationPlaceVO ).FieldValue2 = metadata.Text;
                                }
                                else
                                    if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K3.ToString() )
                                    {
                                        ( tmp.Value as PublicationPlaceVO ).FieldValue3 = metadata.Text;
                                    }
                                    else
                                        if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K4.ToString() )
                                        {
                                            ( tmp.Value as PublicationPlaceVO ).FieldValue4 = metadata.Text;
                                        }
                                        else
                                            if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K5.ToString() )
                                            {
                                                ( tmp.Value as PublicationPlaceVO ).FieldValue5 = metadata.Text;
                                            }
                                            else
                                                if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.K6.ToString() )
                                                {
                                                    ( tmp.Value as PublicationPlaceVO ).FieldValue6 = metadata.Text;
                                                }
                                                else
                                                    if ( metadata.Name.Split( '_' )[1] == PublicationPlaceType.Id.ToString() )
                                                    {
                                                        //PublicationPlacePrototypeVO
                                                        if ( metadata.Integer != null )
                                                        {
                                                            // The prototype is built once per id per batch from
                                                            // the document entity with that id, then shared by
                                                            // every document pointing at it.
                                                            if ( !( _publicationPlaceDictionary.ContainsKey( (long) metadata.Integer ) ) )
                                                            {
                                                                _publicationPlaceDictionary.Add( (long) metadata.Integer, PublicationPlaces.ToPublicationPlace( new MetaDocumentEntity( (long) metadata.Integer ) ) );
                                                            }
                                                            ( tmp.Value as PublicationPlaceVO ).Prototype = _publicationPlaceDictionary[(long) metadata.Integer];
                                                        }
                                                        else
                                                        {
                                                            // An Id row without a number leaves the prototype
                                                            // unset; the document is still returned and the case
                                                            // is only logged.
                                                            Logger.Warn( "PublicationPlace Prototype ID is NULL in MetaDataEntity" );
                                                        }
                                                    }

                            break;
                        }

                        case DefinedFieldType.PhrasesList:
                        {
                            // Phrase items with null text are skipped; unlike TextList, the list
                            // keeps the order of the item rows and is not sorted.
                            assignedField.Value = new List<string>();
                            foreach ( MetaDataItemEntity tmp2 in metadata.MetaDataItems )
                            {
                                String value = tmp2.Text;
                                if ( value != null )
                                {
                                    ( assignedField.Value as List<string> ).Add( value );
                                }
                            }

                            result.Fields.Add( assignedField );
                            break;
                        }
                    }
                }
            }

            //Lista grup powiadomień dla specjalnego pola
            if ( assignedPrototypes.ContainsKey("Lista grup powiadomień" ) )
            {
                // The notification-group field is added only when the type defines it and Reporter
                // has roles for this document; its value comes from Reporter.GetRolesFor, not from
                // metadata.
                if ( Reporter.HasRolesFor( result ) )
                {
                    AssignedDefinedFieldPrototypeVO prototype = assignedPrototypes["Lista grup powiadomień"];
                    DefinedFieldVO assignedField = new DefinedFieldVO();
                    assignedField.AssignedDefinedField = prototype;
                    assignedField.Value = Reporter.GetRolesFor( result );
                    result.Fields.Add( assignedField );
                }
            }

            //Lista grup dostępu dla specjalnego pola
            if ( assignedPrototypes.ContainsKey( "Lista grup dostępu" ) )
            {
                AssignedDefinedFieldPrototypeVO prototype = assignedPrototypes["Lista grup dostępu"];
                var gateway = new GatewayInfo();
                // The access-group field comes from the gateway's record for the document's unique
                // id, not from metadata; when the gateway returns no resource, no field is added.
                ResourceVO resource = gateway.GetResourceConnections( result.GetUniqueID() );

                if ( resource != null )
                {
                    DefinedFieldVO assignedField = new DefinedFieldVO();
                    assignedField.AssignedDefinedField = prototype;
                    assignedField.Value = new List<AccessVO>();
                    // Each role assignment becomes an AccessVO with its allow and deny masks cast
                    // to AccessType and the role name as the group; SaveMetaDocument's AccessList
                    // case reads these back.
                    foreach ( var edge in resource.AssignedRoles )
                    {
                        AccessVO access = new AccessVO()
                        {
                            Allow = (AccessType) edge.Allow,
                            Deny = (AccessType) edge.Deny,
                            Group = edge.RoleInfo.Name,
                            Role = edge.RoleInfo
                        };
                        ( assignedField.Value as List<AccessVO> ).Add( access );
                    }
                    result.Fields.Add( assignedField );
                }
            }
            // Fields appear in the order of the metadata rows, with the two special fields
            // appended at the end.
            return result;
        }


        /// <summary>
        /// Read from db if need
        /// </summary>
        /// <param name="document"></param>
        /// <returns></returns>
        private static Dictionary<string, AssignedDefinedFieldPrototypeVO> GetCachedAssignedDefinedFieldPrototype( MetaDocumentEntity document )
        {
            if ( document != null && document.PrimaryType != null )
            {
                if ( _assignedPrototypesDictionary == null )
                {
                    _assignedPrototypesDictionary = new Dictionary<int?, Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>>();
                }
                if ( _publicationPlaceDictionary == null )
                {
                    _publicationPlaceDictionary = new Dictionary<long, PublicationPlacePrototypeVO>();
                }
                //update dictionary cache if document has not assigned prototype
                if ( !( _assignedPrototypesDictionary.ContainsKey( document.PrimaryType ) ) )
                {
                    // Three levels: primary type, then secondary type, then prototype name.
                    _assignedPrototypesDictionary.Add( document.PrimaryType, new Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>() );
                }
                if ( !( _assignedPrototypesDictionary[document.PrimaryType].ContainsKey( document.SecondaryType ) ) )
                {
                    // The inner map is registered before it is filled, so if
                    // GetAssignedDefinedFields throws, an empty map for this pair stays cached
                    // until the dictionaries are reset.
                    _assignedPrototypesDictionary[document.PrimaryType].Add( document.SecondaryType, new Dictionary<string, AssignedDefinedFieldPrototypeVO>() );
                    // The list is loaded with the document's priority, but the cache key has no
                    // priority, so the first document seen for a type pair decides which list is
                    // cached for that pair.
                    List<AssignedDefinedFieldPrototypeVO> assignedPrototypes =
                    Prototypes.GetAssignedDefinedFields( new MetaDocumentTypeVO( (MetaDocumentType) document.PrimaryType, document.SecondaryType, document.Priority ) );
                    foreach ( AssignedDefinedFieldPrototypeVO prototype in assignedPrototypes )
                    {
                        // Dictionary.Add throws on a second prototype with the same name, so
                        // prototype names must be unique within a type.
                        _assignedPrototypesDictionary[document.PrimaryType][document.SecondaryType].Add( prototype.Prototype.Name, prototype );
                    }
                }

                return _assignedPrototypesDictionary[document.PrimaryType][document.SecondaryType];
            }

            Logger.Error( "document or its PrimatyType is NULL!" );
            return null;
        }



        /// <summary>
        /// Modify passed document before save.
        /// </summary>
        /// <param name="document">Docement VO assined by client</param>
        /// <param name="assignedPrototypes">Assigned Prototypes</param>
        /// <returns>DocumentEntity</returns>
        private static MetaDocumentEntity PreSaveMetaDocumentProcessing( MetaDocumentVO document, List<AssignedDefinedFieldPrototypeVO> assignedPrototypes )
        {
            //Change Value
            MetaDocumentEntity documentEnt;

            // An ID of 0 marks a new document. Any other ID loads the existing entity, which is
            // then updated in place, with the document's type (ChangeMetaDocumentType sets a new one).
            if ( document.ID != 0 )
            {
                // Constructing the entity with an id reads the stored row; only the type columns
                // are overwritten here, and the priority stays as stored.
                documentEnt = new MetaDocumentEntity( document.ID );
                documentEnt.PrimaryType = (int) document.Type.PrimaryType;
                documentEnt.SecondaryType = document.Type.SecondaryType;
            }
            else
            {
                // For a new document the priority comes from the prototype list found under the
                // secondary type name, but only when that lookup returns exactly two entries;
                // otherwise it stays 0.
                var types = Prototypes.GetPrototypeByName( document.Type.SecondaryType );

                int priority = 0;
                if ( types != null && types.Count == 2 )
                {
                    priority = types.First().Priority;
                }


                // The new entity carries only type and priority; its metadata is attached by
                // SaveMetaDocument's field handlers.
                documentEnt = new MetaDocumentEntity( (int) document.Type.PrimaryType, document.Type.SecondaryType, priority );
            }

            // LexDocument documents skip the filling of default fields. They are saved with only the
            // fields the client sent.
            if ( document.Type.PrimaryType != MetaDocumentType.LexDocument )
            {
                // One flag per built-in field name, set when the client's field list already
                // contains that field; each flag still false makes the second loop add the field
                // with a default value.
                Boolean documentNaunberFieldSetted = false;
                Boolean draftDocumentNaunberFieldSetted = false;
                Boolean titleFieldSetted = false;
                Boolean contentFieldSetted = false;
                Boolean attachmentFieldSetted = false;
                Boolean relationsFieldSetted = false;
                Boolean modificationDateFieldSetted = false;
                Boolean modificationUserFieldSetted = false;
                Boolean addDateFieldSetted = false;
                Boolean addUserFieldSetted = false;
                Boolean publishInBipFieldSetted = false;
                Boolean publishDateFieldSetted = false;
                Boolean publishUserFieldSetted = false;
                Boolean expirationDateFieldSetted = false;

                // Tracks every Boolean prototype of the type by name, starting at false, so that
                // Boolean fields the client left out are added with the value false.
                Dictionary<string, bool> optCAssignedFieldsSetted = new Dictionary<string, bool>();
                foreach ( AssignedDefinedFieldPrototypeVO assignedPrototype in assignedPrototypes )
                {
                    AssignedDefinedFieldPrototypeVO assignedPrototypeVO = assignedPrototype as AssignedDefinedFieldPrototypeVO;
                    if ( assignedPrototypeVO.Prototype.Type == DefinedFieldType.Boolean )
                    {
                        optCAssignedFieldsSetted[assignedPrototypeVO.Prototype.Name] = false;
                    }
                }

                // Marks which tracked fields the client sent. Names are compared exactly, so a
                // differently spelled name counts as missing and gets a default.
                foreach ( DefinedFieldVO field in document.Fields )
                {
                    if ( optCAssignedFieldsSetted.ContainsKey( field.AssignedDefinedField.Prototype.Name ) )
                    {
                        optCAssignedFieldsSetted[field.AssignedDefinedField.Prototype.Name] = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Uchylenie z dniem" )
                    {
                        expirationDateFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Tytuł" )
                    {
                        titleFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Treść dokumentu" )
                    {
                        contentFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Załączniki" )
                    {
                        attachmentFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Relacje" )
                    {
                        relationsFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny dokumentu" )
                    {
                        documentNaunberFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Numer wewnętrzny wersji roboczej" )
                    {
                        draftDocumentNaunberFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Data ostatniej modyfikacji" )
                    {
                        modificationDateFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Ostatnio modyfikowany przez" )
                    {
                        modificationUserFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Data dodania" )
                    {
                        addDateFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Dodany przez" )
                    {
                        addUserFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Opublikowany w PSI" )
                    {
                        publishInBipFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Data opublikowania w PSI" )
                    {
                        publishDateFieldSetted = true;
                    }

                    if ( field.AssignedDefinedField.Prototype.Name == "Opublikowany w PSI przez" )
                    {
                        publishUserFieldSetted = true;
                    }

                }
                // Adds each missing field once, in the order of the assigned prototypes and only
                // when the type has a prototype of that name, so no field outside the type is
                // created.
                foreach ( AssignedDefinedFieldPrototypeVO assignedPrototype in assignedPrototypes )
                {
                    AssignedDefinedFieldPrototypeVO assignedPrototypeVO = assignedPrototype as AssignedDefinedFieldPrototypeVO;

                    if ( optCAssignedFieldsSetted.ContainsKey( assignedPrototypeVO.Prototype.Name ) && !( optCAssignedFieldsSetted[assignedPrototypeVO.Prototype.Name] ) )
                    {
                        // The false default lets SaveMetaDocument's Boolean case cast the value to
                        // Boolean.
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO, Value = false } );
                    }

                    if ( titleFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Tytuł" )
                    {
                        // Defaults differ by field: the title and the publishing user get an empty
                        // string, the publish flag false, the publish date an empty IntervalVO,
                        // and the others a null value that SaveMetaDocument's type handlers deal
                        // with.
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO, Value = "" } );
                    }

                    if ( contentFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Treść dokumentu" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( attachmentFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Załączniki" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( relationsFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Relacje" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( expirationDateFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Uchylenie z dniem" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    // The draft number field is added only for SollalorProject documents, and the document
                    // number field (next) only for SollalorDocument documents.
                    if ( draftDocumentNaunberFieldSetted == false && document.Type.PrimaryType == MetaDocumentType.SollalorProject && assignedPrototypeVO.Prototype.Name == "Numer wewnętrzny wersji roboczej" )
                    {
                        // Only one of the two internal number fields is added for a given primary
                        // type; LexDocument documents never reach this loop.
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( documentNaunberFieldSetted == false && document.Type.PrimaryType == MetaDocumentType.SollalorDocument && assignedPrototypeVO.Prototype.Name == "Numer wewnętrzny dokumentu" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( modificationDateFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Data ostatniej modyfikacji" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( modificationUserFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Ostatnio modyfikowany przez" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( addDateFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Data dodania" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( addUserFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Dodany przez" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO } );
                    }

                    if ( publishInBipFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Opublikowany w PSI" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO, Value = false } );
                    }

                    if ( publishDateFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Data opublikowania w PSI" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO, Value = new IntervalVO() } );
                    }

                    if ( publishUserFieldSetted == false && assignedPrototypeVO.Prototype.Name == "Opublikowany w PSI przez" )
                    {
                        document.Fields.Add( new DefinedFieldVO { AssignedDefinedField = assignedPrototypeVO, Value = "" } );
                    }
                }

                // The lookups come after the defaults were added, so both fields are found
                // whenever the type defines them.
                DefinedFieldVO datePublishFeildVO = document.DocumentField( "Data opublikowania w PSI" );
                DefinedFieldVO userPublishFeildVO = document.DocumentField( "Opublikowany w PSI przez" );

                // When the document is marked for publication, a missing publish date is set to
                // now and a missing publishing user to the current user; existing values are kept.
                // Otherwise both are cleared, so unpublishing removes the date and the user.
                if ( document.IsDocumentPublishInBip() )
                {
                    DateTime? publicationDate = document.GetDocumentBipPublicationDate();
                    if ( publicationDate == null )
                    {
                        // The date is taken from the server clock at save time.
                        datePublishFeildVO.Value = new IntervalVO { From = new DateVO( DateTime.Now ) };
                    }
                    string publishingUser = document.GetDocumentsBipPublishingUser();
                    if ( string.IsNullOrEmpty( publishingUser ) )
                    {
                        userPublishFeildVO.Value = GetUserName();
                    }
                }
                else
                {
                    datePublishFeildVO.Value = new IntervalVO();
                    userPublishFeildVO.Value = "";
                }
            }

            // Only the entity is returned; the defaults and publication values added above live in
            // the document's field list, which SaveMetaDocument walks next.
            return documentEnt;
        }

        /// <summary>
        /// Display name of the logged-in user: 'First Last' when either part is non-empty, else the
        /// login. With only a first name the result is that name followed by a space. Lookup
        /// failures are logged and rethrown.
        /// </summary>
        private static string GetUserName()
        {
            try
            {
                UserEntity user = GatewayHelpers.GetUserByName( AppContext.CurrentLoggedUser );

                if ( !String.IsNullOrEmpty( user.FirstName ) || !String.IsNullOrEmpty( user.LastName ) )
                {
                    return user.FirstName + " " + user.LastName;
                }
                return user.Login;
            }
            catch ( Exception ex )
            {
                Logger.Error( ex.Message, ex );
                throw;
            }
        }

        /// <summary>
        /// When an edge with an effect date is removed, recomputes the document's 'Uchylenie z
        /// dniem' date, but only when the stored date equals that edge's date: the new value is the
        /// earliest effect date among the other passive relations, or null when there are none.
        /// </summary>
        private static void SetFinalEffectDateForRemovingEdge( RelationEdgeVO oldEdge, MetaDocumentEntity document, List<RelationEdgeVO> passiveRelations )
        {
            if ( oldEdge == null )
            {
                throw new ArgumentNullException( "oldEdge" );
            }

            if ( document == null )
            {
                throw new ArgumentNullException( "document" );
            }

            // An edge without an effect date cannot have supplied the stored date, so there is
            // nothing to recompute.
            if ( oldEdge.EffectDate == null || oldEdge.EffectDate.IsEmpty )
            {
                return;
            }

            if ( document.HasMetadata( "Uchylenie z dniem" ) )
            {
                DateTime? metadataDate = (DateTime?) document.GetMetadata( "Uchylenie z dniem", MetaDataFields.Date );
                DateTime eggEffectDate = (DateTime) oldEdge.EffectDate.ToDateTime();

                // Example: stored date D1 came from this edge; the other edges have D2 and D3 with
                // D2 earlier, so D2 is stored. If the stored date differs from this edge's date,
                // another edge set it and it is left alone.
                if ( metadataDate != null && eggEffectDate == metadataDate )
                {
                    DateTime? newMetaDataDate = null;
                    foreach ( RelationEdgeVO relationEdge in passiveRelations )
                    {
                        // The removed edge is skipped by id, since the list passed in may still
                        // contain it.
                        if ( relationEdge.ID != oldEdge.ID )
                        {
                            if ( newMetaDataDate == null || ( relationEdge.EffectDate != null && !relationEdge.EffectDate.IsEmpty && relationEdge.EffectDate.ToDateTime() < newMetaDataDate ) )
                            {
                                newMetaDataDate = relationEdge.EffectDate.ToDateTime();
                            }
                        }
                    }
                    // Changes the entity only; the caller saves it with CompleteSave or through
                    // the surrounding save.
                    document.SetMetadata( "Uchylenie z dniem", MetaDataFields.Date, newMetaDataDate );
                }
            }
        }

        /// <summary>
        /// When an edge with an effect date is added, stores that date as the document's 'Uchylenie
        /// z dniem' if there is none yet or it is earlier than the stored one, so the field keeps
        /// the earliest date.
        /// </summary>
        private static void SetFinalEffectDateForAddingEdge( RelationEdgeVO addedEdge, MetaDocumentEntity document )
        {
            if ( addedEdge == null )
            {
                throw new ArgumentNullException( "addedEdge" );
            }

            if ( document == null )
            {
                throw new ArgumentNullException( "document" );
            }

            if ( addedEdge.EffectDate == null || addedEdge.EffectDate.IsEmpty )
            {
                return;
            }

            if ( document.HasMetadata( "Uchylenie z dniem" ) )
            {
                DateTime? metadataDate = (DateTime?) document.GetMetadata( "Uchylenie z dniem", MetaDataFields.Date );
                DateTime dateVOTime = (DateTime) addedEdge.EffectDate.ToDateTime();
                // Example: stored D2, new edge D1 earlier than D2, so D1 replaces it; a later date
                // leaves D2 in place.
                if ( metadataDate == null || dateVOTime < metadataDate )
                {
                    document.SetMetadata( "Uchylenie z dniem", MetaDataFields.Date, dateVOTime );
                }
            }
            else
            {
                // Without the row yet, a new one is created with the edge's date and saved before
                // it is attached to the document.
                MetaDataEntity metaDataTo = new MetaDataEntity( "Uchylenie z dniem", addedEdge.EffectDate.ToDateTime() )
                {
                };
                metaDataTo.Save();
                document.AddMetadata( metaDataTo );
            }
        }

        /// <summary>
        /// Reads every document of primary type SollalorDocument, with metadata and items, page by
        /// page under the lock, and returns the entities for SetAllDocumentFinalEffectDate.
        /// </summary>
        private static List<MetaDocumentEntity> GetSOLLALORMetaDocumentEntities()
        {
            lock ( LOCK_OBJECT )
            {
                PredicateExpression filter = new PredicateExpression();

                filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorDocument );
                // Metadata rows and their item rows are prefetched with each page, so they are
                // loaded together with the documents.
                var metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
                metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );
                var documents = new MetaDocumentCollection();
                // The row count is taken once before paging; it sets how many pages are read.
                int recordsCount = documents.GetDbCount( filter );
                IEnumerable<MetaDocumentEntity> result = new List<MetaDocumentEntity>();
                // Page numbers start at 1; with 4500 matching rows Math.Ceiling(4500 / 2000.0) = 3
                // pages. With no matching rows the loop does not run and the result is empty.
                for ( int packageNumber = 1; packageNumber <= Math.Ceiling( recordsCount / (double) PACKAGE_LIMIT_NUMBER ); packageNumber++ )
                {
                    documents = new MetaDocumentCollection();
                    documents.GetMulti( filter, 0, null, null, metaDataPrefetchPath, packageNumber, PACKAGE_LIMIT_NUMBER );
                    // Union is deferred: pages are combined in ToList below, and it drops entities
                    // that compare equal.
                    result = result.Union( documents );

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                return result.ToList();
            }
        }

        /// <summary>
        /// Sets the document's 'Uchylenie z dniem' date to the earliest effect date among the given
        /// passive relations, creating the row if needed, and saves the document. An empty list
        /// stores null; a null list changes nothing.
        /// </summary>
        private static void SetFinalEffectDate( MetaDocumentEntity document, List<RelationEdgeVO> passiveRelations )
        {
            if ( document == null )
            {
                throw new ArgumentNullException( "document" );
            }

            if ( passiveRelations == null )
            {
                return;
            }

            DateTime? metaDataDate = null;
            foreach ( RelationEdgeVO relationEdge in passiveRelations )
            {
                // The first edge seeds the minimum; later edges replace it only when they carry a
                // non-empty date earlier than it.
                if ( metaDataDate == null || ( relationEdge.EffectDate != null && !relationEdge.EffectDate.IsEmpty && relationEdge.EffectDate.ToDateTime() < metaDataDate ) )
                {
                    metaDataDate = relationEdge.EffectDate.ToDateTime();
                }
            }

            if ( document.HasMetadata( "Uchylenie z dniem" ) )
            {
                document.SetMetadata( "Uchylenie z dniem", MetaDataFields.Date, metaDataDate );
            }
            else
            {
                MetaDataEntity metaDataTo = new MetaDataEntity( "Uchylenie z dniem", metaDataDate )
                {
                };
                metaDataTo.Save();
                document.AddMetadata( metaDataTo );
            }
            // Saved here because callers run it on both documents of an edge, and the second
            // document is not saved anywhere else.
            document.CompleteSave();
        }

        /// <summary>
        /// Returns the document at the other end of the edge by comparing this document's id, as
        /// text, with the edge's Active and Passive ids. Throws when neither end matches or the
        /// other id names no stored document (IsNew after the read).
        /// </summary>
        private static MetaDocumentEntity GetSecondDocument( RelationEdgeVO edge, MetaDocumentEntity documentEntity )
        {
            MetaDocumentEntity result = null;

            if ( documentEntity.Id.ToString() == edge.Active )
            {
                result = new MetaDocumentEntity( long.Parse( edge.Passive ) );
            }
            if ( documentEntity.Id.ToString() == edge.Passive )
            {
                result = new MetaDocumentEntity( long.Parse( edge.Active ) );
            }
            if ( result == null || result.IsNew )
            {
                throw new SollalorSystemExcpetion( "Invalid second document ID" );
            }
            return result;
        }

        /// <summary>
        /// Finds a document by signature text: the first publication place prototype that accepts
        /// the text splits it into parts, parts from index 1 fill field values by number, and the
        /// first document with that publication place is returned.
        /// </summary>
        public static MetaDocumentVO GetMetaDocumentBySignature( string sygnatura )
        {
            // Null, empty or whitespace-only text gives null.
            if ( !string.IsNullOrEmpty( sygnatura ) && !string.IsNullOrEmpty( sygnatura.Trim() ) )
            {
                List<PublicationPlacePrototypeVO> prototypes = PublicationPlaces.GetPublicationPlacePrototypes();
                if ( prototypes != null && prototypes.Count > 0 )
                {
                    PublicationPlaceVO publicationPlace = null;

                    foreach ( PublicationPlacePrototypeVO prototype in prototypes )
                    {
                        if ( prototype.IsValidPrototype( sygnatura ) )
                        {
                            publicationPlace = new PublicationPlaceVO() { Prototype = prototype };
                            string[] fields = prototype.SplitSygnature( sygnatura );

                            // Part 0 is not used as a field value, so at least two parts are
                            // needed; a prototype that accepts the text but gives fewer parts ends
                            // the search with null without trying later prototypes.
                            if ( fields != null && fields.Length > 1 )
                            {
                                for ( int i = 1; i < fields.Length; i++ )
                                {
                                    publicationPlace.SetFieldValueByFieldNumber( i, fields[i] );
                                }
                                break;
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }

                    // Null when no prototype accepts the text or no document has that publication
                    // place.
                    if ( publicationPlace != null )
                    {
                        List<MetaDocumentVO> documentsTmp = GetMetaDocuments( publicationPlace );
                        if ( documentsTmp != null && documentsTmp.Count > 0 )
                        {
                            return documentsTmp.First();
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads documents of the three primary types page by page with metadata prefetched,
        /// converting each page to value objects before the next page is read.
        /// </summary>
        public static List<MetaDocumentVO> GetMetaDocuments()
        {
            lock ( LOCK_OBJECT )
            {
                PredicateExpression filter = new PredicateExpression();
                filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorProject );
                filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorDocument );
                filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.LexDocument );
                var metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
                metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );
                var documents = new MetaDocumentCollection();
                int recordsCount = documents.GetDbCount( filter );
                IEnumerable<MetaDocumentVO> result = new List<MetaDocumentVO>();
                for ( int packageNumber = 1; packageNumber <= Math.Ceiling( recordsCount / (double) PACKAGE_LIMIT_NUMBER ); packageNumber++ )
                {
                    documents = new MetaDocumentCollection();
                    documents.GetMulti( filter, 0, null, null, metaDataPrefetchPath, packageNumber, PACKAGE_LIMIT_NUMBER );
                    result = result.Union( ToDocuments( documents ) );

                    GC.Collect();
                    GC.WaitForPendingFinalizers();
                }

                return result.ToList();
            }
        }

        /// <summary>
        /// Reads documents by id under the lock. Null or empty input gives null, not an empty list.
        /// Up to PACKAGE_LIMIT_NUMBER ids run in one OR query with metadata prefetched; longer
        /// lists run one query per package and append the converted results in package order.
        /// </summary>
        public static List<MetaDocumentVO> GetMetaDocuments( List<long> identifiers )
        {
            lock ( LOCK_OBJECT )
            {
                if ( identifiers == null || identifiers.Count == 0 )
                {
                    return null;
                }

                MetaDocumentCollection documents = new MetaDocumentCollection();
                PredicateExpression filter = new PredicateExpression();

                var metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
                metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );

                List<MetaDocumentVO> result = new List<MetaDocumentVO>();

                if ( identifiers.Count > PACKAGE_LIMIT_NUMBER )
                {
                    int numberOfPackages = identifiers.Count / PACKAGE_LIMIT_NUMBER;
                    numberOfPackages = identifiers.Count % PACKAGE_LIMIT_NUMBER > 0 ? numberOfPackages + 1 : numberOfPackages;

                    for ( int packageNumber = 0; packageNumber < numberOfPackages; packageNumber++ )
                    {
                        int predicateEnd = ( ( packageNumber + 1 ) == numberOfPackages ) ? identifiers.Count : ( ( packageNumber + 1 ) * PACKAGE_LIMIT_NUMBER );

                        for ( int predicateIndex = packageNumber * PACKAGE_LIMIT_NUMBER; predicateIndex < predicateEnd; predicateIndex++ )
                        {
                            filter.AddWithOr( MetaDocumentFields.Id == (long) identifiers[predicateIndex] );
                        }
                        documents.GetMulti( filter );



                        // Fresh filter for the next package, so conditions do not pile up across
                        // queries.
                        filter = new PredicateExpression();
                        result.AddRange( ToDocuments( documents ) );
                    }
                }
                else
                {
                    foreach ( var docId in identifiers )
                    {
                        filter.AddWithOr( MetaDocumentFields.Id == (long) docId );
                    }

                    documents.GetMulti( filter, metaDataPrefetchPath );

                    result = ToDocuments( documents );

                }

                return result;
            }
        }

        /// <summary>
        /// Gets document by filter
        /// </summary>
        /// <param name="filterCarrier">object filter</param>
        /// <returns>list of domument value objects</returns>
        public static List<MetaDocumentVO> GetMetaDocuments( FilterCarrierVO filterCarrier )
        {
            // Filtering is done by the cache proxy.
            return ProxyManager.DocumentCacheProxy.GetMetaDocuments( filterCarrier );
        }

        /// <summary>
        /// Get Meta documents by publication place
        /// </summary>
        /// <param name="publicationPlace">Publication place</param>
        /// <returns>List of Meta Documents</returns>
        public static List<MetaDocumentVO> GetMetaDocuments( PublicationPlaceVO publicationPlace )
        {
            Logger.Debug( "START > GetMetaDocuments(PublicationPlaceVO publicationPlace): publicationPlace = [" + publicationPlace + "]" );
            if ( publicationPlace != null )
            {
                FilterCarrierVO filterCarier = new FilterCarrierVO();
                filterCarier.PublicationPlaces = new List<PublicationPlaceVO> { publicationPlace };

                // A filter carrying only this publication place, run through the cache proxy.
                List<MetaDocumentVO> documents = ProxyManager.DocumentCacheProxy.GetMetaDocuments( filterCarier );
                Logger.Debug( "END > GetMetaDocuments(PublicationPlaceVO publicationPlace): documents[Count = " + ( documents == null ? "NULL" : documents.Count.ToString() ) + "]" + ";" );

                return documents;
            }
            else
            {
                Logger.Warn( "END > GetMetaDocuments(PublicationPlaceVO publicationPlace): return NULL[publicationPlace is NULL]" + ";" );
                return null;
            }
        }

        /// <summary>
        /// Gets all document with secondary type equal to secondaryType (bbopd or pir).
        /// This is incorect system behavior! We have only two primary types: PIR and BBOPD.
        /// We should read specjal documents only for speciale views (specjal for specjal) 
        /// </summary>
        /// <param name="secondaryType">document secondary type</param>
        /// <returns>list of documents</returns>
        public static List<MetaDocumentVO> GetMetaDocumentsBySecondaryType( string secondaryType )
        {
            // Documents of the three primary types whose secondary type equals the argument, read
            // page by page; a null or empty argument gives null.
            lock ( LOCK_OBJECT )
            {
                if ( !string.IsNullOrEmpty( secondaryType ) )
                {
                    PredicateExpression filter1 = new PredicateExpression();

                    filter1.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorProject );
                    filter1.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorDocument );
                    filter1.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.LexDocument );

                    PredicateExpression filter = new PredicateExpression();
                    // Secondary type AND (any of the three primary types): filter1 is added as one
                    // nested group, so its ORs do not combine with the secondary type condition.
                    filter.AddWithAnd( MetaDocumentFields.SecondaryType == secondaryType );
                    filter.AddWithAnd( filter1 );

                    var metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
                    metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );
                    var documents = new MetaDocumentCollection();
                    int recordsCount = documents.GetDbCount( filter );
                    IEnumerable<MetaDocumentVO> result = new List<MetaDocumentVO>();
                    for ( int packageNumber = 1; packageNumber <= Math.Ceiling( recordsCount / (double) PACKAGE_LIMIT_NUMBER ); packageNumber++ )
                    {
                        documents = new MetaDocumentCollection();
                        documents.GetMulti( filter, 0, null, null, metaDataPrefetchPath, packageNumber, PACKAGE_LIMIT_NUMBER );
                        result = result.Union( ToDocuments( documents ) );

                        GC.Collect();
                        GC.WaitForPendingFinalizers();
                    }

                    return result.ToList();
                }
                else return null;
            }
        }


        /// <summary>
        /// Gets ids of documents according to given filters
        /// </summary>
        /// <param name="filterCarrier">Filters</param>
        /// <returns>List of ids od documents</returns>

        public static List<object> GetMetaDocumentsIds( FilterCarrierVO filterCarrier )
        {
            // Reads through DocumentProxy, not the cache proxy used by
            // GetMetaDocuments(filterCarrier).
            List<MetaDocumentVO> result = ProxyManager.DocumentProxy.GetMetaDocuments( filterCarrier );

            List<object> idList = new List<object>();
            foreach ( MetaDocumentVO document in result )
            {
                // Each entry is an anonymous object with the id and two flags; both PIP and PD
                // come from IsDocumentPublishInBip.
                idList.Add( new { Id = document.ID, PIP = document.IsDocumentPublishInBip(), PD = document.IsDocumentPublishInBip() } );
            }

            return idList;
        }

        /// <summary>
        /// Like GetSOLLALORMetaDocumentEntities, but for BBOPD and PIR, and without the lock or the
        /// deduplication.
        /// </summary>
        public static List<MetaDocumentEntity> GetAllGarrizaMetaDocuments()
        {
            PredicateExpression filter = new PredicateExpression();

            filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorProject );
            filter.AddWithOr( MetaDocumentFields.PrimaryType == (int) MetaDocumentType.SollalorDocument );
            var metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
            metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );
            var documents = new MetaDocumentCollection();
            int recordsCount = documents.GetDbCount( filter );
            List<MetaDocumentEntity> result = new List<MetaDocumentEntity>();
            // Same paging as GetSOLLALORMetaDocumentEntities: page numbers from 1 up to the
            // rounded-up page count.
            for ( int packageNumber = 1; packageNumber <= Math.Ceiling( recordsCount / (double) PACKAGE_LIMIT_NUMBER ); packageNumber++ )
            {
                documents = new MetaDocumentCollection();
                documents.GetMulti( filter, 0, null, null, metaDataPrefetchPath, packageNumber, PACKAGE_LIMIT_NUMBER );
                result.AddRange( documents );

                GC.Collect();
                GC.WaitForPendingFinalizers();
            }

            return result;
        }

        /// <summary>
        /// Recomputes 'Uchylenie z dniem' for every SollalorDocument document from its 'uchylony
        /// przez' passive relations and saves each one; documents are saved one by one, so an
        /// exception leaves earlier documents already updated.
        /// </summary>
        public static void SetAllDocumentFinalEffectDate()
        {
            List<MetaDocumentEntity> documents = GetSOLLALORMetaDocumentEntities().ToList();
            foreach ( MetaDocumentEntity document in documents )
            {
                // Passive relations named 'uchylony przez' are read with the flag true and passed
                // to SetFinalEffectDate.
                List<RelationEdgeVO> passiveRelations =
                    Relations.GetRelationEdgesForDocument( document.Id, "uchylony przez", true ).ToList();

                SetFinalEffectDate( document, passiveRelations );
            }
        }

        /// <summary>
        /// Saves with a prototype list kept between calls, reloading the list only when the
        /// document's type differs from the type it was last loaded for.
        /// </summary>
        public static MetaDocumentVO SaveMetaDocumentFast( MetaDocumentVO document, Boolean publishToBip )
        {
            lock ( LOCK_OBJECT )
            {
                // The prototype list is cached for the type of the document that loaded it; a
                // document of another type loads it again.
                if ( _assignedPrototypesCache == null || _assignedPrototypesCacheType != document.Type )
                {
                    // A copy of the type is stored, so later changes to the document's type object
                    // do not alter the cache key.
                    _assignedPrototypesCacheType = new MetaDocumentTypeVO( document.Type.PrimaryType, document.Type.SecondaryType, document.Type.Priority );
                    _assignedPrototypesCache =
                        Prototypes.GetAssignedDefinedFields( _assignedPrototypesCacheType );
                }
                // Passing the cached list skips the prototype read inside SaveMetaDocument.
                return SaveMetaDocument( document, _assignedPrototypesCache, publishToBip );
            }
        }

        /// <summary>
        /// Saves with prototypes loaded for the document's current type.
        /// </summary>
        public static MetaDocumentVO SaveMetaDocument( MetaDocumentVO document, Boolean publishToBip )
        {
            lock ( LOCK_OBJECT )
            {
                return SaveMetaDocument( document, null, publishToBip );
            }
        }

        public static MetaDocumentVO SaveMetaDocument( MetaDocumentVO document, List<AssignedDefinedFieldPrototypeVO> assignedPrototypes, Boolean publishToBip )
        {
            lock ( LOCK_OBJECT )
            {
                //first time nedeed for new documents
                if ( assignedPrototypes == null )
                {
                    assignedPrototypes =
                        Prototypes.GetAssignedDefinedFields( new MetaDocumentTypeVO( document.Type.PrimaryType, document.Type.SecondaryType, document.Type.Priority ) );
                }

                // Taken before any save so the publication place step knows whether to block new
                // autoincrement numbers or compare with the stored document; ids of zero or below
                // count as new.
                bool isNewDocument = document.ID <= 0;

                MetaDocumentEntity documentEnt = PreSaveMetaDocumentProcessing( document, assignedPrototypes );
                // Stays empty unless an AccessList field supplies roles; empty means the
                // document's access resource is unregistered after the save.
                List<AccessVO> assignedRoles = new List<AccessVO>();

                foreach ( DefinedFieldVO assigne in document.Fields )
                {
                    // When the helper turns the value into a list, that list replaces the value,
                    // so the ICollection and IList checks below see one shape.
                    List<object> value = CollectionsUtils.CollectionToList<object>( assigne.Value );

                    if ( value != null )
                    {
                        assigne.Value = value;
                    }

                    // Matched by prototype name against the assigned list; the switch then uses
                    // the type from the client's prototype object.
                    Boolean match = false;
                    foreach ( AssignedDefinedFieldPrototypeVO prototypVO in assignedPrototypes )
                    {
                        if ( assigne.AssignedDefinedField.Prototype.Name == prototypVO.Prototype.Name )
                        {
                            match = true;
                            break;
                        }
                    }

                    if ( match )
                    {
                        //suppor special fileds setting
                        switch ( (DefinedFieldType) assigne.AssignedDefinedField.Prototype.Type )
                        {
                            // The modifying user is recomputed from the current login; whatever
                            // the client sent is overwritten.
                            case DefinedFieldType.ModificationUser:
                            {
                                //Metadata schould be set for any document changes (change propagation) 
                                assigne.Value = GetUserName();
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    // A save that publishes leaves an existing modification user
                                    // and date unchanged; a document without them still gets them.
                                    if ( publishToBip )
                                    {
                                        break;
                                    }

                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Text, assigne.Value.ToString() );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, assigne.Value.ToString() );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.ModificationDate:
                            {
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( publishToBip )
                                    {
                                        break;
                                    }

                                    // The modification date is the server clock at save time, not
                                    // a client value.
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Date, DateTime.Now );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, DateTime.Now );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.CreationUser:
                            {
                                // Creation user and date are written only when the document has no
                                // such row yet, so later saves keep the first values.
                                if ( !documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, GetUserName() );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.CreationDate:
                            {
                                if ( !documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, DateTime.Now );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.SequentialNumber:
                            {
                                if ( !documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    // The number is assigned once from the SollalorDocument sequence for this
                                    // field name, whatever the document's own type.
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, Helpers.GetNextSequentialNumber( MetaDocumentType.SollalorDocument, assigne.AssignedDefinedField.Prototype.Name ) );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            // The value is cast to Boolean, which relies on
                            // PreSaveMetaDocumentProcessing having filled missing Boolean fields
                            // with false; a null sent by the client makes the cast throw.
                            case DefinedFieldType.Boolean:
                            {
                                //Metadata schould be set for any document changes (change propagation) 
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Boolean, (Boolean) assigne.Value );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, (Boolean) assigne.Value );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.Date:
                            {
                                DateTime? vOtime = null;

                                // Takes From of the interval; a null value or a null From stores
                                // null.
                                if ( ( assigne.Value != null ) && ( ( assigne.Value as IntervalVO ).From != null ) )
                                {
                                    vOtime = ( assigne.Value as IntervalVO ).From.ToDateTime();
                                }

                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    // An existing 'Uchylenie z dniem' row is not overwritten from
                                    // the client value, because the relation edge handling keeps
                                    // that date; a document without the row yet takes the client
                                    // value.
                                    if ( assigne.AssignedDefinedField.Prototype.Name == "Uchylenie z dniem" )
                                    {
                                        break;
                                    }

                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Date, vOtime );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, vOtime );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.DualDate:
                            {
                                IntervalVO date = (IntervalVO) assigne.Value;
                                DateTime? vOtime = null;
                                DateTime? vOtimTo = null;

                                if ( date.From != null )
                                {
                                    vOtime = date.From.ToDateTime();
                                }

                                if ( date.To != null )
                                {
                                    vOtimTo = date.To.ToDateTime();
                                }

                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString() ) )
                                {
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString(), MetaDataFields.Date, vOtime );
                                }
                                else
                                {
                                    MetaDataEntity metaDataFrom = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.From.ToString(), vOtime )
                                    {
                                    };
                                    metaDataFrom.Save();
                                    documentEnt.AddMetadata( metaDataFrom );
                                }

                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString() ) )
                                {
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString(), MetaDataFields.Date, vOtimTo );
                                }
                                else
                                {
                                    MetaDataEntity metaDataTo = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + DualDateType.To.ToString(), vOtimTo )
                                    {
                                    };
                                    metaDataTo.Save();
                                    documentEnt.AddMetadata( metaDataTo );
                                }
                                break;
                            }

                            // List fields are rewritten, not merged: the old row and its items are
                            // removed, the entity saved, and a new row is built with one item per
                            // file (name in Text, file id in Guid). An empty list still gets an
                            // empty row, so the field stays present.
                            case DefinedFieldType.File:
                            {
                                List<FileInfoVO> files = CollectionsUtils.CollectionToList<FileInfoVO>( assigne.Value ) ?? new List<FileInfoVO>();
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    // A false result from RemoveMetadata stops the save with an
                                    // exception before anything new is written for this field.
                                    if ( !( documentEnt.RemoveMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                    {
                                        throw new Exception( "Not deleted" );
                                    }
                                    // Saved right after the removal, so the old row is gone before
                                    // a new row with the same name is attached.
                                    documentEnt.CompleteSave();
                                }
                                MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                // The row is saved before its items so each item can refer to it.
                                metaData.Save();
                                if ( files.Count == 0 )
                                {
                                    documentEnt.AddMetadata( metaData );
                                }
                                else
                                {
                                    if ( files.Count > 0 )
                                    {
                                        foreach ( FileInfoVO itemEdge in files )
                                        {
                                            MetaDataItemEntity item = new MetaDataItemEntity()
                                            {
                                                Text = itemEdge.Name,
                                                Guid = itemEdge.ID,
                                                MetaData = metaData,
                                            };
                                            item.Save();
                                        }
                                    }
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.FileList:
                            {
                                // Same rewrite as File.
                                List<FileInfoVO> files = CollectionsUtils.CollectionToList<FileInfoVO>( assigne.Value ) ?? new List<FileInfoVO>();
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( !( documentEnt.RemoveMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                    {
                                        throw new Exception( "Not deleted" );
                                    }
                                    documentEnt.CompleteSave();
                                }
                                MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                metaData.Save();
                                if ( files.Count == 0 )
                                {
                                    documentEnt.AddMetadata( metaData );
                                }
                                else if ( files.Count > 0 )
                                {
                                    foreach ( FileInfoVO itemEdge in files )
                                    {
                                        MetaDataItemEntity item = new MetaDataItemEntity()
                                        {
                                            Text = itemEdge.Name,
                                            Guid = itemEdge.ID,
                                            MetaData = metaData,
                                        };
                                        item.Save();
                                    }
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            // A null text is stored as an empty string.
                            case DefinedFieldType.Text:
                            {
                                if ( assigne.Value == null )
                                {
                                    assigne.Value = "";
                                }

                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Text, assigne.Value.ToString() );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, assigne.Value.ToString() );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            // Same remove-and-rebuild as File; each element is stored as its
                            // ToString text.
                            case DefinedFieldType.TextList:
                            {
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( !( documentEnt.RemoveMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                    {
                                        throw new Exception( "Not deleted" );
                                    }
                                    documentEnt.CompleteSave();
                                }
                                MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                metaData.Save();
                                // An empty collection gives an empty row; a non-empty one gets one
                                // item per element.
                                if ( ( assigne.Value is ICollection ) && ( assigne.Value as ICollection ).Count == 0 )
                                {
                                    documentEnt.AddMetadata( metaData );
                                }
                                else
                                    if ( ( assigne.Value != null ) && ( (ICollection) assigne.Value ).Count > 0 )
                                    {
                                        foreach ( object itemEdge in ( (ICollection) assigne.Value ) )
                                        {
                                            MetaDataItemEntity item = new MetaDataItemEntity()
                                            {
                                                Text = itemEdge.ToString(),
                                                MetaData = metaData,
                                            };
                                            item.Save();
                                        }
                                        metaData.Save();
                                        documentEnt.AddMetadata( metaData );
                                    }
                                break;
                            }

                            // Multiline text is stored as it is, without the null-to-empty step of
                            // Text.
                            case DefinedFieldType.MultilineText:
                            {
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Text, assigne.Value );
                                }
                                else
                                {
                                    MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, (String) assigne.Value );
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.IntelligentText:
                            {
                                //Metadata schould be set for any document changes (change propagation) 
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( assigne.Value != null )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Text, (assigne.Value as WordVO).FullName );
                                    }
                                    else
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name, MetaDataFields.Text, null );
                                    }

                                }
                                else
                                {
                                    MetaDataEntity metaData = null;
                                    if ( assigne.Value != null )
                                    {
                                        metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, ( assigne.Value as WordVO ).FullName );
                                    }
                                    else
                                    {
                                        metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name, (string) null );
                                    }

                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            case DefinedFieldType.IntelligentTextList:
                            {
                                // Rewritten like File, with one item per word holding its
                                // FullName.
                                List<WordVO> words = CollectionsUtils.CollectionToList<WordVO>( assigne.Value ) ?? new List<WordVO>();
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( !( documentEnt.RemoveMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                    {
                                        throw new Exception( "Not deleted" );
                                    }
                                    documentEnt.CompleteSave();
                                }
                                MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                metaData.Save();

                                if ( words.Count == 0 )
                                {
                                    documentEnt.AddMetadata( metaData );
                                }
                                else if ( words.Count > 0 )
                                {
                                    foreach ( WordVO item in words )
                                    {
                                        MetaDataItemEntity wordEntity = new MetaDataItemEntity()
                                        {
                                            Text = item.FullName,
                                            MetaData = metaData,
                                        };
                                        wordEntity.Save();
                                    }
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            // Relation edges are kept in step on both documents. This field's row
                            // holds one link item per edge id. Edges in the value are edited or
                            // created; then every stored link not among the saved edges counts as
                            // removed, and its edge and both links are deleted. Adding or removing
                            // 'uchyla' or 'uchylony przez' edges updates 'Uchylenie z dniem' on
                            // the document concerned.
                            case DefinedFieldType.RelationList:
                            {
                                List<RelationEdgeVO> edges = CollectionsUtils.CollectionToList<RelationEdgeVO>( assigne.Value ) ?? new List<RelationEdgeVO>();
                                List<RelationEdgeVO> relationEdgeVOList = new List<RelationEdgeVO>();
                                MetaDataEntity metaDataList;
                                // The field row is created and saved first when missing, because
                                // new links are attached to it and the removal pass walks its
                                // items.
                                if ( !( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                {
                                    metaDataList = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                    metaDataList.Save();
                                    documentEnt.AddMetadata( metaDataList );
                                }
                                else
                                {
                                    metaDataList = documentEnt[assigne.AssignedDefinedField.Prototype.Name];
                                }

                                //Added edges check

                                foreach ( RelationEdgeVO edgesItem in edges )
                                {
                                    // Id of the other document when one side was left empty; it
                                    // stays 0 when both sides are set.
                                    long idDocument = 0;

                                    // A missing endpoint means that side is this document. An
                                    // edge to the other document, on either side, is kept only if
                                    // the user has full access to that document.
                                    if ( edgesItem.Active == null )
                                    {
                                        idDocument = long.Parse( edgesItem.Passive );
                                    }
                                    if ( edgesItem.Passive == null )
                                    {
                                        idDocument = long.Parse( edgesItem.Active );
                                    }
                                    if ( edgesItem.Active == null || edgesItem.Passive == null )
                                    {
                                        List<MetaDocumentVO> docs = ProxyManager.DocumentProxy.GetMetaDocuments( new FilterCarrierVO
                                        {
                                            Identifiers = new List<long> {
                                                        idDocument
                                                    }
                                        } );
                                        // A skipped edge is not added to relationEdgeVOList, so
                                        // its existing link, if any, reaches the removal pass,
                                        // which checks the same access before deleting anything.
                                        if ( docs.Count == 0 || !ProxyManager.DocumentProxy.HasAccess( docs.ToList()[0], AccessType.All ) )
                                            continue;
                                    }
                                    // A non-empty id means the edge already exists. Edges whose
                                    // prototype has a date field are written through
                                    // EditRelationEdge; others are kept as sent. Both documents
                                    // then get 'Uchylenie z dniem' recomputed and saved, since an
                                    // edited effect date can change the earliest date on either.
                                    if ( edgesItem.ID != Guid.Empty )
                                    {
                                        //Edit
                                        if ( edgesItem.RelationEdgePrototype.DateField )
                                        {
                                            relationEdgeVOList.Add( Relations.EditRelationEdge( edgesItem ) );
                                        }
                                        else
                                        {
                                            relationEdgeVOList.Add( edgesItem );
                                        }
                                        // Throws when the edge touches neither end of this
                                        // document.
                                        MetaDocumentEntity secondDocument = GetSecondDocument( edgesItem, documentEnt );

                                        List<RelationEdgeVO> passiveRelations1 =
                                            Relations.GetRelationEdgesForDocument( documentEnt.Id, "uchylony przez", true ).ToList();

                                        SetFinalEffectDate( documentEnt, passiveRelations1 );

                                        List<RelationEdgeVO> passiveRelations2 =
                                            Relations.GetRelationEdgesForDocument( secondDocument.Id, "uchylony przez", true ).ToList();

                                        SetFinalEffectDate( secondDocument, passiveRelations2 );
                                    }
                                    else
                                    {

                                        // A new edge gets this document's id on the side left
                                        // empty, then is stored; the returned edge carries the id
                                        // used for the links.
                                        if ( edgesItem.Active == null )
                                        {
                                            edgesItem.Active = documentEnt.Id.ToString();
                                        }
                                        if ( edgesItem.Passive == null )
                                        {
                                            edgesItem.Passive = documentEnt.Id.ToString();
                                        }
                                        RelationEdgeVO edgeVO = Relations.AddRelationEdge( edgesItem );
                                        relationEdgeVOList.Add( edgeVO );
                                        // Link item on this document's row of the field.
                                        MetaDataItemEntity itemLink = new MetaDataItemEntity()
                                        {
                                            Guid = (Guid) edgeVO.ID,
                                            MetaData = metaDataList,
                                        };
                                        itemLink.Save();

                                        MetaDocumentEntity secondDocument = null;
                                        MetaDataEntity metaDataOfMetaDate = null;

                                        // The other document also gets a row of this field name,
                                        // created if missing, with a link item to the same edge,
                                        // so the relation is seen from both sides and
                                        // DeleteMetaDocument can find the counterpart.
                                        secondDocument = GetSecondDocument( edgeVO, documentEnt );

                                        if ( !( secondDocument.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                        {
                                            metaDataOfMetaDate = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                            secondDocument.AddMetadata( metaDataOfMetaDate );
                                            metaDataOfMetaDate.Save();
                                        }
                                        else
                                        {
                                            metaDataOfMetaDate = secondDocument[assigne.AssignedDefinedField.Prototype.Name];
                                        }

                                        MetaDataItemEntity item = new MetaDataItemEntity()
                                        {
                                            Guid = (Guid) edgeVO.ID,
                                            MetaData = metaDataOfMetaDate,
                                        };
                                        item.Save();

                                        // Adding a 'dokumenty pochodne' edge sets Boolean
                                        // 'Archiwalny' to true on the other document and saves it.
                                        if ( edgeVO.RelationEdgePrototype.RelationPrototype.ActiveName == "dokumenty pochodne" )
                                        {
                                            if ( secondDocument.HasMetadata( "Archiwalny" ) )
                                            {
                                                secondDocument.SetMetadata( "Archiwalny", MetaDataFields.Boolean, true );
                                            }
                                            else
                                            {
                                                MetaDataEntity setArchived = new MetaDataEntity( "Archiwalny", true );
                                                setArchived.Save();
                                                secondDocument.AddMetadata( setArchived );
                                            }
                                            secondDocument.CompleteSave();

                                        }
                                        // For an 'uchyla' edge with an effect date where the other
                                        // document is the passive side, that document's 'Uchylenie
                                        // z dniem' takes the earlier of its stored date and this
                                        // one, and it is saved.
                                        if ( edgeVO.RelationEdgePrototype.RelationPrototype.ActiveName == "uchyla" )
                                        {
                                            if ( edgeVO.EffectDate != null && !( edgeVO.EffectDate.IsEmpty ) )
                                            {
                                                if ( edgeVO.Passive == secondDocument.Id.ToString() )
                                                {
                                                    SetFinalEffectDateForAddingEdge( edgeVO, secondDocument );
                                                    secondDocument.CompleteSave();
                                                }
                                            }
                                        }

                                        // The mirror case: when this document is the passive side
                                        // of an 'uchylony przez' edge, its own date is updated and
                                        // stored by the final CompleteSave.
                                        if ( edgeVO.RelationEdgePrototype.RelationPrototype.PassiveName == "uchylony przez" )
                                        {
                                            if ( edgeVO.EffectDate != null )
                                            {
                                                if ( edgeVO.Passive == documentEnt.Id.ToString() )
                                                {
                                                    SetFinalEffectDateForAddingEdge( edgeVO, documentEnt );
                                                }
                                            }
                                        }
                                    }
                                }

                                //Removed edges checker
                                foreach ( MetaDataItemEntity oldEdgeLink in metaDataList.MetaDataItems )
                                {
                                    // Links to edges kept or created in this save are skipped;
                                    // every other stored link is an edge the client dropped.
                                    if ( relationEdgeVOList.Exists( o => o.ID == oldEdgeLink.Guid ) )
                                    {
                                        continue;
                                    }

                                    RelationEdgeVO oldEdge = null;
                                    try
                                    {
                                        // An edge that no longer exists is logged and skipped;
                                        // other user errors are logged and end the save.
                                        oldEdge = Relations.GetRelationEdge( (Guid) oldEdgeLink.Guid ); //Insert to remove list
                                    }
                                    catch ( SollalorUserException ex )
                                    {
                                        long docId = document.ID;
                                        string publicationPlace = document.GetShortPublicationPlace();

                                        Logger.Error( "Error during removeing old relation edges in document: ID = " + docId + ", PublicationPlace = " + publicationPlace );
                                        if ( ex.Message.Contains( ErrorMessage.EdgeNotExists.ToString() ) )
                                        {
                                            continue;
                                        }
                                        else
                                        {
                                            throw;
                                        }
                                    }

                                    MetaDocumentEntity secondDocuemnt = null;
                                    // Same lookup of the other end as GetSecondDocument, written
                                    // out here.
                                    if ( documentEnt.Id.ToString() == oldEdge.Active.ToString() )
                                    {
                                        secondDocuemnt = new MetaDocumentEntity( long.Parse( oldEdge.Passive ) );
                                    }
                                    if ( documentEnt.Id.ToString() == oldEdge.Passive.ToString() )
                                    {
                                        secondDocuemnt = new MetaDocumentEntity( long.Parse( oldEdge.Active ) );
                                    }

                                    if ( secondDocuemnt == null || secondDocuemnt.IsNew )
                                    {
                                        throw new SollalorSystemExcpetion( "Invalid second document ID" );
                                    }

                                    MetaDocumentVO secondDocumentVO = new MetaDocumentVO() { ID = secondDocuemnt.Id };
                                    //Permission for document and their metadata is defehined by documents
                                    List<MetaDocumentVO> secondDocuments = ProxyManager.DocumentProxy.GetMetaDocuments( new FilterCarrierVO
                                    {
                                        Identifiers = new List<long> {
                                                secondDocuemnt.Id
                                            }
                                    } );
                                    // Without full access to the other document the dropped edge
                                    // stays, with both of its links.
                                    if ( secondDocuments.Count == 0 || !ProxyManager.DocumentProxy.HasAccess( secondDocuments.ToList()[0], AccessType.All ) )
                                        continue;

                                    // The other document's row with this field name holds the
                                    // counterpart link; its item with this edge id is deleted.
                                    MetaDataEntity metaDataOfEdgeItems = secondDocuemnt[assigne.AssignedDefinedField.Prototype.Name];

                                    foreach ( MetaDataItemEntity item in metaDataOfEdgeItems.MetaDataItems )
                                    {
                                        if ( item.Guid == oldEdge.ID )
                                        {
                                            item.Delete();
                                        }
                                    }

                                    // Counterpart link first, then the edge, then this document's
                                    // link.
                                    Relations.RemoveRelationEdge( (Guid) oldEdgeLink.Guid );
                                    oldEdgeLink.Delete();

                                    //set or remove effect date
                                    if ( oldEdge.RelationEdgePrototype.RelationPrototype.ActiveName == "uchyla" )
                                    {
                                        // Removing an 'uchyla' edge with an effect date recomputes
                                        // the other document's date from its remaining 'uchylony
                                        // przez' relations and saves it.
                                        if ( oldEdge.EffectDate != null && !( oldEdge.EffectDate.IsEmpty ) )
                                        {
                                            if ( oldEdge.Passive == secondDocuemnt.Id.ToString() )
                                            {
                                                List<RelationEdgeVO> passiveRelations =
                                                    Relations.GetRelationEdgesForDocument(
                                                        secondDocuemnt.Id, "uchylony przez", true ).ToList();
                                                SetFinalEffectDateForRemovingEdge( oldEdge, secondDocuemnt, passiveRelations );
                                                secondDocuemnt.CompleteSave();
                                            }
                                        }
                                    }
                                    if ( oldEdge.RelationEdgePrototype.RelationPrototype.PassiveName == "uchylony przez" )
                                    {
                                        if ( oldEdge.EffectDate != null )
                                        {
                                            if ( oldEdge.Passive == documentEnt.Id.ToString() )
                                            {
                                                // When this document is the passive side, the
                                                // recomputation uses the edges sent in this save as
                                                // the remaining relations.
                                                SetFinalEffectDateForRemovingEdge( oldEdge, documentEnt, edges );
                                            }
                                        }
                                    }
                                }
                                break;
                            }

                            case DefinedFieldType.PublicationPlace:
                            {
                                // A publication place is required; a null value throws, and fields
                                // handled before this one are already written.
                                if ( assigne.Value != null )
                                {
                                    PublicationPlaceVO publicationPlace = ( assigne.Value as PublicationPlaceVO );

                                    // Blocked autoincrement values is setting here. If unblocking is necesserily - this action is in "else" statement.
                                    if ( isNewDocument )
                                    {
                                        //In this case there is no metadata with publication place autoincrement field (for eg. primary-type-based given defaul value) and we have to block it.
                                        List<PublicationPlaceFieldPrototypeVO> autoincrementFields = publicationPlace.Prototype.GetfieldsByType( PublicationPlaceFieldType.Autoincrement );
                                        // For a new document each autoincrement part of the chosen
                                        // publication place is blocked through
                                        // PublicationPlacedataProvider at the number that part
                                        // holds.
                                        if ( autoincrementFields != null && autoincrementFields.Count > 0 )
                                        {
                                            foreach ( PublicationPlaceFieldPrototypeVO autoincrementField in autoincrementFields )
                                            {
                                                // The part's text must convert to an int; a
                                                // non-numeric value makes Convert.ToInt32 throw.
                                                PublicationPlacedataProvider.BlockAutoincrementIndexValue( publicationPlace, autoincrementField.FieldName, Convert.ToInt32( publicationPlace.FieldValueByFieldName( autoincrementField.FieldName ) ) );
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For an existing document the stored version is read
                                        // through the cache proxy; only when its publication place
                                        // differs are the old autoincrement numbers released and
                                        // the new ones blocked.
                                        MetaDocumentVO existingDocument = GetMetaDocumentFromDatabase( document.ID );

                                        PublicationPlaceVO existingPublicationPlace = existingDocument.GetPublicationPlaceVO();
                                        if ( !( existingPublicationPlace.EqualsTo( publicationPlace ) ) )
                                        {
                                            List<PublicationPlaceFieldPrototypeVO> autoincrementFields = existingPublicationPlace.Prototype.GetfieldsByType( PublicationPlaceFieldType.Autoincrement );
                                            if ( autoincrementFields != null && autoincrementFields.Count > 0 )
                                            {
                                                //Used values are released here
                                                foreach ( PublicationPlaceFieldPrototypeVO autoincrementField in autoincrementFields )
                                                {
                                                    PublicationPlacedataProvider.ReleaseAutoincrementIndexValue( existingPublicationPlace, autoincrementField.FieldName, Convert.ToInt32( existingPublicationPlace.FieldValueByFieldName( autoincrementField.FieldName ) ) );
                                                }
                                            }

                                            //if new publication place differ from existing - new autoincrement values is reserving here.
                                            List<PublicationPlaceFieldPrototypeVO> autoincrementFields2 = publicationPlace.Prototype.GetfieldsByType( PublicationPlaceFieldType.Autoincrement );
                                            if ( autoincrementFields2 != null && autoincrementFields2.Count > 0 )
                                            {
                                                foreach ( PublicationPlaceFieldPrototypeVO autoincrementField in autoincrementFields2 )
                                                {
                                                    PublicationPlacedataProvider.BlockAutoincrementIndexValue( publicationPlace, autoincrementField.FieldName, Convert.ToInt32( publicationPlace.FieldValueByFieldName( autoincrementField.FieldName ) ) );
                                                }
                                            }
                                            //Publication places fields release--------end
                                        }

                                    }
                                    //Blocked autoincrement values is setting here--end

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K1.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K1.ToString(), MetaDataFields.Text, publicationPlace.FieldValue1 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK1 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K1.ToString(), publicationPlace.FieldValue1 );
                                        metaDataK1.Save();
                                        documentEnt.AddMetadata( metaDataK1 );
                                    }

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K2.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K2.ToString(), MetaDataFields.Text, publicationPlace.FieldValue2 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK2 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K2.ToString(), publicationPlace.FieldValue2 );
                                        metaDataK2.Save();
                                        documentEnt.AddMetadata( metaDataK2 );
                                    }

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K3.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K3.ToString(), MetaDataFields.Text, publicationPlace.FieldValue3 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK3 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K3.ToString(), publicationPlace.FieldValue3 );
                                        metaDataK3.Save();
                                        documentEnt.AddMetadata( metaDataK3 );
                                    }

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K4.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K4.ToString(), MetaDataFields.Text, publicationPlace.FieldValue4 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK4 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K4.ToString(), publicationPlace.FieldValue4 );
                                        metaDataK4.Save();
                                        documentEnt.AddMetadata( metaDataK4 );
                                    }

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K5.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K5.ToString(), MetaDataFields.Text, publicationPlace.FieldValue5 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK5 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K5.ToString(), publicationPlace.FieldValue5 );
                                        metaDataK5.Save();
                                        documentEnt.AddMetadata( metaDataK5 );
                                    }

                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K6.ToString() ) )
                                    {
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K6.ToString(), MetaDataFields.Text, publicationPlace.FieldValue6 );
                                    }
                                    else
                                    {
                                        MetaDataEntity metaDataK6 = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.K6.ToString(), publicationPlace.FieldValue6 );
                                        metaDataK6.Save();
                                        documentEnt.AddMetadata( metaDataK6 );
                                    }

                                    // The '_Id' row holds the prototype id as an Integer and is
                                    // updated without further checks when present.
                                    if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Id.ToString() ) )
                                    {
                                        //Id of PublicationPlacePrototypeVO
                                        documentEnt.SetMetadata( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Id.ToString(), MetaDataFields.Integer, publicationPlace.Prototype.ID );
                                    }
                                    else
                                    {
                                        // A new '_Id' row is only created when the prototype id
                                        // names a stored document entity; otherwise the save stops
                                        // with an exception.
                                        if ( new MetaDocumentEntity( publicationPlace.Prototype.ID ).IsNew )
                                        {
                                            Logger.Error( "ERROR 913: Dziwne miejsce publikacji" );
                                            throw new SollalorSystemExcpetion( "Dziwne miejsce publikacji" );
                                        }
                                        else
                                        {
                                            MetaDataEntity metaDataId = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name + "_" + PublicationPlaceType.Id.ToString(), publicationPlace.Prototype.ID ); //Id of PublicationPlacePrototypeVO
                                            metaDataId.Save();
                                            documentEnt.AddMetadata( metaDataId );
                                        }
                                    }
                                }
                                else
                                {
                                    Logger.Error( "ERROR 912: Brak miejsca publikacji" );
                                    throw new SollalorSystemExcpetion( "Brak miejsca publikacji" );
                                }

                                break;
                            }

                            case DefinedFieldType.AccessList:
                            {
                                // Only remembered here; roles are applied after the entity is
                                // saved, and a later AccessList field replaces an earlier one.
                                List<AccessVO> access = CollectionsUtils.CollectionToList<AccessVO>( assigne.Value ) ?? new List<AccessVO>();
                                assignedRoles = access;
                                break;
                            }

                            // RoleList fields (notification groups) are not stored with the
                            // document; the reporting proxy sets them.
                            case DefinedFieldType.RoleList:
                                break;
                            case DefinedFieldType.PhrasesList:
                            {
                                // Same remove-and-rebuild as TextList, with null elements stored
                                // as the text 'null'.
                                if ( documentEnt.HasMetadata( assigne.AssignedDefinedField.Prototype.Name ) )
                                {
                                    if ( !( documentEnt.RemoveMetadata( assigne.AssignedDefinedField.Prototype.Name ) ) )
                                    {
                                        throw new Exception( "Not deleted" );
                                    }
                                    documentEnt.CompleteSave();
                                }

                                MetaDataEntity metaData = new MetaDataEntity( assigne.AssignedDefinedField.Prototype.Name );
                                metaData.Save();
                                IList list = (IList)assigne.Value;

                                if ( list != null && list.Count == 0 )
                                {
                                    documentEnt.AddMetadata( metaData );
                                }
                                else if ( list != null && list.Count > 0 )
                                {
                                    foreach ( object itemEdge in list )
                                    {
                                        MetaDataItemEntity item = new MetaDataItemEntity()
                                        {
                                            Text = itemEdge != null ? (string)itemEdge : "null",
                                            MetaData = metaData,
                                        };
                                        item.Save();
                                    }
                                    metaData.Save();
                                    documentEnt.AddMetadata( metaData );
                                }
                                break;
                            }

                            default:
                            {
                                // Any other field type with a matching prototype stops the save;
                                // metadata already written for earlier fields stays.
                                throw new SollalorSystemExcpetion( "Defined field is not handeled" );
                            }
                        }
                    }
                }

                // One save of the entity after all fields, so rows attached or updated above are
                // stored with it.
                documentEnt.CompleteSave();

                // Re-reads the entity by id so the returned value shows what is stored, including
                // rows changed during the save.
                documentEnt = new MetaDocumentEntity( documentEnt.Id );
                MetaDocumentVO documentVO = new MetaDocumentVO() { ID = documentEnt.Id };

                // Access roles are replaced as a whole: the resource is unregistered, registered
                // again and given each role from the list. With no AccessList roles it is only
                // unregistered, so a save without that field removes the document's access
                // entries.
                if ( assignedRoles.Count != 0 )
                {
                    GatewayEditor gateway = new GatewayEditor();
                    gateway.UnregisterResource( documentVO.GetUniqueID() );
                    gateway.RegisterResource( documentVO.GetUniqueID() );
                    foreach ( AccessVO accessVO in assignedRoles )
                    {
                        gateway.AssignRoleToResource( documentVO.GetUniqueID(), accessVO.Group, accessVO.Allow, accessVO.Deny );
                    }
                }

                else
                {
                    GatewayEditor gateway = new GatewayEditor();
                    gateway.UnregisterResource( documentVO.GetUniqueID() );
                }

                return ToDocument( documentEnt );
            }
        }


        public static MetaDocumentVO SaveMetaDocumentPriority( MetaDocumentVO document )
        {
            lock ( LOCK_OBJECT )
            {
                if ( document != null )
                {
                    PredicateExpression filter = new PredicateExpression();
                    filter.Add( MetaDocumentFields.Id == document.ID );
                    IPredicateExpression predicateExpression = filter;
                    PrefetchPath metaDataPrefetchPath = new PrefetchPath( EntityType.MetaDocumentEntity );
                    metaDataPrefetchPath.Add( MetaDocumentEntity.PrefetchPathMetaDatas ).SubPath.Add( MetaDataEntity.PrefetchPathMetaDataItems );
                    var documents = new MetaDocumentCollection();
                    documents.GetMulti( predicateExpression, metaDataPrefetchPath );
                    if ( documents != null && documents.Count > 0 )
                    {
                        MetaDocumentEntity documentEnt = documents.First();
                        documentEnt.Priority = document.Type.Priority;
                        documentEnt.Save();
                        return ToDocument( documentEnt );
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Saves a document the service itself changed (phrases, assigned fields), without
        /// publishing it to BIP.
        /// </summary>
        public static MetaDocumentVO SaveMetaDocumentByApp( MetaDocumentVO document, List<AssignedDefinedFieldPrototypeVO> assignedPrototypes = null )
        {
            return SaveMetaDocument( document, assignedPrototypes, false );
        }

        /// <summary>
        /// Saves without publishing, then asks the cache proxy to refresh its copy and returns the
        /// refreshed value; null input gives null.
        /// </summary>
        public static MetaDocumentVO SaveMetaDocumentByAppAndCache( MetaDocumentVO document, List<AssignedDefinedFieldPrototypeVO> assignedPrototypes = null )
        {
            if ( document != null )
            {
                MetaDocumentVO documentRes = SaveMetaDocumentByApp( document, assignedPrototypes );

                documentRes = RefreshInCache( documentRes );

                return documentRes;
            }

            return null;
        }

        public static MetaDocumentVO RefreshInCache( MetaDocumentVO document )
        {
            if ( document != null )
            {
                // The cast through object treats the proxy as the concrete DocumentsCacheProxy; a
                // proxy of another type makes it throw InvalidCastException.
                DocumentsCacheProxy cache = (DocumentsCacheProxy) (object) ProxyManager.DocumentCacheProxy;
                MetaDocumentVO result = cache.RefreshInCache( document );
                return result;
            }

            return null;
        }

        /// <summary>
        /// Reads the document by id through DocumentsCacheProxy.GetMetaDocumentById; gives null
        /// when the proxy is null.
        /// </summary>
        public static MetaDocumentVO GetMetaDocumentFromDatabase( long id )
        {
            DocumentsCacheProxy cache = (DocumentsCacheProxy) (object) ProxyManager.DocumentCacheProxy;
            if ( cache != null )
            {
                return cache.GetMetaDocumentById( id );
            }
            else
            {
                Logger.Warn( "Recived DocumentsCacheProxy in NULL." );
                return null;
            }
        }

        /// <summary>
        /// Adds a phrase to the 'Lista haseł' field of the copy read through
        /// GetMetaDocumentFromDatabase, not of the passed document, then saves without publishing
        /// and refreshes the cache. Null document or empty phrase gives null.
        /// </summary>
        public static MetaDocumentVO AssignePhraseToDocument( MetaDocumentVO document, string phrase )
        {
            if ( document != null && !( string.IsNullOrEmpty( phrase ) ) )
            {
                // this action must be performed in current database state. That's why we are having while refreshing cache in proccess.
                MetaDocumentVO documentReaded = GetMetaDocumentFromDatabase( document.ID );

                // A document lacking the field gets an empty one, taking the prototype from its
                // type.
                if ( !( documentReaded.ContainsField( "Lista haseł" ) ) )
                {
                    DefinedFieldVO definedField =
                        new DefinedFieldVO { Value = new List<string>(), AssignedDefinedField = Prototypes.GetAssignedDefinedField( documentReaded.Type, "Lista haseł" ) };
                    documentReaded.Fields.Add( definedField );
                }

                List<string> phrases = documentReaded.GetPhrasesList() ?? new List<string>();

                if ( !( phrases.Contains( phrase ) ) )
                {
                    // The placeholder is replaced when it is the only entry. Example:
                    // [placeholder] plus 'A' gives ['A']; ['B'] plus 'A' gives ['A', 'B'] after
                    // sorting. A phrase already present leaves the list unchanged.
                    if ( phrases.Count == 1 && phrases.Contains( DEFAULT_DOCUMENT_PHRASE ) )
                    {
                        phrases.RemoveAt( 0 );
                    }
                    phrases.Add( phrase );
                    phrases.Sort();
                }

                documentReaded.SetDocumentFieldValue( "Lista haseł", phrases );
                return SaveMetaDocumentByAppAndCache( documentReaded );
            }

            return null;
        }

        /// <summary>
        /// Empties the phrase list of the stored document and saves it; a document without the
        /// field gets an empty one.
        /// </summary>
        public static MetaDocumentVO UnassigneAllPhresesFromDocument( MetaDocumentVO document )
        {
            if ( document != null )
            {
                // this action must be performed in current database state. That's why we are having while refreshing cache in proccess.
                MetaDocumentVO documentReaded = GetMetaDocumentFromDatabase( document.ID );

                if ( !( documentReaded.ContainsField( "Lista haseł" ) ) )
                {
                    DefinedFieldVO definedField =
                        new DefinedFieldVO { Value = new List<string>(), AssignedDefinedField = Prototypes.GetAssignedDefinedField( documentReaded.Type, "Lista haseł" ) };
                    documentReaded.Fields.Add( definedField );
                }
                else
                    documentReaded.SetDocumentFieldValue( "Lista haseł", new List<string>() );

                return SaveMetaDocumentByAppAndCache( documentReaded );
            }

            return null;
        }

        /// <summary>
        /// Removes every phrase whose trimmed text starts with phrase.ToString(), covering the
        /// phrase and entries that begin with it. Example: with p = 'A', entries 'A' and 'A B' go
        /// and 'B A' stays.
        /// </summary>
        public static MetaDocumentVO UnassignePhresesAndChildPhrasesFromDocument( MetaDocumentVO document, PhraseVO phrase )
        {
            if ( document != null && phrase != null )
            {
                // this action must be performed in current database state. That's why we are having while refreshing cache in proccess.
                MetaDocumentVO documentReaded = GetMetaDocumentFromDatabase( document.ID );

                if ( documentReaded.ContainsField( "Lista haseł" ) )
                {
                    string p = phrase.ToString();
                    List<string> items = documentReaded.GetPhrasesList();
                    List<string> newItems = new List<string>();
                    foreach ( string item in items )
                    {
                        if ( item.Trim().StartsWith( p ) )
                        {
                            continue;
                        }
                        newItems.Add( item );
                    }

                    // The filtered list is added as another field of the same name;
                    // SaveMetaDocument writes fields in list order and rebuilds the phrase row
                    // each time, so this later field gives the stored value.
                    DefinedFieldVO definedField =
                        new DefinedFieldVO { Value = newItems, AssignedDefinedField = Prototypes.GetAssignedDefinedField( documentReaded.Type, "Lista haseł" ) };
                    documentReaded.Fields.Add( definedField );
                }
                else
                    documentReaded.SetDocumentFieldValue( "Lista haseł", new List<string>() );

                return SaveMetaDocumentByAppAndCache( documentReaded );
            }

            return null;
        }

        /// <summary>
        /// Changes the type only when every prototype of the old type is also in the new type
        /// (matched by prototype ID), so no stored field loses its definition; then saves with the
        /// new type. Otherwise throws UnableToChaneDocumentType.
        /// </summary>
        public static MetaDocumentVO ChangeMetaDocumentType( MetaDocumentVO document, MetaDocumentTypeVO type, Boolean publishToBip )
        {
            lock ( LOCK_OBJECT )
            {
                List<AssignedDefinedFieldPrototypeVO> oldAssignedDefinedFieldPrototypes = Prototypes.GetAssignedDefinedFields( document.Type );
                List<AssignedDefinedFieldPrototypeVO> newAssignedDefinedFieldPrototypes = Prototypes.GetAssignedDefinedFields( type );

                int index = 0;
                foreach ( AssignedDefinedFieldPrototypeVO currentField in oldAssignedDefinedFieldPrototypes )
                {
                    foreach ( AssignedDefinedFieldPrototypeVO newField in newAssignedDefinedFieldPrototypes )
                    {
                        if ( currentField.Prototype.ID == newField.Prototype.ID )
                        {
                            index += 1;
                            break;
                        }
                    }
                }

                // Example: old {A, B} and new {A, B, C} count 2 = 2, allowed; new {A, C} counts 1,
                // refused.
                if ( index == oldAssignedDefinedFieldPrototypes.Count )
                {
                    document.Type = type;
                    return SaveMetaDocument( document, publishToBip );
                }

                throw new SollalorUserException( ErrorMessage.UnableToChaneDocumentType );
            }
        }

        /// <summary>
        /// Deletes documents by id in packages with DeleteMulti, without DeleteMetaDocument's
        /// per-field cleanup, then releases each document's publication place numbers. An empty
        /// list does nothing.
        /// </summary>
        public static void DeleteMetaDocumentsFast( List<MetaDocumentVO> documents )
        {
            lock ( LOCK_OBJECT )
            {
                if ( documents.Count != 0 )
                {
                    IPredicateExpression filter = new PredicateExpression();

                    MetaDocumentCollection documentEntities = new MetaDocumentCollection();

                    if ( documents.Count > PACKAGE_LIMIT_NUMBER )
                    {
                        int numberOfPackages = documents.Count / PACKAGE_LIMIT_NUMBER;
                        numberOfPackages = documents.Count % PACKAGE_LIMIT_NUMBER > 0 ? numberOfPackages + 1 : numberOfPackages;

                        for ( int packageNumber = 0; packageNumber < numberOfPackages; packageNumber++ )
                        {
                            int predicateEnd = ( ( packageNumber + 1 ) == numberOfPackages ) ? documents.Count : ( ( packageNumber + 1 ) * PACKAGE_LIMIT_NUMBER );

                            for ( int predicateIndex = packageNumber * PACKAGE_LIMIT_NUMBER; predicateIndex < predicateEnd; predicateIndex++ )
                            {
                                filter.AddWithOr( MetaDocumentFields.Id == (long) documents[predicateIndex].ID );
                            }

                            // Fresh filter for the next package.
                            documentEntities.DeleteMulti( filter );
                            filter = new PredicateExpression();
                        }
                    }
                    else
                    {
                        foreach ( var document in documents )
                        {
                            filter.AddWithOr( MetaDocumentFields.Id == (long) document.ID );
                        }

                        documentEntities.DeleteMulti( filter );
                    }

                    // Numbers are released after all deletes have run.
                    foreach ( MetaDocumentVO document in documents )
                    {
                        ReleaseMetaDocumnetPublicationPlaceNumber( document );
                    }
                }
            }
        }


        /// <summary>
        /// Deletes a group of documents
        /// </summary>
        /// <param name="documents"></param>
        public static List<MetaDocumentVO> DeleteMetaDocuments( List<MetaDocumentVO> documents )
        {
            // Deletes each document with DeleteMetaDocument, sharing fresh prototype caches across
            // the batch and clearing them at the end; returns the documents in input order.
            lock ( LOCK_OBJECT )
            {
                var deletedDocuments = new List<MetaDocumentVO>();

                _assignedPrototypesDictionary = new Dictionary<int?, Dictionary<string, Dictionary<string, AssignedDefinedFieldPrototypeVO>>>();
                _publicationPlaceDictionary = new Dictionary<long, PublicationPlacePrototypeVO>();


                foreach ( var document in documents )
                {
                    deletedDocuments.Add( DeleteMetaDocument( document ) );
                }

                _assignedPrototypesDictionary = null;
                _publicationPlaceDictionary = null;

                return deletedDocuments;
            }
        }

        /// <summary>
        /// Deletes one document: phrases are unassigned first, then each metadata row is deleted by
        /// its field type, removing item rows, referenced files with their requests, relation edges
        /// with their counterpart links, and releasing publication place numbers; the document row
        /// goes last. An unknown id throws ArgumentException.
        /// </summary>
        public static MetaDocumentVO DeleteMetaDocument( MetaDocumentVO document )
        {
            lock ( LOCK_OBJECT )
            {
                MetaDocumentEntity documentEntity = new MetaDocumentEntity( document.ID );
                if ( documentEntity.IsNew )
                {
                    throw new ArgumentException( "MetaDocument by id: " + document.ID + "does not exist." );
                }

                // Prototype map for the entity's type, so each metadata row can be handled by its
                // field type.
                Dictionary<string, AssignedDefinedFieldPrototypeVO> assignedPrototypes = GetCachedAssignedDefinedFieldPrototype( documentEntity );


                Phrases.UnassignDocumentFromPhrases( document );

                foreach ( MetaDataEntity metadata in documentEntity.MetaDatas )
                {
                    //FIX (#143:Pole licznikowe Uchylenie z dniem nie jest usuwane w przypadku usunięcia dokumentu) - NullPointer exception when assignedPrototype is absent in assignedPrototypes (for example because ot wrong name)
                    String key = metadata.Name.Split( '_' )[0];
                    // Rows whose name prefix has no prototype in the type are not deleted here.
                    if ( assignedPrototypes.ContainsKey( key ) )
                    {
                        AssignedDefinedFieldPrototypeVO prototype = assignedPrototypes[key];

                        switch ( (DefinedFieldType) prototype.Prototype.Type )
                        {
                            case DefinedFieldType.ModificationDate:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.CreationDate:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.Date:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.DualDate:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.Text:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.TextList:
                            {
                                // Item rows are deleted before their metadata row.
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    mdItem.Delete();
                                }

                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.MultilineText:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.IntelligentTextList:
                            {
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    mdItem.Delete();
                                }

                                metadata.Delete();
                                break;
                            }

                            // Files referenced by the items are deleted with their file requests;
                            // items without an id are logged and skipped.
                            case DefinedFieldType.File:
                            {
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    Guid? actualGuid = mdItem.Guid;

                                    if ( actualGuid.HasValue )
                                    {
                                        actualGuid = mdItem.Guid;

                                        FileEntity file = new FileEntity( (Guid)actualGuid );

                                        // IsNew after the read means no stored file has that id,
                                        // so nothing is deleted for it.
                                        if ( !file.IsNew )
                                        {
                                            foreach ( var request in file.FileRequests )
                                            {
                                                request.Delete();
                                            }

                                            file.Delete();
                                        }
                                    }
                                    else
                                    {
                                        Logger.Warn( "MetaDataItemEntity ID (GUID) is NULL for File field!" );
                                    }
                                }

                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.FileList:
                            {
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    Guid? actualGuid = mdItem.Guid;

                                    if ( actualGuid.HasValue )
                                    {
                                        actualGuid = mdItem.Guid;

                                        FileEntity file = new FileEntity( (Guid)actualGuid );

                                        if ( !file.IsNew )
                                        {
                                            foreach ( var request in file.FileRequests )
                                            {
                                                request.Delete();
                                            }

                                            file.Delete();
                                        }
                                    }
                                    else
                                    {
                                        Logger.Warn( "MetaDataItemEntity ID (GUID) is NULL for FileList field!" );
                                    }
                                }

                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.RelationList:
                            {
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    Guid? actualGuid = mdItem.Guid;

                                    if ( actualGuid.HasValue )
                                    {
                                        actualGuid = mdItem.Guid;

                                        RelationEdgeEntity oldEdge =
                                            new RelationEdgeEntity( (Guid) actualGuid );

                                        // A link to an edge with no stored row stops the delete
                                        // with an exception.
                                        if ( oldEdge.IsNew )
                                        {
                                            throw new Exception( "Database is not congruent!" );
                                        }

                                        MetaDocumentEntity secondDocument;

                                        // The other end is the side not equal to this document's
                                        // id.
                                        if ( oldEdge.Active == documentEntity.Id.ToString() )
                                        {
                                            secondDocument = new MetaDocumentEntity( long.Parse( oldEdge.Passive ) );
                                        }
                                        else
                                        {
                                            secondDocument = new MetaDocumentEntity( long.Parse( oldEdge.Active ) );
                                        }

                                        foreach ( MetaDataEntity secondMetaData in secondDocument.MetaDatas )
                                        {
                                            // The matching link is searched for in the second
                                            // document's rows with the same field name. Once it is
                                            // found, both links and the edge are deleted; this
                                            // row goes once all its links are handled.
                                            if ( secondMetaData.Name.Split( '_' )[0] == prototype.Prototype.Name )
                                            {
                                                foreach ( var secondMetaDataItem in secondMetaData.MetaDataItems )
                                                {
                                                    actualGuid = secondMetaDataItem.Guid;
                                                    // On the first counterpart item with this edge id,
                                                    // deletes it, this link and the edge, then stops
                                                    // scanning that row.
                                                    if ( actualGuid.HasValue && actualGuid.GetValueOrDefault() == oldEdge.Id )
                                                    {
                                                        secondMetaDataItem.Delete();
                                                        mdItem.Delete();
                                                        oldEdge.Delete();
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        Logger.Warn( "MetaDataItemEntity ID (GUID) is NULL for RelationList field!" );
                                    }
                                }

                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.PublicationPlace:
                            {
                                // Releases the autoincrement numbers of the passed document's
                                // publication place, then deletes this row.
                                ReleaseMetaDocumnetPublicationPlaceNumber( document );
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.SequentialNumber:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.ModificationUser:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.IntelligentText:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.CreationUser:
                            {
                                metadata.Delete();
                                break;
                            }

                            case DefinedFieldType.Boolean:
                            {
                                metadata.Delete();
                                break;
                            }
                            case DefinedFieldType.PhrasesList:
                            {
                                foreach ( var mdItem in metadata.MetaDataItems )
                                {
                                    mdItem.Delete();
                                }

                                metadata.Delete();
                                break;
                            }

                            default:
                            {
                                // Any other field type stops the delete; rows deleted so far stay
                                // deleted.
                                throw new Exception( "Defined field is not handeled" );
                            }
                        }
                    }
                }



                documentEntity.Delete();

                return document;
            }
        }

        /// <summary>
        /// Releases the autoincrement numbers of the document's publication place, unless the place
        /// is not unique and more than one document uses it, or a field is set to keep numbers of
        /// deleted documents. Null documents and places without a prototype do nothing.
        /// </summary>
        public static void ReleaseMetaDocumnetPublicationPlaceNumber( MetaDocumentVO document )
        {
            Logger.Debug( "START > ReleaseMetaDocumnetPublicationPlaceNumber(MetaDocumentVO document): document == [" + document + "]" );
            if ( document != null )
            {
                PublicationPlaceVO publicationPlace = document.GetPublicationPlaceVO();
                if ( publicationPlace != null && publicationPlace.Prototype != null )
                {
                    if ( !( publicationPlace.Prototype.IsPublicationPlaceUnique ) )
                    {
                        List<MetaDocumentVO> documents = GetMetaDocuments( publicationPlace );
                        // A count of one is taken as this document itself, so the release goes
                        // ahead.
                        if ( documents != null && documents.Count > 1 )
                        {
                            Logger.Debug( "END > ReleaseMetaDocumnetPublicationPlaceNumber(MetaDocumentVO document): Can't release autoincrement fields. More then one documnet under the same sygnature." );
                            return; //another doc with same sign garantees objection about release autoincrement
                        }
                    }

                    List<PublicationPlaceFieldPrototypeVO> autoincrementFields = publicationPlace.Prototype.GetfieldsByType( PublicationPlaceFieldType.Autoincrement );
                    if ( autoincrementFields != null && autoincrementFields.Count > 0 )
                    {
                        foreach ( PublicationPlaceFieldPrototypeVO autoincrementField in autoincrementFields )
                        {
                            //If blocValuesForDeletedDocumnets flag is set - autoincrement value could be released later by other mecanism. No release action is needed
                            if ( !autoincrementField.BlocValuesForDeletedDocumnets )
                            {
                                // Each part's number, converted from its text with
                                // Convert.ToInt32, is handed back to PublicationPlacedataProvider.
                                PublicationPlacedataProvider.ReleaseAutoincrementIndexValue( publicationPlace, autoincrementField.FieldName, Convert.ToInt32( publicationPlace.FieldValueByFieldName( autoincrementField.FieldName ) ) );
                            }
                        }
                    }
                }
            }
            Logger.Debug( "END > ReleaseMetaDocumnetPublicationPlaceNumber(MetaDocumentVO document)" );
        }


        // ******************************removing documents ************************************ 

        public static void Clean()
        {
            // Deletes all document data under the lock: link rows between metadata and documents,
            // then items, then metadata rows, then documents, each collection read in full before
            // DeleteMulti.
            Logger.Debug( "START > Documents.Clean()" );
            lock ( LOCK_OBJECT )
            {
                MetaDataInMetaDocumentCollection metaDatas = new MetaDataInMetaDocumentCollection();
                metaDatas.GetMulti( null );
                metaDatas.DeleteMulti();

                // Items refer to their metadata row, so they are deleted before the metadata rows.
                MetaDataItemCollection items = new MetaDataItemCollection();
                items.GetMulti( null );
                items.DeleteMulti( null );

                MetaDataCollection datas = new MetaDataCollection();
                datas.GetMulti( null );
                datas.DeleteMulti( null );

                // Documents go last, after every row that refers to them.
                MetaDocumentCollection documents = new MetaDocumentCollection();
                documents.GetMulti( null );
                documents.DeleteMulti( null );
            }
        }
    }
}
