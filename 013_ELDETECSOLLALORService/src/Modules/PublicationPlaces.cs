/*
 * Stores publication place definitions as MetaDocumentEntity records of type
 * PublicationPlacePrototype, keeps every setting in a named metadata entry, and converts these
 * records to and from PublicationPlacePrototypeVO. Add builds all entries for a new definition.
 * Edit rewrites the entries of a stored one. Remove deletes a definition only while no document is
 * filtered to it. All three keep a security resource, keyed on the definition's GetUniqueID(), in
 * step through SaveAccess or RemoveAccess. ToPublicationPlace turns a stored record into a VO; the
 * list, filter and check methods build on it, and the setup helpers rewrite definitions through
 * edit without reindexing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.Proxy.Documents;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Exceptions;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Unique;
using log4net;

namespace ELDETEC.SOLLALOR.Service.Modules
{
    /// <summary>
    /// All members are static and share only the lazily created logger. Definitions are read from
    /// and written to the database on each call, and nothing is cached between calls, so two calls
    /// in a row always see the latest stored state.
    /// </summary>
    public static class PublicationPlaces
    {
        /// <summary>
        /// Backing field for Logger; it stays null until the first message is logged.
        /// </summary>
        private static ILog _logger;
        /// <summary>
        /// Created on first use. If two threads make the first call at the same moment, each may
        /// call GetLogger, and whichever assignment lands last is kept.
        /// </summary>
        private static ILog Logger
        {
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof (PublicationPlaces))); }
        }

        /// <summary>
        /// Creates a new definition and returns the same VO, now carrying the new ID and, when it
        /// had none, a default access list. The name and shortcut must not match a stored
        /// definition. The document is then built entry by entry, saved in one CompleteSave call,
        /// and only then registered as a security resource.
        /// </summary>
        public static PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            // The stored list is loaded once and used twice: for the duplicate check below and,
            // through its Count, as the priority of the new definition.
            var publicationPlacesList = GetPublicationPlacePrototypes().ToList();

            foreach (var pppFromDB in publicationPlacesList)
            {
                // Either a matching name or a matching shortcut rejects the add; they do not both
                // have to match. String == compares ordinally, so 'Rada' and 'rada' count as
                // different names. A null name on the VO matches a stored null name.
                if (pppFromDB.Name == ppp.Name || pppFromDB.Shortcut == ppp.Shortcut)
                {
                    // The exception carries an exInfo value next to the error code, which the
                    // caller can show with the message; the edit path throws the same code without
                    // it.
                    var ex = new SollalorUserException(ErrorMessage.PublicationPlaceExists);
                    ex.SetExceptionInfo("exInfo", "Publication place");
                    throw ex;
                }
            }

            // GetPublicationPlacePrototypes filters on this document type, so this value is what
            // makes the new record appear as a definition in later lists and duplicate checks.
            MetaDocumentEntity document = new MetaDocumentEntity((int) MetaDocumentType.PublicationPlacePrototype);
            MetaDataEntity tempMetadata = new MetaDataEntity(PublicationPlaceFields.Name.ToString(), ppp.Name);
            // Each entry is saved on its own and then attached to the document; the document
            // itself is saved once, by CompleteSave after the last entry. The same
            // save-then-attach pair repeats for every key below.
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // The shortcut is stored as given, null included; the duplicate check above is the
            // only rule it has to pass.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Shortcut.ToString(), ppp.Shortcut);
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // The new definition goes after those already stored: with three existing definitions
            // its priority is 3, with none it is 0. The value is the count of definitions, not
            // derived from their stored priorities.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Priority.ToString()) { Integer = publicationPlacesList.Count };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // CheckIfPublicationPlaceIsUnique later reads this flag from the prototype to decide
            // whether an equal place already held by a document makes a new one not unique.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.IsPublicationPlaceUnique.ToString()) { Boolean = ppp.IsPublicationPlaceUnique };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 1 of six. Every slot writes the same nine keys whether or not the VO has that
            // field, so a new definition always starts with all 54 slot entries. An absent slot
            // gets empty text, false flags and 1 for the numbers; a present slot with a null name
            // also gets empty text.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName1.ToString()) { Text = ppp.Field1 != null ? ppp.Field1.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // The type is stored as the enum member's name, which ToPublicationPlace turns back
            // into the enum with Enum.Parse. An absent slot stores empty text here.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType1.ToString()) { Text = ppp.Field1 != null ? ppp.Field1.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // The starting number is clamped to at least 1: 0 or -5 is stored as 1, 7 stays 7, and
            // an absent slot gets 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom1.ToString()) { Integer = ppp.Field1 != null ? ppp.Field1.AutoincrementCountFrom >= 1 ? ppp.Field1.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Flags are copied as given for a present slot and stored as false for an absent one.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString()) { Boolean = ppp.Field1 != null ? ppp.Field1.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // The positions count uses the same lower bound of 1, so a request for 0 positions is
            // stored as 1 and a request for 4 stays 4.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount1.ToString()) { Integer = ppp.Field1 != null ? ppp.Field1.AutoincrementPositionsCount >= 1 ? ppp.Field1.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString()) { Boolean = ppp.Field1 != null ? ppp.Field1.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same flag rule as above: false for an absent slot, the VO's value otherwise.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue1.ToString()) { Boolean = ppp.Field1 != null ? ppp.Field1.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Reference field names default to empty text when either the slot or the name is
            // null.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName1.ToString()) { Text = ppp.Field1 != null ? ppp.Field1.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName1.ToString()) { Text = ppp.Field1 != null ? ppp.Field1.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 2 repeats slot 1 key for key, with the 2 suffix and the values of ppp.Field2.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName2.ToString()) { Text = ppp.Field2 != null ? ppp.Field2.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType2.ToString()) { Text = ppp.Field2 != null ? ppp.Field2.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same clamp as slot 1: a count-from of 0 is stored as 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom2.ToString()) { Integer = ppp.Field2 != null ? ppp.Field2.AutoincrementCountFrom >= 1 ? ppp.Field2.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString()) { Boolean = ppp.Field2 != null ? ppp.Field2.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same lower bound of 1 for the positions count.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount2.ToString()) { Integer = ppp.Field2 != null ? ppp.Field2.AutoincrementPositionsCount >= 1 ? ppp.Field2.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString()) { Boolean = ppp.Field2 != null ? ppp.Field2.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue2.ToString()) { Boolean = ppp.Field2 != null ? ppp.Field2.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName2.ToString()) { Text = ppp.Field2 != null ? ppp.Field2.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName2.ToString()) { Text = ppp.Field2 != null ? ppp.Field2.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 3, the same nine keys and defaults, read from ppp.Field3.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName3.ToString()) { Text = ppp.Field3 != null ? ppp.Field3.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType3.ToString()) { Text = ppp.Field3 != null ? ppp.Field3.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same clamp to at least 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom3.ToString()) { Integer = ppp.Field3 != null ? ppp.Field3.AutoincrementCountFrom >= 1 ? ppp.Field3.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString()) { Boolean = ppp.Field3 != null ? ppp.Field3.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same lower bound of 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount3.ToString()) { Integer = ppp.Field3 != null ? ppp.Field3.AutoincrementPositionsCount >= 1 ? ppp.Field3.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString()) { Boolean = ppp.Field3 != null ? ppp.Field3.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue3.ToString()) { Boolean = ppp.Field3 != null ? ppp.Field3.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName3.ToString()) { Text = ppp.Field3 != null ? ppp.Field3.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName3.ToString()) { Text = ppp.Field3 != null ? ppp.Field3.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 4, the same nine keys and defaults, read from ppp.Field4.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName4.ToString()) { Text = ppp.Field4 != null ? ppp.Field4.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType4.ToString()) { Text = ppp.Field4 != null ? ppp.Field4.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same clamp to at least 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom4.ToString()) { Integer = ppp.Field4 != null ? ppp.Field4.AutoincrementCountFrom >= 1 ? ppp.Field4.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString()) { Boolean = ppp.Field4 != null ? ppp.Field4.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same lower bound of 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount4.ToString()) { Integer = ppp.Field4 != null ? ppp.Field4.AutoincrementPositionsCount >= 1 ? ppp.Field4.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString()) { Boolean = ppp.Field4 != null ? ppp.Field4.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue4.ToString()) { Boolean = ppp.Field4 != null ? ppp.Field4.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName4.ToString()) { Text = ppp.Field4 != null ? ppp.Field4.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName4.ToString()) { Text = ppp.Field4 != null ? ppp.Field4.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 5, the same nine keys and defaults, read from ppp.Field5.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName5.ToString()) { Text = ppp.Field5 != null ? ppp.Field5.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType5.ToString()) { Text = ppp.Field5 != null ? ppp.Field5.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same clamp to at least 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom5.ToString()) { Integer = ppp.Field5 != null ? ppp.Field5.AutoincrementCountFrom >= 1 ? ppp.Field5.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString()) { Boolean = ppp.Field5 != null ? ppp.Field5.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same lower bound of 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount5.ToString()) { Integer = ppp.Field5 != null ? ppp.Field5.AutoincrementPositionsCount >= 1 ? ppp.Field5.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString()) { Boolean = ppp.Field5 != null ? ppp.Field5.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue5.ToString()) { Boolean = ppp.Field5 != null ? ppp.Field5.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName5.ToString()) { Text = ppp.Field5 != null ? ppp.Field5.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName5.ToString()) { Text = ppp.Field5 != null ? ppp.Field5.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Slot 6, the last slot, with the same nine keys and defaults read from ppp.Field6.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldName6.ToString()) { Text = ppp.Field6 != null ? ppp.Field6.FieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.FieldType6.ToString()) { Text = ppp.Field6 != null ? ppp.Field6.FieldType.ToString() : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same clamp to at least 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCountFrom6.ToString()) { Integer = ppp.Field6 != null ? ppp.Field6.AutoincrementCountFrom >= 1 ? ppp.Field6.AutoincrementCountFrom : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString()) { Boolean = ppp.Field6 != null ? ppp.Field6.AutoincrementCompleteValueWithZeros : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same lower bound of 1.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount6.ToString()) { Integer = ppp.Field6 != null ? ppp.Field6.AutoincrementPositionsCount >= 1 ? ppp.Field6.AutoincrementPositionsCount : 1 : 1 };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString()) { Boolean = ppp.Field6 != null ? ppp.Field6.BlocValuesForDeletedDocumnets : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue6.ToString()) { Boolean = ppp.Field6 != null ? ppp.Field6.AllowEditAutoincrementFieldValue : false };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName6.ToString()) { Text = ppp.Field6 != null ? ppp.Field6.PrimaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName6.ToString()) { Text = ppp.Field6 != null ? ppp.Field6.SecondaryReferenceFieldName ?? "" : "" };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // A separator falls back to '.' only when it is null; an empty string is stored as
            // empty text. All six separators are written, so with the four general keys the new
            // document holds 64 entries.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.PrimarySeparator.ToString()) { Text = ppp.PrimarySeparator ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Same default of '.' for a null secondary separator.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.SecondarySeparator.ToString()) { Text = ppp.SecondarySeparator ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // Separators 3 to 6 follow the same rule: '.' for null, the given text otherwise.
            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Separator3.ToString()) { Text = ppp.Separator3 ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Separator4.ToString()) { Text = ppp.Separator4 ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Separator5.ToString()) { Text = ppp.Separator5 ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            tempMetadata = new MetaDataEntity(PublicationPlaceFields.Separator6.ToString()) { Text = ppp.Separator6 ?? "." };
            tempMetadata.Save();
            document.AddMetadata(tempMetadata);

            // One save for the document with all its entries attached; the generated Id is only
            // read after this call.
            document.CompleteSave();
            // The caller's VO receives the new Id, and that same object is what the method
            // returns.
            ppp.ID = document.Id;

            // A null list is replaced with an empty one so the default entry below can be added;
            // SaveAccess does nothing at all for a null list.
            if (ppp.AccessList == null)
                ppp.AccessList = new List<AccessVO>();
            // A definition is never left without access rules. With none given, one group entry
            // gets Read, Write and Execute (read, edit, delete).
            if (ppp.AccessList.Count == 0)
                ppp.AccessList.Add
                    ( 
                        new AccessVO
                            {
                                Allow = AccessType.Read | AccessType.Write | AccessType.Execute
                                , Group = "Wszyscy"
                            }
                    );

            // Called after CompleteSave and the ID assignment, so the security resource is created
            // for a definition that is already stored.
            SaveAccess(ppp);
            return ppp;
        }

        /// <summary>
        /// Counts the documents that the document proxy returns for a filter holding just this
        /// definition. A null definition gives 0 without any query.
        /// </summary>
        public static int GetDocumentsInPublicationPlace(PublicationPlacePrototypeVO ppp)
        {
            if (ppp != null)
            {
                var filter = new FilterCarrierVO()
                {
                    PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ppp }
                };
                // The whole document list is fetched and only its Count is used.
                var docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
                return docs.Count;
            }
            else
                return 0;
        }

        /// <summary>
        /// Tells whether saving ppp would leave stored document values without a slot or a
        /// separator. It loads the documents matched by ppp and, for each field whose defined-field
        /// prototype is named 'Miejsce publikacji', reads the value as a PublicationPlaceVO. It
        /// returns true at the first value that fails a check below, and false when no document or
        /// field reaches them.
        /// </summary>
        private static bool IsAnyDocumentUsingMissingPublicationPlaceFields(PublicationPlacePrototypeVO ppp)
        {
            var filter = new FilterCarrierVO()
            {
                PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ppp }
            };
            var docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
            // Documents are scanned in the order the proxy returns them; the first failing value
            // ends the whole scan.
            foreach (var doc in docs)
            {
                foreach (var m in doc.Fields)
                {
                    // Only fields with this prototype name are checked; every other field on the
                    // document is skipped. The cast below expects such a field to hold a
                    // PublicationPlaceVO.
                    if (m.AssignedDefinedField.Prototype.Name == "Miejsce publikacji")
                    {
                        var publicationPlaceVo = (PublicationPlaceVO)m.Value;
                        // A slot counts as removed when its field object is null or its name is
                        // empty. Example: slot 3 renamed to '' while one document holds
                        // FieldValue3 '12' gives true, and the edit is refused with
                        // NotAllFieldsAreUsed. A removed slot whose document values are all empty
                        // passes.
                        if ((ppp.Field1 == null || string.IsNullOrEmpty(ppp.Field1.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue1))
                            return true;
                        if ((ppp.Field2 == null || string.IsNullOrEmpty(ppp.Field2.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue2))
                            return true;
                        if ((ppp.Field3 == null || string.IsNullOrEmpty(ppp.Field3.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue3))
                            return true;
                        if ((ppp.Field4 == null || string.IsNullOrEmpty(ppp.Field4.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue4))
                            return true;
                        if ((ppp.Field5 == null || string.IsNullOrEmpty(ppp.Field5.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue5))
                            return true;
                        if ((ppp.Field6 == null || string.IsNullOrEmpty(ppp.Field6.FieldName)) && !string.IsNullOrEmpty(publicationPlaceVo.FieldValue6))
                            return true;
                        // Separators are checked without looking at the document's values: once at
                        // least one matching field exists, a null or empty separator in any of the
                        // six positions returns true. With no matching document these checks never
                        // run.
                        if (string.IsNullOrEmpty(ppp.PrimarySeparator))
                            return true;
                        if (string.IsNullOrEmpty(ppp.SecondarySeparator))
                            return true;
                        if (string.IsNullOrEmpty(ppp.Separator3))
                            return true;
                        if (string.IsNullOrEmpty(ppp.Separator4))
                            return true;
                        if (string.IsNullOrEmpty(ppp.Separator5))
                            return true;
                        if (string.IsNullOrEmpty(ppp.Separator6))
                            return true;
                    }
                }
            }
            // Reached when no document was matched, no field had the prototype name, or every
            // check passed.
            return false;
        }

        /// <summary>
        /// Edits outside setup, so the documents matched by the stored definition are passed to the
        /// index again after the save.
        /// </summary>
        public static PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            return EditPublicationPlacePrototype(ppp, false);
        }

        /// <summary>
        /// Updates a stored definition in place. It refuses a name or shortcut taken by another
        /// definition, refuses changes that would strand document values, then loads the stored
        /// document by ID, rewrites its entries, saves once and refreshes access. With
        /// setupInProgress false it also passes each document matched by the stored definition to
        /// the index; an ID with no stored document throws NonExistingPublicationPlace.
        /// </summary>
        public static PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool setupInProgress)
        {
            var pppList = GetPublicationPlacePrototypes().ToList();

            foreach (var pppFromDB in pppList)
            {
                // The ID test lets a definition keep its own name and shortcut; only another
                // definition with the same name or the same shortcut makes the edit fail.
                if ((pppFromDB.Name == ppp.Name || pppFromDB.Shortcut == ppp.Shortcut) && pppFromDB.ID != ppp.ID)
                {
                    throw new SollalorUserException(ErrorMessage.PublicationPlaceExists);
                }
            }

            // Runs before anything is loaded or written, so a refused edit changes nothing in the
            // database.
            if (IsAnyDocumentUsingMissingPublicationPlaceFields(ppp))
            {
                throw new SollalorUserException(ErrorMessage.NotAllFieldsAreUsed);
            }

            // Looking up by primary key returns zero or one document; the Count test below turns
            // zero into NonExistingPublicationPlace.
            var documents = new MetaDocumentCollection();
            var filter = new PredicateExpression(MetaDocumentFields.Id == ppp.ID);
            documents.GetMulti(filter);
            if (documents.Count == 1)
            {
                MetaDocumentEntity document = documents.First();
                // The filter is built from the stored definition, read before any SetMetadata
                // call, so docs holds the documents matched by the definition as it stood before
                // this edit.
                var filterNew = new FilterCarrierVO()
                {
                    PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ToPublicationPlace(document) }
                };
                // Fetched now but used only after the save, when these documents are passed to the
                // index.
                var docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filterNew);
                // Name and Shortcut are set without a HasMetadata check; the add path always
                // writes both.
                document.SetMetadata(PublicationPlaceFields.Name.ToString(), MetaDataFields.Text, ppp.Name);
                document.SetMetadata(PublicationPlaceFields.Shortcut.ToString(), MetaDataFields.Text, ppp.Shortcut);
                // Keys that may be missing are first added empty and then set, so a definition
                // stored without one gains it on this edit. The same add-then-set pattern is used
                // for each optional key below.
                if (!document.HasMetadata(PublicationPlaceFields.Priority.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Priority.ToString()));
                }
                // Priority comes straight from the VO; reading it back, ToPublicationPlace leaves
                // the VO's default when the entry is missing or null.
                document.SetMetadata(PublicationPlaceFields.Priority.ToString(), MetaDataFields.Integer,
                                     ppp.Priority);

                if (!document.HasMetadata(PublicationPlaceFields.IsPublicationPlaceUnique.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.IsPublicationPlaceUnique.ToString()));
                }
                document.SetMetadata(PublicationPlaceFields.IsPublicationPlaceUnique.ToString(), MetaDataFields.Boolean,
                                     ppp.IsPublicationPlaceUnique);

                // A null slot is skipped entirely, so its stored entries keep their old values;
                // passing null does not clear a slot. Values of a present slot are written as
                // given, without the lower bound of 1 or the empty-text defaults that the add path
                // applies.
                if (ppp.Field1 != null)
                {
                    document.SetMetadata(PublicationPlaceFields.FieldName1.ToString(), MetaDataFields.Text, ppp.Field1.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType1.ToString()));
                    }
                    // The type is written as the enum member's name so Enum.Parse in
                    // ToPublicationPlace can read it back.
                    document.SetMetadata(PublicationPlaceFields.FieldType1.ToString(), MetaDataFields.Text, ppp.Field1.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom1.ToString()));
                    }
                    // The count-from value is stored exactly as the VO holds it, 0 included.
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom1.ToString(), MetaDataFields.Integer, ppp.Field1.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString(), MetaDataFields.Boolean, ppp.Field1.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount1.ToString()));
                    }
                    // The positions count is also stored as given.
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount1.ToString(), MetaDataFields.Integer, ppp.Field1.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString(), MetaDataFields.Boolean, ppp.Field1.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue1.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue1.ToString(), MetaDataFields.Boolean, ppp.Field1.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName1.ToString()));
                    }
                    // Reference field names are written as given, null included.
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName1.ToString(), MetaDataFields.Text, ppp.Field1.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName1.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName1.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName1.ToString(), MetaDataFields.Text, ppp.Field1.SecondaryReferenceFieldName);
                }
                // Slot 2, the same steps as slot 1 with the 2 keys and ppp.Field2.
                if (ppp.Field2 != null)
                {
                    document.SetMetadata(PublicationPlaceFields.FieldName2.ToString(), MetaDataFields.Text, ppp.Field2.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldType2.ToString(), MetaDataFields.Text, ppp.Field2.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom2.ToString(), MetaDataFields.Integer, ppp.Field2.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString(), MetaDataFields.Boolean, ppp.Field2.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount2.ToString(), MetaDataFields.Integer, ppp.Field2.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString(), MetaDataFields.Boolean, ppp.Field2.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue2.ToString(), MetaDataFields.Boolean, ppp.Field2.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName2.ToString(), MetaDataFields.Text, ppp.Field2.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName2.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName2.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName2.ToString(), MetaDataFields.Text, ppp.Field2.SecondaryReferenceFieldName);
                }
                // Slot 3, the same steps with the 3 keys and ppp.Field3.
                if (ppp.Field3 != null)
                {
                    document.SetMetadata(PublicationPlaceFields.FieldName3.ToString(), MetaDataFields.Text, ppp.Field3.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldType3.ToString(), MetaDataFields.Text, ppp.Field3.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom3.ToString(), MetaDataFields.Integer, ppp.Field3.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString(), MetaDataFields.Boolean, ppp.Field3.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount3.ToString(), MetaDataFields.Integer, ppp.Field3.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString(), MetaDataFields.Boolean, ppp.Field3.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue3.ToString(), MetaDataFields.Boolean, ppp.Field3.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName3.ToString(), MetaDataFields.Text, ppp.Field3.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName3.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName3.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName3.ToString(), MetaDataFields.Text, ppp.Field3.SecondaryReferenceFieldName);
                }
                // Slot 4, the same steps with the 4 keys and ppp.Field4.
                if (ppp.Field4 != null)
                {
                    document.SetMetadata(PublicationPlaceFields.FieldName4.ToString(), MetaDataFields.Text, ppp.Field4.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldType4.ToString(), MetaDataFields.Text, ppp.Field4.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom4.ToString(), MetaDataFields.Integer, ppp.Field4.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString(), MetaDataFields.Boolean, ppp.Field4.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount4.ToString(), MetaDataFields.Integer, ppp.Field4.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString(), MetaDataFields.Boolean, ppp.Field4.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue4.ToString(), MetaDataFields.Boolean, ppp.Field4.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName4.ToString(), MetaDataFields.Text, ppp.Field4.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName4.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName4.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName4.ToString(), MetaDataFields.Text, ppp.Field4.SecondaryReferenceFieldName);
                }
                // Slots 5 and 6 also add FieldName when it is missing, so a stored definition
                // without these slots gains all nine of their keys on this edit.
                if (ppp.Field5 != null)
                {
                    if (!document.HasMetadata(PublicationPlaceFields.FieldName5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldName5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldName5.ToString(), MetaDataFields.Text, ppp.Field5.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldType5.ToString(), MetaDataFields.Text, ppp.Field5.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom5.ToString(), MetaDataFields.Integer, ppp.Field5.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString(), MetaDataFields.Boolean, ppp.Field5.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount5.ToString(), MetaDataFields.Integer, ppp.Field5.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString(), MetaDataFields.Boolean, ppp.Field5.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue5.ToString(), MetaDataFields.Boolean, ppp.Field5.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName5.ToString(), MetaDataFields.Text, ppp.Field5.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName5.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName5.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName5.ToString(), MetaDataFields.Text, ppp.Field5.SecondaryReferenceFieldName);
                }
                // Slot 6, the same steps as slot 5 with the 6 keys and ppp.Field6.
                if (ppp.Field6 != null)
                {
                    if (!document.HasMetadata(PublicationPlaceFields.FieldName6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldName6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldName6.ToString(), MetaDataFields.Text, ppp.Field6.FieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.FieldType6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.FieldType6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.FieldType6.ToString(), MetaDataFields.Text, ppp.Field6.FieldType.ToString());
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCountFrom6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCountFrom6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCountFrom6.ToString(), MetaDataFields.Integer, ppp.Field6.AutoincrementCountFrom);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString(), MetaDataFields.Boolean, ppp.Field6.AutoincrementCompleteValueWithZeros);
                    if (!document.HasMetadata(PublicationPlaceFields.AutoPositionsCount6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AutoPositionsCount6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AutoPositionsCount6.ToString(), MetaDataFields.Integer, ppp.Field6.AutoincrementPositionsCount);
                    if (!document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString(), MetaDataFields.Boolean, ppp.Field6.BlocValuesForDeletedDocumnets);
                    if (!document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.AllowEditAutoFieldValue6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.AllowEditAutoFieldValue6.ToString(), MetaDataFields.Boolean, ppp.Field6.AllowEditAutoincrementFieldValue);
                    if (!document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimaryReferenceFieldName6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.PrimaryReferenceFieldName6.ToString(), MetaDataFields.Text, ppp.Field6.PrimaryReferenceFieldName);
                    if (!document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName6.ToString()))
                    {
                        document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondaryReferenceFieldName6.ToString()));
                    }
                    document.SetMetadata(PublicationPlaceFields.SecondaryReferenceFieldName6.ToString(), MetaDataFields.Text, ppp.Field6.SecondaryReferenceFieldName);
                }
                // All six separators are written on every edit, and a null separator is written as
                // null; the '.' default of the add path does not apply here.
                if (!document.HasMetadata(PublicationPlaceFields.PrimarySeparator.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.PrimarySeparator.ToString()));
                }
                document.SetMetadata(PublicationPlaceFields.PrimarySeparator.ToString(), MetaDataFields.Text, ppp.PrimarySeparator);
                if (!document.HasMetadata(PublicationPlaceFields.SecondarySeparator.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.SecondarySeparator.ToString()));
                }
                // The secondary separator follows the same add-then-set pattern and is written
                // even when null.
                document.SetMetadata(PublicationPlaceFields.SecondarySeparator.ToString(), MetaDataFields.Text, ppp.SecondarySeparator);
                if (!document.HasMetadata(PublicationPlaceFields.Separator3.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Separator3.ToString()));
                }
                // Separators 3 to 6 are handled the same way, one key each.
                document.SetMetadata(PublicationPlaceFields.Separator3.ToString(), MetaDataFields.Text, ppp.Separator3);
                if (!document.HasMetadata(PublicationPlaceFields.Separator4.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Separator4.ToString()));
                }
                document.SetMetadata(PublicationPlaceFields.Separator4.ToString(), MetaDataFields.Text, ppp.Separator4);
                if (!document.HasMetadata(PublicationPlaceFields.Separator5.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Separator5.ToString()));
                }
                document.SetMetadata(PublicationPlaceFields.Separator5.ToString(), MetaDataFields.Text, ppp.Separator5);
                if (!document.HasMetadata(PublicationPlaceFields.Separator6.ToString()))
                {
                    document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Separator6.ToString()));
                }
                document.SetMetadata(PublicationPlaceFields.Separator6.ToString(), MetaDataFields.Text, ppp.Separator6);

                // All changed and newly added entries are saved in this one call.
                document.CompleteSave();

                // The access list is not replaced here. A null list leaves the stored access as it
                // is, and an empty list gets the same default group entry as on add.
                if (ppp.AccessList != null && ppp.AccessList.Count == 0)
                    ppp.AccessList.Add
                    (
                        new AccessVO
                        {
                            Allow = AccessType.Read | AccessType.Write | AccessType.Execute
                            ,
                            Group = "Wszyscy"
                        }
                    );

                // When AccessList is not null, every stored role on the definition's resource is
                // replaced with the entries in the list.
                SaveAccess(ppp);

                // During setup the index step is skipped; both setup helpers at the end of this
                // class pass true.
                if (!setupInProgress)
                {
                    foreach (var d in docs)
                    {
                        // Each document matched before the edit is handed to
                        // SaveDocumentFromSetup, with a new DocumentsLuceneProxy created for every
                        // document.
                        var p = new DocumentsLuceneProxy();
                        p.SaveDocumentFromSetup(d);
                    }
                }

                return ppp;
            }
            else
            {
                // Reached when the ID names no stored document.
                throw new SollalorUserException(ErrorMessage.NonExistingPublicationPlace);
            }
        }

        /// <summary>
        /// Deletes a definition and its security resource, provided the caller has Execute rights
        /// on the definition and no document is filtered to it. Either failure throws before
        /// anything is deleted.
        /// </summary>
        public static PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force)
        {
            // Delete needs Execute (delete) permission on the definition's own security resource. Add and
            // edit check no permission here.
            var gateway = new Savant.Security.Gateway();
            if (!gateway.HasAccess(ppp.GetUniqueID(), AccessType.Execute))
            {
                throw new SollalorUserException(ErrorMessage.ACCESS_DENIED);
            }
            var filter = new FilterCarrierVO()
            {
                PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ppp }
            };
            // Any matching document blocks the delete; the count comes from the unsecured document
            // proxy.
            var documentsUsingPublicationPlace = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter);
            if (documentsUsingPublicationPlace.Count == 0)
            {
                var documents = new MetaDocumentCollection();
                var filterNew = new PredicateExpression(MetaDocumentFields.Id == ppp.ID);
                // Deletes by primary key, so at most one document goes; an ID with no document
                // deletes nothing and does not throw here.
                documents.DeleteMulti(filterNew);
                // The security resource is dropped only after the document delete has run.
                RemoveAccess(ppp);
                // The VO is returned as it came in.
                return ppp;
            }
            else
            {
                // Thrown when at least one document still uses this definition; nothing has been
                // deleted at that point.
                throw new SollalorUserException(ErrorMessage.DocumentsInPublicationPlace);
            }
        }

        /// <summary>
        /// Writes each definition's Priority from the list and returns the stored list read afresh.
        /// A null list or one with a single entry writes nothing and only returns the stored list.
        /// Each definition is saved as it comes, so an unknown ID met part-way through throws after
        /// the earlier definitions were already saved.
        /// </summary>
        public static List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacesPrototypes)
        {
            if (publicationPlacesPrototypes != null && publicationPlacesPrototypes.Count > 1)
            {
                foreach (var p in publicationPlacesPrototypes)
                {
                    var documents = new MetaDocumentCollection();
                    var filter = new PredicateExpression(MetaDocumentFields.Id == p.ID);
                    // Looked up by primary key; an ID without a stored document throws
                    // NonExistingPublicationPlace.
                    documents.GetMulti(filter);
                    if (documents.Count == 1)
                    {
                        MetaDocumentEntity document = documents.First();
                        var filterNew = new FilterCarrierVO()
                        {
                            PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ToPublicationPlace(document) }
                        };
                        var docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filterNew);

                        // A definition stored without a priority gains the key here before it is
                        // set.
                        if (!document.HasMetadata(PublicationPlaceFields.Priority.ToString()))
                        {
                            document.AddMetadata(new MetaDataEntity(PublicationPlaceFields.Priority.ToString()));
                        }
                        // Only Priority is written from the list; name, shortcut, slots and
                        // separators in the caller's objects are not used, apart from the access
                        // list below.
                        document.SetMetadata(PublicationPlaceFields.Priority.ToString(), MetaDataFields.Integer, p.Priority);
                        // One save per definition, inside the loop.
                        document.CompleteSave();

                        // A null AccessList leaves the stored access as it is. Empty lists get the
                        // default group entry as in the edit path.
                        if (p.AccessList != null && p.AccessList.Count == 0)
                            p.AccessList.Add
                            (
                                new AccessVO
                                {
                                    Allow = AccessType.Read | AccessType.Write | AccessType.Execute
                                    ,
                                    Group = "Wszyscy"
                                }
                            );
                        // Access is rewritten for each item as in the edit path, so an item with a
                        // non-null access list replaces its stored roles.
                        SaveAccess(p);
                    }
                    else
                    {
                        throw new SollalorUserException(ErrorMessage.NonExistingPublicationPlace);
                    }
                }
            }

            // A fresh read from the database, so the result carries stored values and access
            // lists, not the caller's objects.
            return GetPublicationPlacePrototypes().ToList();
        }

        /// <summary>
        /// Unregisters the definition's security resource, keyed on the same GetUniqueID() that
        /// SaveAccess uses.
        /// </summary>
        private static void RemoveAccess(PublicationPlacePrototypeVO ppp)
        {
            var gateway = new Savant.Security.Management.GatewayEditor();
            gateway.UnregisterResource(ppp.GetUniqueID());
        }

        /// <summary>
        /// Rebuilds the definition's security resource from AccessList. Unregistering first means
        /// roles from an earlier save do not carry over; the resource is then registered again and
        /// each entry is assigned in list order with its group, Allow and Deny masks. A null list
        /// skips all of this; an empty list leaves a registered resource with no roles.
        /// </summary>
        private static void SaveAccess(PublicationPlacePrototypeVO ppp)
        {
            if (ppp.AccessList != null)
            {
                var gateway = new Savant.Security.Management.GatewayEditor();
                gateway.UnregisterResource(ppp.GetUniqueID());
                gateway.RegisterResource(ppp.GetUniqueID());
                foreach (var _access in ppp.AccessList)
                {
                    gateway.AssignRoleToResource
                        (
                            ppp.GetUniqueID(),
                            _access.Group,
                            _access.Allow,
                            _access.Deny
                        );
                }
            }
        }

        /// <summary>
        /// Reads the roles attached to the definition's resource back into AccessVO entries. A
        /// missing resource gives an empty list rather than null, so a definition loaded through
        /// ToPublicationPlace always has a non-null AccessList.
        /// </summary>
        private static List<AccessVO> GetAccess(PublicationPlacePrototypeVO ppp)
        {
            var results = new List<AccessVO>();

            var gateway = new Savant.Security.Management.GatewayInfo();
            var resource = gateway.GetResourceConnections(ppp.GetUniqueID());

            if (resource != null)
            {
                foreach (var role in resource.AssignedRoles)
                {
                    // The stored masks are cast back to AccessType flags, so a role saved with
                    // Read | Write comes back with both bits set. Group holds the role's name and
                    // Role the full role info.
                    var _access = new AccessVO
                    {
                        Allow = (AccessType)role.Allow.Value,
                        Deny = (AccessType)role.Deny.Value,
                        Group = role.RoleInfo.Name,
                        Role = role.RoleInfo
                    };
                    results.Add(_access);
                }
            }
            return results;
        }

        #region Publication Places

        /// <summary>
        /// Loads every stored definition in the order the collection returns them; no sort by
        /// Priority is applied here.
        /// </summary>
        public static List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            var documents = new MetaDocumentCollection();
            IPredicateExpression pExpression = new PredicateExpression();
            pExpression.AddWithAnd(MetaDocumentFields.PrimaryType == (int)MetaDocumentType.PublicationPlacePrototype); // Miejsce publikacji jest jako MetaDocumentem (tak jak ogloszenia w ksekygarni) - wszelkie atrybutty dodatkowe (placówka, wydział, itp.) są właśnie MetaDocumentowymi atrybutami
            // GetMulti fills the collection with every document of the definition type.
            documents.GetMulti(pExpression);
            return ToPublicationPlaces(documents);
        }

        /// <summary>
        /// Runs the same query and conversion as GetPublicationPlacePrototypes and returns every
        /// stored definition.
        /// </summary>
        public static List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            var documents = new MetaDocumentCollection();
            IPredicateExpression pExpression = new PredicateExpression();
            pExpression.AddWithAnd(MetaDocumentFields.PrimaryType == (int)MetaDocumentType.PublicationPlacePrototype); // Miejsce publikacji jest jako MetaDocumentem (tak jak ogloszenia w ksekygarni) - wszelkie atrybutty dodatkowe (placówka, wydział, itp.) są właśnie MetaDocumentowymi atrybutami
            documents.GetMulti(pExpression);
            return ToPublicationPlaces(documents);
        }

        /// <summary>
        /// Builds a VO from a stored definition document, or returns null for a document with Id 0
        /// or one not yet saved. Name and Shortcut are read through the indexer with no HasMetadata
        /// check; most other entries are read only when present, so a definition stored before a
        /// key existed still loads, keeping the VO's default for that key. The access list is
        /// loaded last, from the security gateway.
        /// </summary>
        public static PublicationPlacePrototypeVO ToPublicationPlace(MetaDocumentEntity document)
        {
            var publicationPlace = new PublicationPlacePrototypeVO();
            if (document.Id == 0 || document.IsNew)
            {
                return null;
            }
            publicationPlace.ID = document.Id;
            publicationPlace.Name = document[PublicationPlaceFields.Name.ToString()].Text;
            publicationPlace.Shortcut = document[PublicationPlaceFields.Shortcut.ToString()].Text;
            // Priority is set only when the entry exists and holds a value; otherwise the VO keeps
            // its starting value.
            if (document.HasMetadata(PublicationPlaceFields.Priority.ToString()))
            {
                var priority = document[PublicationPlaceFields.Priority.ToString()].Integer;
                if (priority != null) publicationPlace.Priority = priority.Value;
            }
            if (document.HasMetadata(PublicationPlaceFields.IsPublicationPlaceUnique.ToString()))
            {
                // The uniqueness flag follows the same rule: set only when present and non-null.
                var isPublicationPlaceUnique = document[PublicationPlaceFields.IsPublicationPlaceUnique.ToString()].Boolean;
                if (isPublicationPlaceUnique != null) publicationPlace.IsPublicationPlaceUnique = isPublicationPlaceUnique.Value;
            }

            // If the new VO has no Field1 object, a blank one is assigned and none of slot 1's
            // entries are read; otherwise the stored entries are copied into the existing object.
            if (publicationPlace.Field1 == null)
                publicationPlace.Field1 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                publicationPlace.Field1.FieldName = document[PublicationPlaceFields.FieldName1.ToString()].Text;
                // The stored text must be an exact member name of PublicationPlaceFieldType, as
                // both write paths store it; Enum.Parse compares case-sensitively by default.
                if (document.HasMetadata(PublicationPlaceFields.FieldType1.ToString())) publicationPlace.Field1.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType1.ToString()].Text);
                // A missing number falls back to 1, the same lower bound the add path stores;
                // missing flags below fall back to false.
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom1.ToString())) publicationPlace.Field1.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom1.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString())) publicationPlace.Field1.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros1.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount1.ToString())) publicationPlace.Field1.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount1.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString())) publicationPlace.Field1.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc1.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue1.ToString())) publicationPlace.Field1.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue1.ToString()].Boolean ?? false;
                // Reference names are copied as stored, null included.
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName1.ToString())) publicationPlace.Field1.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName1.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName1.ToString())) publicationPlace.Field1.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName1.ToString()].Text;
            }
            // Slot 2 is read the same way as slot 1.
            if (publicationPlace.Field2 == null)
                publicationPlace.Field2 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                publicationPlace.Field2.FieldName = document[PublicationPlaceFields.FieldName2.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.FieldType2.ToString())) publicationPlace.Field2.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType2.ToString()].Text);
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom2.ToString())) publicationPlace.Field2.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom2.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString())) publicationPlace.Field2.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros2.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount2.ToString())) publicationPlace.Field2.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount2.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString())) publicationPlace.Field2.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc2.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue2.ToString())) publicationPlace.Field2.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue2.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName2.ToString())) publicationPlace.Field2.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName2.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName2.ToString())) publicationPlace.Field2.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName2.ToString()].Text;
            }
            // Slot 3 is read the same way as slot 1.
            if (publicationPlace.Field3 == null)
                publicationPlace.Field3 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                publicationPlace.Field3.FieldName = document[PublicationPlaceFields.FieldName3.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.FieldType3.ToString())) publicationPlace.Field3.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType3.ToString()].Text);
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom3.ToString())) publicationPlace.Field3.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom3.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString())) publicationPlace.Field3.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros3.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount3.ToString())) publicationPlace.Field3.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount3.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString())) publicationPlace.Field3.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc3.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue3.ToString())) publicationPlace.Field3.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue3.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName3.ToString())) publicationPlace.Field3.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName3.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName3.ToString())) publicationPlace.Field3.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName3.ToString()].Text;
            }
            // Slot 4 is read the same way as slot 1.
            if (publicationPlace.Field4 == null)
                publicationPlace.Field4 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                publicationPlace.Field4.FieldName = document[PublicationPlaceFields.FieldName4.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.FieldType4.ToString())) publicationPlace.Field4.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType4.ToString()].Text);
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom4.ToString())) publicationPlace.Field4.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom4.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString())) publicationPlace.Field4.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros4.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount4.ToString())) publicationPlace.Field4.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount4.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString())) publicationPlace.Field4.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc4.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue4.ToString())) publicationPlace.Field4.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue4.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName4.ToString())) publicationPlace.Field4.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName4.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName4.ToString())) publicationPlace.Field4.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName4.ToString()].Text;
            }
            // For slots 5 and 6 FieldName is also guarded by HasMetadata, so a definition without
            // these entries loads with the VO's default name.
            if (publicationPlace.Field5 == null)
                publicationPlace.Field5 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                if (document.HasMetadata(PublicationPlaceFields.FieldName5.ToString())) publicationPlace.Field5.FieldName = document[PublicationPlaceFields.FieldName5.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.FieldType5.ToString())) publicationPlace.Field5.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType5.ToString()].Text);
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom5.ToString())) publicationPlace.Field5.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom5.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString())) publicationPlace.Field5.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros5.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount5.ToString())) publicationPlace.Field5.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount5.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString())) publicationPlace.Field5.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc5.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue5.ToString())) publicationPlace.Field5.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue5.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName5.ToString())) publicationPlace.Field5.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName5.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName5.ToString())) publicationPlace.Field5.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName5.ToString()].Text;
            }
            // Slot 6 is read the same way as slot 5.
            if (publicationPlace.Field6 == null)
                publicationPlace.Field6 = new PublicationPlaceFieldPrototypeVO();
            else
            {
                if (document.HasMetadata(PublicationPlaceFields.FieldName6.ToString())) publicationPlace.Field6.FieldName = document[PublicationPlaceFields.FieldName6.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.FieldType6.ToString())) publicationPlace.Field6.FieldType = (PublicationPlaceFieldType)Enum.Parse(typeof(PublicationPlaceFieldType), document[PublicationPlaceFields.FieldType6.ToString()].Text);
                if (document.HasMetadata(PublicationPlaceFields.AutoCountFrom6.ToString())) publicationPlace.Field6.AutoincrementCountFrom = (int)(document[PublicationPlaceFields.AutoCountFrom6.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString())) publicationPlace.Field6.AutoincrementCompleteValueWithZeros = document[PublicationPlaceFields.AutoCompleteValueWithZeros6.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AutoPositionsCount6.ToString())) publicationPlace.Field6.AutoincrementPositionsCount = (int)(document[PublicationPlaceFields.AutoPositionsCount6.ToString()].Integer ?? 1);
                if (document.HasMetadata(PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString())) publicationPlace.Field6.BlocValuesForDeletedDocumnets = document[PublicationPlaceFields.BlocValuesForDeletedDoc6.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.AllowEditAutoFieldValue6.ToString())) publicationPlace.Field6.AllowEditAutoincrementFieldValue = document[PublicationPlaceFields.AllowEditAutoFieldValue6.ToString()].Boolean ?? false;
                if (document.HasMetadata(PublicationPlaceFields.PrimaryReferenceFieldName6.ToString())) publicationPlace.Field6.PrimaryReferenceFieldName = document[PublicationPlaceFields.PrimaryReferenceFieldName6.ToString()].Text;
                if (document.HasMetadata(PublicationPlaceFields.SecondaryReferenceFieldName6.ToString())) publicationPlace.Field6.SecondaryReferenceFieldName = document[PublicationPlaceFields.SecondaryReferenceFieldName6.ToString()].Text;
            }
            // Each separator is read only when its entry exists and is non-null; otherwise the VO
            // keeps its starting value.
            if (document.HasMetadata(PublicationPlaceFields.PrimarySeparator.ToString()))
            {
                var metadata = document[PublicationPlaceFields.PrimarySeparator.ToString()];
                if (metadata != null)
                {
                    publicationPlace.PrimarySeparator = document[PublicationPlaceFields.PrimarySeparator.ToString()].Text;
                }
            }
            if (document.HasMetadata(PublicationPlaceFields.SecondarySeparator.ToString()))
            {
                var metadata = document[PublicationPlaceFields.SecondarySeparator.ToString()];
                if (metadata != null)
                {
                    publicationPlace.SecondarySeparator = document[PublicationPlaceFields.SecondarySeparator.ToString()].Text;
                }
            }
            if (document.HasMetadata(PublicationPlaceFields.Separator3.ToString()))
            {
                var metadata = document[PublicationPlaceFields.Separator3.ToString()];
                if (metadata != null)
                {
                    publicationPlace.Separator3 = document[PublicationPlaceFields.Separator3.ToString()].Text;
                }
            }
            if (document.HasMetadata(PublicationPlaceFields.Separator4.ToString()))
            {
                var metadata = document[PublicationPlaceFields.Separator4.ToString()];
                if (metadata != null)
                {
                    publicationPlace.Separator4 = document[PublicationPlaceFields.Separator4.ToString()].Text;
                }
            }
            if (document.HasMetadata(PublicationPlaceFields.Separator5.ToString()))
            {
                var metadata = document[PublicationPlaceFields.Separator5.ToString()];
                if (metadata != null)
                {
                    publicationPlace.Separator5 = document[PublicationPlaceFields.Separator5.ToString()].Text;
                }
            }
            if (document.HasMetadata(PublicationPlaceFields.Separator6.ToString()))
            {
                var metadata = document[PublicationPlaceFields.Separator6.ToString()];
                if (metadata != null)
                {
                    publicationPlace.Separator6 = document[PublicationPlaceFields.Separator6.ToString()].Text;
                }
            }
            // Each conversion asks the security gateway for roles, so loading N definitions makes
            // N gateway lookups.
            publicationPlace.AccessList = GetAccess(publicationPlace);
            return publicationPlace;
        }

        /// <summary>
        /// Converts every document in collection order, one VO per document; a document that
        /// ToPublicationPlace rejects adds a null entry.
        /// </summary>
        public static List<PublicationPlacePrototypeVO> ToPublicationPlaces(MetaDocumentCollection documents)
        {
            var publicationPlaces = new List<PublicationPlacePrototypeVO>();
            foreach (var document in documents)
            {
                publicationPlaces.Add(ToPublicationPlace(document));
            }
            return publicationPlaces;
        }

        #endregion  Publication Places

        /// <summary>
        /// Tells whether any stored document already holds a publication place equal to pp, as
        /// decided by EqualsTo. A null pp counts as existing. All documents are loaded with an
        /// empty filter and scanned until the first match, so the work grows with the number of
        /// stored documents.
        /// </summary>
        public static bool CheckIfPublicationPlaceExist(PublicationPlaceVO pp)
        {
            if (pp != null)
            {
                try
                {
                    var carrier = new FilterCarrierVO();
                    var docs = ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(carrier);

                    // Nothing loaded means nothing to match.
                    if (docs == null || docs.Count == 0)
                        return false;
                    else
                    {
                        foreach (var doc in docs)
                        {
                            // Each document yields its publication place value, and EqualsTo
                            // compares it with pp; the rules for equality belong to EqualsTo.
                            var result = doc.GetPublicationPlaceVO();
                            if (pp.EqualsTo(result))
                                return true;
                        }
                        return false;
                    }
                }
                catch (Exception exc)
                {
                    // Only the message is logged; the bare throw rethrows the same exception with
                    // its original stack trace.
                    Logger.Error(exc.Message);
                    throw;
                }
            }
            else return true;
        }

        /// <summary>
        /// Returns true when the place may be used: always for a prototype not flagged unique, and
        /// for a flagged one only when no stored document holds an equal place. Null input or a
        /// null Prototype throws ArgumentException instead of returning an answer.
        /// </summary>
        public static bool CheckIfPublicationPlaceIsUnique(PublicationPlaceVO publicationPlace)
        {
            if (publicationPlace != null && publicationPlace.Prototype != null)
            {
                if (publicationPlace.Prototype.IsPublicationPlaceUnique)
                {
                    // Example: the flag is set and one document already holds an equal place, so
                    // the existence check gives true and this returns false.
                    return !CheckIfPublicationPlaceExist(publicationPlace);
                }
                else
                    return true;
            }
            else
                throw new ArgumentException("Parameter is NULL or its Prototype field is NULL", "publicationPlace");
        }

        /// <summary>
        /// Tells whether any definition has a Dictionary-type field whose FieldName equals
        /// dictionaryName. The comparison is ordinal and case-sensitive. Null or empty input logs a
        /// warning and returns false.
        /// </summary>
        public static bool IsPublicationPlacePrototypeDictionaryUsed(string dictionaryName)
        {
            if (!string.IsNullOrEmpty(dictionaryName))
            {
                var publicationPlacePrototypes = new List<PublicationPlacePrototypeVO>(GetPublicationPlacePrototypes());
                foreach (var ppp in publicationPlacePrototypes)
                {
                    // Only fields of type Dictionary are compared, so a Text field with the same
                    // name does not count.
                    var fields = ppp.GetfieldsByType(PublicationPlaceFieldType.Dictionary);
                    foreach (PublicationPlaceFieldPrototypeVO field in fields)
                    {
                        if (field.FieldName == dictionaryName)
                            return true;
                    }
                }
                return false;
            }
            else
            {
                Logger.Warn("Param: dictionaryName is NULL or EMPTY!");
                return false;
            }
        }

        /// <summary>
        /// Tells whether any stored document uses word in a Dictionary field named dictionaryName.
        /// For each definition with such a field, the documents filtered to that definition are
        /// loaded, and each document's value for the field is compared with word.FullName; the
        /// first equal value returns true. A null or empty dictionary name or a null word logs a
        /// warning and returns false.
        /// </summary>
        public static bool IsPublicationPlacePrototypeDictionaryWordUsed(string dictionaryName, WordVO word)
        {
            if (!string.IsNullOrEmpty(dictionaryName) && word != null)
            {
                var publicationPlacePrototypes = new List<PublicationPlacePrototypeVO>(GetPublicationPlacePrototypes());
                foreach (var ppp in publicationPlacePrototypes)
                {
                    var fields = ppp.GetfieldsByType(PublicationPlaceFieldType.Dictionary);
                    foreach (PublicationPlaceFieldPrototypeVO field in fields)
                    {
                        if (field.FieldName == dictionaryName)
                        {
                            var filter = new FilterCarrierVO()
                            {
                                PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { ppp }
                            };
                            var docs = new List<MetaDocumentVO>(ProxyManager.UnsecuredDocumentProxy.GetMetaDocuments(filter));
                            foreach (var doc in docs)
                            {
                                var result = doc.GetPublicationPlaceVO();
                                // The value is looked up by the same field name the dictionary
                                // test matched; the comparison below is ordinal.
                                var v = result.FieldValueByFieldName(field.FieldName);
                                if (word.FullName == v)
                                    return true;
                            }
                            // Only the first matching field of a definition is checked; the loop
                            // then moves on to the next definition.
                            break;
                        }
                    }
                }
                return false;
            }
            else
            {
                Logger.Warn("Params: dictionaryName or word are NULL or EMPTY!");
                return false;
            }
        }

        public static void Clean()
        {
        }

        /// <summary>
        /// Gives every definition in the list the same primary and secondary separator and
        /// uniqueness flag, and saves each one through the edit path with setupInProgress true, so
        /// no document is passed to the index. Separators 3 to 6 keep their current values. Each
        /// save runs the edit checks, so a failure throws and stops the loop, leaving earlier
        /// definitions already saved.
        /// </summary>
        public static void SetPublicationPlacesSeparatorsAndIsUniqueField(List<PublicationPlacePrototypeVO> publicationPlacesList, string primarySeparator, string secondarySeparator, bool isPublicationPlaceUnique)
        {
            foreach (var ppp in publicationPlacesList)
            {
                ppp.PrimarySeparator = primarySeparator;
                ppp.SecondarySeparator = secondarySeparator;
                ppp.IsPublicationPlaceUnique = isPublicationPlaceUnique;
                EditPublicationPlacePrototype(ppp, true);
            }
        }

        /// <summary>
        /// Fills a definition out to six slots and six separators and saves it through the edit
        /// path without passing documents to the index. Empty slots become blank Text fields, and
        /// separators 3 to 6 all take the secondary separator. A null prototype does nothing.
        /// </summary>
        public static void ExtendPublicationPlacePrototypeWithFieldsAndSeparators(PublicationPlacePrototypeVO prototype)
        {
            if (prototype != null)
            {
                if (prototype.Field1 == null)
                    prototype.Field1 = new PublicationPlaceFieldPrototypeVO();
                // A null or empty name becomes empty text, so the edit path writes empty text
                // rather than null for every slot.
                if (string.IsNullOrEmpty(prototype.Field1.FieldName))
                    prototype.Field1.FieldName = "";
                // FieldType is reset to Text for every slot, including slots that already had a
                // type.
                prototype.Field1.FieldType = PublicationPlaceFieldType.Text;
                if (prototype.Field2 == null)
                    prototype.Field2 = new PublicationPlaceFieldPrototypeVO();
                if (string.IsNullOrEmpty(prototype.Field2.FieldName))
                    prototype.Field2.FieldName = "";
                prototype.Field2.FieldType = PublicationPlaceFieldType.Text;
                if (prototype.Field3 == null)
                    prototype.Field3 = new PublicationPlaceFieldPrototypeVO();
                if (string.IsNullOrEmpty(prototype.Field3.FieldName))
                    prototype.Field3.FieldName = "";
                prototype.Field3.FieldType = PublicationPlaceFieldType.Text;
                if (prototype.Field4 == null)
                    prototype.Field4 = new PublicationPlaceFieldPrototypeVO();
                if (string.IsNullOrEmpty(prototype.Field4.FieldName))
                    prototype.Field4.FieldName = "";
                prototype.Field4.FieldType = PublicationPlaceFieldType.Text;
                if (prototype.Field5 == null)
                    prototype.Field5 = new PublicationPlaceFieldPrototypeVO();
                if (string.IsNullOrEmpty(prototype.Field5.FieldName))
                    prototype.Field5.FieldName = "";
                prototype.Field5.FieldType = PublicationPlaceFieldType.Text;
                if (prototype.Field6 == null)
                    prototype.Field6 = new PublicationPlaceFieldPrototypeVO();
                if (string.IsNullOrEmpty(prototype.Field6.FieldName))
                    prototype.Field6.FieldName = "";
                prototype.Field6.FieldType = PublicationPlaceFieldType.Text;
                // Example: a secondary separator '/' gives '/' for separators 3, 4, 5 and 6; a
                // null secondary separator sets all four to null.
                prototype.Separator3 = prototype.SecondarySeparator;
                prototype.Separator4 = prototype.SecondarySeparator;
                prototype.Separator5 = prototype.SecondarySeparator;
                prototype.Separator6 = prototype.SecondarySeparator;
                // The edit path still runs its duplicate and stranded-value checks and can throw
                // here.
                EditPublicationPlacePrototype(prototype, true);
            }
        }
    }
}
