using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.GARRIZA.FlexService.utils;
using ELDETEC.GARRIZA.VO;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Foundations.Service.VO;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Security.VO;
using ELDETEC.Savant.Service.VO;
using FluorineFx;
using FluorineFx.AMF3;

namespace ELDETEC.GARRIZA.FlexService
{
    /// <summary>
    /// Service Facade interface for various application related
    /// actions that can be performed with the client objects from Savant.
    /// </summary>
    [RemotingService("ServiceFacade")]
    public class ServiceFacade
    {
        #region Logging

        /// <summary>
        /// Loggeris skirtas rašyti pranešimus į log4net.
        /// </summary>
        private ILog _logger;
        /// <summary>
        /// Every call in this class is passed on to this backend facade; one instance is created
        /// per facade object.
        /// </summary>
        private readonly ELDETEC.SOLLALOR.Service.ServiceFacade _service;

        /// <summary>
        /// Loggeris skirtas rašyti pranešimus į log4net.
        /// </summary>
        private ILog Logger
        {
            // Created on first use; the constructor's debug message is the first thing that
            // triggers it.
            get { return _logger ?? (_logger = LogManager.GetLogger(typeof(ServiceFacade))); }
        }
        #endregion

        public ServiceFacade()
        {
            // Written before the backend facade is built, so the log shows the attempt even if
            // building the backend throws.
            Logger.Debug("CONSTRUCTOR");
            _service = new ELDETEC.SOLLALOR.Service.ServiceFacade();
        }

        /// <summary>
        /// Publikavimo vietos panaudojimo skaičiavimas.
        /// </summary>
        /// <param name="publicationPlacePrototypeCarrier">Publikavimo vietos prototipo įskaitant publikavimo vietas.</param>
        /// <returns>Dokumentų skaičius naudojančių publikavimo vietos prototipą.</returns>
        public int GetDocumentsInPublicationPlace(PublicationPlacePrototypeVO publicationPlacePrototypeCarrier)
        {
            return _service.GetDocumentsInPublicationPlace(publicationPlacePrototypeCarrier);
        }

        /// <summary>
        /// Patikrina, ar yra nors vienas publikavimo vietos egzempliorius naudojantis interesuojamą publikavimo vietos tipą.
        /// </summary>
        /// <returns>Publikavimo vietų prototipų sąrašas.</returns>
        public ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            return _service.GetUsedPublicationPlacePrototypes();
        }

        /// <summary>
        /// Pasiima visus publikavimo vietų tipus (be publikavimo vietų).
        /// </summary>
        /// <returns>Visi prototipai.</returns>
        public ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            return _service.GetPublicationPlacePrototypes();
        }

        /// <summary>
        /// Pasiima visus publikavimo vietų tipus, prie kurių naudotojas turi skaitymo ir rašymo teises (be publikavimo vietų).
        /// </summary>
        /// <returns>Visi prototipai.</returns>
        public ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            return _service.GetPublicationPlacePrototypesWithReadWriteAccess();
        }

        /// <summary>
        /// Pasiima visus publikavimo vietų tipus (be publikavimo vietų).
        /// </summary>
        /// <param name="maintainSession">Ar nutraukti sesiją.</param>
        /// <returns>Visi prototipai.</returns>
        public ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes(bool maintainSession)
        {
            return _service.GetPublicationPlacePrototypes(maintainSession);
        }

        /// <summary>
        /// Pridėti publikavimo vietų tipą.
        /// </summary>
        /// <param name="ppp">Publikavimo vietos tipas.</param>
        /// <returns>Išsaugotas publikavimo vietos tipas.</returns>
        public PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            return _service.AddPublicationPlacePrototype(ppp);
        }

        /// <summary>
        /// Pridėti publikavimo vietų tipą.
        /// </summary>
        /// <param name="ppp">Publikavimo vietos tipas.</param>
        /// <param name="maintainSession">Ar nutraukti sesiją.</param>
        /// <returns>Išsaugotas publikavimo vietos tipas.</returns>
        public PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool maintainSession)
        {
            return _service.AddPublicationPlacePrototype(ppp, maintainSession);
        }

        /// <summary>
        /// Redaguoti publikavimo vietos tipą.
        /// </summary>
        /// <param name="ppp">Publikavimo vietos tipas.</param>
        public void EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            _service.EditPublicationPlacePrototype(ppp);
        }

        /// <summary>
        /// Redaguoja publikavimo vietų tipų tvarką.
        /// </summary>
        /// <param name="publicationPlacePrototypes">Publikavimo vietų tipų sąrašas.</param>
        /// <returns>Išsaugoti publikavimo vietų tipai.</returns>
        public ICollection<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder(List<PublicationPlacePrototypeVO> publicationPlacePrototypes)
        {
            return _service.EditPublicationsPlacesPrototypesOrder(publicationPlacePrototypes);
        }

        /// <summary>
        /// Šalinti publikavimo vietų tipą.
        /// </summary>
        /// <param name="ppp">Publikavimo vietos tipas.</param>
        /// <param name="force">Ar priverstinai pašalinti publikavimo vietų tipą.</param>
        public void RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, bool force)
        {
            _service.RemovePublicationPlacePrototype(ppp, force);
        }

        /// <summary>
        /// Patikrinti, ar publikavimo vieta su tokiais parametrais jau egzistuoja.
        /// </summary>
        /// <param name="pp">Publikavimo vietos tipas.</param>
        /// <returns>Informacija apie publikavimo vietos aktyvumą ir egzistavimo faktą.</returns>
        public bool CheckIfPublicationPlaceExists(PublicationPlaceVO pp)
        {
            // The public name differs from the backend method name by one letter; clients call the
            // name declared here.
            return _service.CheckIfPublicationPlaceExist(pp);
        }

        /// <summary>
        /// Gauti dabartinę publikavimo vietos pavadinimo reikšmę.
        /// </summary>
        /// <param name="publicationPlace">Publikavimo vieta, turinti skaitaklius.</param>
        /// <param name="fieldName">Skaitiklio pavadinimas.</param>
        /// <returns>Skaitiklio reikšmė.</returns>
        public PublicationPlaceSequentialsVO GetAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName)
        {
            return _service.GetAutoincrementIndexValue(publicationPlace, fieldName);
        }

        /// <summary>
        /// Gauti rezervuotą publikavimo vietos skaitiklių reikšmę.
        /// </summary>
        /// <param name="publicationPlace">Publikavimo vieta, turinti skaitaklius.</param>
        /// <param name="fields">Skaitiklio pavadinimas.</param>
        /// <returns>Skaitiklio reikšmė.</returns>
        public List<PublicationPlaceSequentialsVO> ReserveAutoincrementIndexValue(PublicationPlaceVO publicationPlace, ArrayCollection fields)
        {
            // A null list returns null without calling the backend, so callers must handle a null
            // result as well as a list.
            if (fields != null)
            {
                var publicationPlaceSequentialsVOs = new List<KeyValuePair<string, long>>();

                foreach (var obj in fields)
                {
                    // Each item is cast to a string-keyed dictionary; any other item type throws
                    // InvalidCastException and stops the whole reservation before the backend is
                    // called.
                    var temp =
                        (Dictionary<string, object>)obj;

                    // A missing "FieldName" key throws KeyNotFoundException; a present key whose
                    // value is not a string throws InvalidCastException.
                    var fieldName = (string)temp["FieldName"];
                    long fieldValue;
                    // A value that does not parse leaves the value at 0, so "abc" and "" are sent
                    // as 0 rather than refused. A value that is not a string throws before
                    // parsing.
                    long.TryParse((string)temp["FieldValue"], out fieldValue);

                    publicationPlaceSequentialsVOs.Add(new KeyValuePair<string, long>(fieldName, fieldValue));
                }

                // All fields are reserved in a single backend call, in the order they came from
                // the client; an empty list is still sent.
                return _service.ReserveAutoincrementIndexValues(publicationPlace, publicationPlaceSequentialsVOs);
            }
            return null;
        }

        /// <summary>
        /// Atlaisvinti rezervuotą publikavimo vietos skaitiklių reikšmę.
        /// </summary>
        /// <param name="publicationPlace">Publikavimo vieta, turinti skaitaklius.</param>
        /// <param name="fields">Skaitiklio pavadinimas.</param>
        public void ReleaseAutoincrementIndexValue(PublicationPlaceVO publicationPlace, ArrayCollection fields)
        {
             // A null list does nothing; there is no return value to report it.
             if (fields != null)
            {
                foreach (var obj in fields)
                {
                    // Same item shape as in ReserveAutoincrementIndexValue: a string-keyed
                    // dictionary with "FieldName" and a string "FieldValue".
                    var temp =
                        (Dictionary<string, object>)obj;

                    var fieldName = (string)temp["FieldName"];
                    int fieldValue;
                    // Parsed as int, not long as in reservation: a value above 2147483647, such as
                    // "3000000000", fails to parse and is released as 0.
                    int.TryParse((string)temp["FieldValue"], out fieldValue);

                    // Each field is released in its own backend call, so if one call throws, the
                    // fields before it stay released and the rest stay reserved.
                    _service.ReleaseAutoincrementIndexValue(publicationPlace, fieldName, (long)fieldValue);
                }
            }
        }

        /// <summary>
        /// Klasifikatoriaus medžio gavimas.
        /// </summary>
        /// <param name="document">Dokumentas prie kurio siejami klasifikatoriai.</param>
        /// <returns>Klasifikatoriaus sąrašas.</returns>
        public PhraseVO GetPhrase(MetaDocumentVO document)
        {
            return _service.GetPhrase(document);
        }

        /// <summary>
        /// Klasifikatoriaus medžio gavimas.
        /// </summary>
        /// <param name="destination">Klasifikatoriaus medis nuo kurio gauti klasifikatorius.</param>
        /// <param name="status">Norimų gauti dokumentų būsena, prie klasifikatorių</param>
        /// <param name="date">Data, nuo kurios turi galioti dokumentas, surišti prie klasifikatorių.</param>
        /// <returns>Klasifikatoriaus sąrašas.</returns>
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date)
        {
            return _service.GetPhrase(destination, status, date);
        }

        /// <summary>
        /// Klasifikatoriaus medžio gavimas.
        /// </summary>
        /// <param name="destination">Klasifikatoriaus medis nuo kurio gauti klasifikatorius.</param>
        /// <param name="status">Norimų gauti dokumentų būsena, prie klasifikatorių</param>
        /// <param name="date">Data, nuo kurios turi galioti dokumentas, surišti prie klasifikatorių.</param>
        /// <param name="withDocuments">Ar įkelti klasifikatorium medin.</param>
        /// <returns>Klasifikatoriaus sąrašas.</returns>
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments)
        {
            return _service.GetPhrase(destination, status, date, withDocuments);
        }

        /// <summary>
        /// Klasifikatoriaus medžio gavimas.
        /// </summary>
        /// <param name="destination">Klasifikatoriaus medis nuo kurio gauti klasifikatorius.</param>
        /// <param name="status">Norimų gauti dokumentų būsena, prie klasifikatorių</param>
        /// <param name="date">Data, nuo kurios turi galioti dokumentas, surišti prie klasifikatorių.</param>
        /// <param name="withDocuments">Ar įkelti klasifikatorium medin.</param>
        /// <param name="showEmptyPhrases">Ar rodyti tuščius klasifikatorius.</param>
        /// <returns>Klasifikatoriaus sąrašas.</returns>
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases)
        {
            return _service.GetPhrase(destination, status, date, withDocuments, showEmptyPhrases);
        }

        /// <summary>
        /// Klasifikatoriaus medžio gavimas.
        /// </summary>
        /// <param name="destination">Klasifikatoriaus medis nuo kurio gauti klasifikatorius.</param>
        /// <param name="status">Norimų gauti dokumentų būsena, prie klasifikatorių</param>
        /// <param name="date">Data, nuo kurios turi galioti dokumentas, surišti prie klasifikatorių.</param>
        /// <param name="withDocuments">Ar įkelti klasifikatorium medin.</param>
        /// <param name="showEmptyPhrases">Ar rodyti tuščius klasifikatorius.</param>
        /// <param name="depth">Medžio gylis.</param>
        /// <returns>Klasifikatoriaus sąrašas.</returns>
        public PhraseVO GetPhrase(PhraseVO destination, EffectStatus status, DateVO date, bool withDocuments, bool showEmptyPhrases, int depth)
        {
            return _service.GetPhrase(destination, status, date, withDocuments, showEmptyPhrases, depth);
        }

        /// <summary>
        /// Klasifikatoriaus pridėjimas.
        /// </summary>
        /// <param name="destination">Klasifikatorius po kuriuo norime sukurti naują klasifikatorių.</param>
        /// <param name="phrase">Naujas klasifikatorius.</param>
        public void AddPhrase(PhraseVO destination, PhraseVO phrase)
        {
            _service.AddPhrase(destination, phrase);
        }

        /// <summary>
        /// Klasifikatoriaus pridėjimas.
        /// </summary>
        /// <param name="destination">Klasifikatorius po kuriuo norime sukurti naują klasifikatorių.</param>
        /// <param name="phrase">Naujas klasifikatorius.</param>
        public void AddPhrase(PhraseVO destination, PhraseVO phrase, bool maintainSession)
        {
            _service.AddPhrase(destination, phrase, maintainSession);
        }

        /// <summary>
        /// Klasifikatoriaus atnaujinimas.
        /// </summary>
        /// <param name="destination">Klasifikatorius kurį norime atnaujinti.</param>
        /// <param name="newPhraseName">Nauja klasifikatoriaus reikšmė.</param>
        /// <param name="newPhraseParent">Naujas klasifikatoriaus tėvas.</param>
        public void EditPhrase(PhraseVO destination, string newPhraseName, PhraseVO newPhraseParent)
        {
            _service.EditPhrase(destination, newPhraseName, newPhraseParent);
        }

        /// <summary>
        /// Klasifikatoriaus tėvo pakeitimas.
        /// </summary>
        /// <param name="newParent">Naujas klasifikatoriaus tėvas.</param>
        /// <param name="movedPhrase">Klasifikatorius kuris yra keičiamas.</param>
        /// <returns>Klasifikatorius grąžinamas išsaugojus.</returns>
        public PhraseVO ChangePhraseParent(PhraseVO newParent, PhraseVO movedPhrase)
        {
            return _service.ChangePhraseParent(newParent, movedPhrase);
        }

        /// <summary>
        /// Klasifikatoriaus šalinimas.
        /// </summary>
        /// <param name="destination">Šalinamas klasifikatorius.</param>
        /// <param name="force">Ar priverstinai naikinti (jei yra naudojamas).</param>
        /// <param name="newDestination">Klasifikatoriaus, į kurį perkeliami dokumentai, reikšmės.</param>
        public void DeletePhrase(PhraseVO destination, bool force, List<PhraseVO> newDestination)
        {
            _service.DeletePhrase(destination, force, newDestination);
        }

        /// <summary>
        /// Metadokumentų tipų gavimas.
        /// </summary>
        /// <returns>Metadokumentų tipų sąrašas.</returns>
        public ICollection<MetaDocumentTypeVO> GetMetaDocumentTypes()
        {
            return _service.GetMetaDocumentTypes();
        }

        /// <summary>
        /// Metadokumento tipo pakeitimas.
        /// </summary>
        /// <param name="document">Metadokumentas.</param>
        /// <param name="documentType">Metadokumento tipas.</param>
        /// <param name="publishToBip">Metadokumentas.</param>
        /// <returns>Metadokumentas.</returns>
        public MetaDocumentVO ChangeMetaDocumentType(MetaDocumentVO document, MetaDocumentTypeVO documentType, bool publishToBip)
        {
            return _service.ChangeMetaDocumentType(document, documentType, publishToBip);
        }

        /// <summary>
        /// Gauti metadokumentų puslapį.
        /// </summary>
        /// <param name="page">Puslapis su filtravimu.</param>
        /// <returns>Metadokumentų puslapis.</returns>
        public PageVO GetMetaDocumentsPage(PageVO page)
        {
            return _service.GetMetaDocumentsPage(page);
        }

        /// <summary>
        /// Gauti metadokumentų puslapį.
        /// </summary>
        /// <param name="filterCarrier">Filtrai.</param>
        /// <returns>Metadokumentų puslapis.</returns>
        public PageVO GetMetaDocumentsPage(FilterCarrierVO filterCarrier)
        {
            return _service.GetMetaDocumentsPage(filterCarrier);
        }

        /// <summary>
        /// Metadokumentų gavimas iš klasifikatorių medžio.
        /// </summary>
        /// <param name="tree">Klasifikatorių medis, nuo kurio imami metadokumentai.</param>
        /// <returns>Metadokumentas.</returns>
        public PhraseVO GetMetaDocuments(PhraseVO tree)
        {
            return _service.GetMetaDocuments(tree);
        }

        /// <summary>
        /// Metadokumentų gavimas iš klasifikatorių medžio.
        /// </summary>
        /// <param name="tree">Klasifikatorių medis, nuo kurio imami metadokumentai.</param>
        /// <param name="date">Data nuo kurios galioja metadokumentas.</param>
        /// <param name="status">Metadokumentų būsena.</param>
        /// <returns>Metadokumentas.</returns>
        public PhraseVO GetMetaDocuments(PhraseVO tree, DateVO date, EffectStatus status)
        {
            return _service.GetMetaDocuments(tree, date, status);
        }

        /// <summary>
        /// Metadokumentų gavimas.
        /// </summary>
        /// <param name="filterCarrier">Metadokumentų filtrų rinkinys.</param>
        /// <returns>Metadokumentai.</returns>
        public ICollection<MetaDocumentVO> GetMetaDocuments(FilterCarrierVO filterCarrier)
        {
            return _service.GetMetaDocuments(filterCarrier);
        }

        /// <summary>
        /// Metadokumentų gavimas.
        /// </summary>
        /// <param name="filterCarrier">Metadokumentų filtrų rinkinys.</param>
        /// <returns>Metadokumentai.</returns>
        public ICollection<object> GetMetaDocumentsIds(FilterCarrierVO filterCarrier)
        {
            // The cast assumes the backend returns a List<object>; any other collection type
            // throws InvalidCastException here.
            return (List<object>)_service.GetMetaDocumentsIds(filterCarrier);
        }
        /// <summary>
        /// Išsaugoti publikuotų dokumentų sąrašą.
        /// </summary>
        /// <param name="publishedDocumentsList">Publikuotas dokumentų sąrašas.</param>
        public void SavePublicationDocumentsList(ArrayCollection publishedDocumentsList)
        {
            var publishedList = new List<Dictionary<string, object>>();
            // Each item is cast to ASObject; an item of any other type throws before anything is
            // saved.
            foreach (ASObject obj in publishedDocumentsList)
            {
                var publishedObj = new Dictionary<string, object>();
                // Properties are copied into a plain dictionary one by one, so the backend gets no
                // AMF types; duplicate keys cannot occur because they come from one object.
                foreach (KeyValuePair<string, object> property in obj)
                {
                    publishedObj.Add(property.Key, property.Value);
                }
                publishedList.Add(publishedObj);
            }
            // The whole list is saved in one call only after every item has been converted, so a
            // bad item saves nothing.
            _service.SavePublicationDocumentsList(publishedList);
        }

        /// <summary>
        /// Patikrina ar yra dokumentų priskirtų klasifikatoriui.
        /// </summary>
        /// <param name="phraseCarrier">Klasifikatorius prie kurio tikrinama.</param>
        /// <returns>Priklausomai ar turi ryšų.</returns>
        public bool GetDocumentsInPhrase(PhraseVO phraseCarrier)
        {
            return _service.GetDocumentsInPhrase(phraseCarrier);
        }

        /// <summary>
        /// Metadokumento saugojimas.
        /// </summary>
        /// <param name="document">Metadokumentas.</param>
        /// <param name="publishToBip">ar publikuoti į bip.</param>
        /// <returns>Išsaugotas metaDocumentas.</returns>
        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip)
        {
            return _service.SaveMetaDocument(document, publishToBip);
        }

         /// <summary>
        /// Metadokumento saugojimas.
        /// </summary>
        /// <param name="document">Metadokumentas.</param>
        /// <param name="publishToBip">ar publikuoti į bip.</param>
        /// <returns>Išsaugotas metaDocumentas.</returns>
        public MetaDocumentVO SaveMetaDocument(MetaDocumentVO document, bool publishToBip, bool maintainSession)
        {
            return _service.SaveMetaDocument(document, publishToBip, maintainSession);
        }

        /// <summary>
        /// Metadokumento šalinimas.
        /// </summary>
        /// <param name="document">Metadokumento šalinimas.</param>
        /// <returns>StateObject</returns>
        public MetaDocumentVO DeleteMetaDocument(MetaDocumentVO document)
        {
            return _service.DeleteMetaDocument(document);
        }

        /// <summary>
        /// Priskiria metadokumentą klasifikatoriams.
        /// </summary>
        /// <param name="destination">Klasifikatorius kuriam priskiriamas dokumentas.</param>
        /// <param name="document">Metadokumentas.</param>
        public void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document)
        {
            _service.AssignDocumentToPhrases(destination, document);
        }

        /// <summary>
        /// Priskiria metadokumentą klasifikatoriams.
        /// </summary>
        /// <param name="destination">Klasifikatorius kuriam priskiriamas dokumentas.</param>
        /// <param name="document">Metadokumentas.</param>
        /// <param name="maintainSession">Ar nutraukti sesiją.</param>
        public void AssignDocumentToPhrases(PhraseVO destination, MetaDocumentVO document, bool maintainSession)
        {
            _service.AssignDocumentToPhrases(destination, document, maintainSession);
        }

        /// <summary>
        /// Atšaukia metadokumento priskyrimą klasifikatoriams.
        /// </summary>
        /// <param name="document">Metadokumentas.</param>
        public void UnassignDocumentFromPhrases(MetaDocumentVO document)
        {
            _service.UnassignDocumentFromPhrases(document);
        }

        /// <summary>
        /// Dokumentų nustatymas.
        /// </summary>
        /// <param name="destination">Klasifikatorius.</param>
        /// <param name="order">Dokumentų numeriai einantys nuo 1.</param>
        public void SetDocumentOrder(PhraseVO destination, List<long> order)
        {
            _service.SetDocumentOrder(destination, order);
        }

        /// <summary>
        /// Pasiima visus išplėstinius laukus.
        /// </summary>
        /// <returns>Išplėstinių laukų prototipai.</returns>
        public ICollection<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes()
        {
            return _service.GetDefinedFieldPrototypes();
        }

        /// <summary>
        /// Pasiima visus išplėstinius laukus.
        /// </summary>
        /// <param name="maintainSession">Išplėstinis aktyvumas.</param>
        /// <returns>Išplėstinių laukų prototipai.</returns>
        public ICollection<DefinedFieldPrototypeVO> GetDefinedFieldPrototypes(bool maintainSession)
        {
            return _service.GetDefinedFieldPrototypes(maintainSession);
        }

        /// <summary>
        /// Pridėti išplėstinį lauką.
        /// </summary>
        /// <param name="definedField">Išplėstinis laukas.</param>
        /// <returns>Išsaugoti išplėstinis laukas.</returns>
        public DefinedFieldPrototypeVO AddDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            return _service.AddDefinedFieldPrototype(definedField);
        }

        /// <summary>
        /// Redaguoti išplėstinį lauką.
        /// </summary>
        /// <param name="definedField">Išplėstinis laukas.</param>
        public void EditDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            _service.EditDefinedFieldPrototype(definedField);
        }

        /// <summary>
        /// Šalinti išplėstinį lauką.
        /// </summary>
        /// <param name="definedField">Išplėstinis laukas.</param>
        public void DeleteDefinedFieldPrototype(DefinedFieldPrototypeVO definedField)
        {
            _service.DeleteDefinedFieldPrototype(definedField);
        }

        /// <summary>
        /// Priskirti išplėstinius laukus.
        /// </summary>
        /// <param name="type">Dokumento tipas.</param>
        /// <returns>Priskirtų laukų sąrašas.</returns>
        public ICollection<AssignedDefinedFieldPrototypeVO> GetAssignedDefinedFields(MetaDocumentTypeVO type)
        {
            return _service.GetAssignedDefinedFields(type);
        }

        /// <summary>
        /// Priskirti išplėstinius laukus.
        /// </summary>
        /// <param name="newAssigned">Priskirti išplėstiniai laukai.</param>
        /// <param name="type">Metadokumento tipas.</param>
        public void SaveAssignedDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            _service.SaveAssignedDefinedFieldPrototype(newAssigned, type);
        }

        /// <summary>
        /// Priskirti išplėstiniu lauku prie metadokumento tipo.
        /// </summary>
        /// <param name="newAssigned">Priskirti išplėstiniai laukai.</param>
        /// <param name="type">Metadokumento tipas.</param>
        public void AssignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO newAssigned, MetaDocumentTypeVO type)
        {
            _service.AssignDefinedFieldPrototype(newAssigned, type);
        }

        /// <summary>
        /// Atšaukti išplėstinio lauko priskyrimą prie metadokumento tipo.
        /// </summary>
        /// <param name="unassigned">Priskirti išplėstiniai laukai.</param>
        /// <param name="type">Metadokumento tipas.</param>
        /// <param name="force">Force.</param>
        public void UnassignDefinedFieldPrototype(AssignedDefinedFieldPrototypeVO unassigned, MetaDocumentTypeVO type, bool force)
        {
            _service.UnassignDefinedFieldPrototype(unassigned, type, force);
        }

        /// <summary>
        /// Gauti tekstų sąrašą.
        /// </summary>
        /// <param name="name">Tekstų sąrašo pavadinimas.</param>
        /// <returns>Tekstų sąrašas.</returns>
        public List<WordVO> GetIntelligentTextList(string name)
        {
            return _service.GetIntelligentTextList(name);
        }

        /// <summary>
        /// Pridėti tekstą į tekstų sąrašą.
        /// </summary>
        /// <param name="item">Išplėstinio lauko prototipas.</param>
        /// <param name="text">Pridedamas tekstas.</param>
        public void AddIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            _service.AddIntelligentText(item, text);
        }

        /// <summary>
        /// Redaguoti tekstų sąrašo tekstą.
        /// </summary>
        /// <param name="item">Išplėstinis laukas.</param>
        /// <param name="oldText">Pakeitimo nuo teksto reikšmė.</param>
        /// <param name="newText">Pakeistas tekstas.</param>
        public void EditIntelligentText(DefinedFieldPrototypeVO item, WordVO oldText, WordVO newText)
        {
            _service.EditIntelligentText(item, oldText, newText);
        }

        /// <summary>
        /// Şalinti tekstą iš tekstų sąrašo.
        /// </summary>
        /// <param name="item">Išplėstinis laukas.</param>
        /// <param name="text">Tekstas kuris šalinamas.</param>
        public void DeleteIntelligentText(DefinedFieldPrototypeVO item, WordVO text)
        {
            _service.DeleteIntelligentText(item, text);
        }

        /// <summary>
        /// Gauti visų tipų žodynų pavadinimus.
        /// </summary>
        /// <returns>Žodynų pavadinimai.</returns>
        public List<string> GetPublicationPlacesDictionariesNames()
        {
            return _service.GetPublicationPlacesDictionariesNames();
        }

        /// <summary>
        /// Sukurti žodyną.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        public void CreatePublicationPlaceFieldDictionary(string dictionaryName)
        {
            _service.CreatePublicationPlaceFieldDictionary(dictionaryName);
        }

        /// <summary>
        /// Šalinti žodyną.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        public void DeletePublicationPlaceFieldDictionary(string dictionaryName)
        {
            _service.DeletePublicationPlaceFieldDictionary(dictionaryName);
        }

        /// <summary>
        /// Gauti žodyno elementus.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        /// <returns>Žodyno elementai.</returns>
        public DictionaryVO GetPublicationPlaceDictionaryElements(string dictionaryName)
        {
            return _service.GetPublicationPlaceDictionaryElements(dictionaryName);
        }

        /// <summary>
        /// Pridėti elementą į žodyną.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        /// <param name="element">Žodyno elementas.</param>
        public void AddPublicationPlaceDictionaryWord(string dictionaryName, WordVO element)
        {
            _service.AddPublicationPlaceDictionaryWord(dictionaryName, element);
        }

        /// <summary>
        /// Redaguoti žodyno elementą.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        /// <param name="oldElement">Senas žodyno elementas.</param>
        /// <param name="newElement">Naujas žodyno elementas.</param>
        public void EditPublicationPlaceFieldDictionaryElement(string dictionaryName, WordVO oldElement, WordVO newElement)
        {
            _service.EditPublicationPlaceFieldDictionaryElement(dictionaryName, oldElement, newElement);
        }

        /// <summary>
        /// Šalinti žodyno elementas.
        /// </summary>
        /// <param name="dictionaryName">Žodyno pavadinimas.</param>
        /// <param name="element">Žodyno elementas.</param>
        public void DeletePublicationPlaceFieldDictionaryElement(string dictionaryName, WordVO element)
        {
            _service.DeletePublicationPlaceFieldDictionaryElement(dictionaryName, element);
        }

        /// <summary>
        /// Pasiima šabloną, pagal jo vardą.
        /// </summary>
        /// <param name="kindName">Šablono vardas.</param>
        /// <returns>Reikalaujamas šablonas.</returns>
        public KindVO GetKind(string kindName)
        {
            return _service.GetKind(kindName);
        }

        /// <summary>
        /// Pridėti naują šabloną.
        /// </summary>
        /// <param name="newKind">Naujas šablonas.</param>
        public void AddKind(KindVO newKind)
        {
            // The extra argument is always true from this endpoint; clients cannot choose it.
            _service.AddKind(newKind, true);
        }

        /// <summary>
        /// Redaguoti šablono prioritetą.
        /// </summary>
        /// <param name="kindToEdit">Šablonas.</param>
        public void EditKindPriority(KindVO kindToEdit)
        {
            // Always passes true, as AddKind and DeleteKind do.
            _service.EditKindPriority(kindToEdit, true);
        }

        /// <summary>
        /// Pašalinti šabloną pagal vardą.
        /// </summary>
        /// <param name="kindName">Šablono vardas.</param>
        public void DeleteKind(string kindName)
        {
            // Always passes true, as AddKind does.
            _service.DeleteKind(kindName, true);
        }

        /// <summary>
        /// The kind name is passed on unchanged; this layer does not check that such a kind exists.
        /// </summary>
        public void ResetMetaDocumentLayout(string kind)
        {
            _service.ResetMetaDocumentLayout(kind);
        }

        /// <summary>
        /// Gauti ryšio prototipus.
        /// </summary>
        /// <returns>Ryšio prototipo sąrašas.</returns>
        public ICollection<RelationPrototypeVO> GetRelationPrototypes()
        {
            return _service.GetRelationPrototypes();
        }

        /// <summary>
        /// Pridėti ryšio prototipą.
        /// </summary>
        /// <param name="activeName">Aktyvus pavadinimas.</param>
        /// <param name="passiveName">Pasyvus pavadinimas.</param>
        /// <returns>Ryšio prototipas.</returns>
        public RelationPrototypeVO AddRelationPrototype(string activeName, string passiveName)
        {
            return _service.AddRelationPrototype(activeName, passiveName);
        }

        /// <summary>
        /// Redaguoti ryšio prototipą.
        /// </summary>
        /// <param name="relationPrototype">Ryšio prototipas.</param>
        public void EditRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            _service.EditRelationPrototype(relationPrototype);
        }

        /// <summary>
        /// Šalinti ryšio prototipą.
        /// </summary>
        /// <param name="relationPrototype">Ryšio prototipo vardai, kurie bus pridedami.</param>
        public void RemoveRelationPrototype(RelationPrototypeVO relationPrototype)
        {
            _service.RemoveRelationPrototype(relationPrototype);
        }

        /// <summary>
        /// Gauti ryšių tarp prototipų prototipus.
        /// </summary>
        /// <param name="activeType">Dokumento tipas iš kurio veikia ryšys.</param>
        /// <param name="passiveType">Dokumento tipas į kurį veikiamas.</param>
        /// <returns>Ryšio prototipo sąrašas.</returns>
        public ICollection<RelationEdgePrototypeVO> GetRelationEdgePrototypes(MetaDocumentType activeType, MetaDocumentType passiveType)
        {
            return _service.GetRelationEdgePrototypes(activeType, passiveType);
        }

        /// <summary>
        /// Pridėti ryšį tarp prototipų.
        /// </summary>
        /// <param name="activeType">Dokumento tipas iš kurio veikia ryšys.</param>
        /// <param name="passiveType">Dokumento tipas į kurį veikiamas.</param>
        /// <param name="dateField">Ar dokumentų periodus siejančius ryšius kurti.</param>
        /// <param name="relationPrototype">Naujasis ryšys.</param>
        /// <returns>Ryšio linija tarp dokumento tipų.</returns>
        public RelationEdgePrototypeVO AddRelationEdgePrototype(MetaDocumentType activeType, MetaDocumentType passiveType, bool dateField, RelationPrototypeVO relationPrototype)
        {
            return _service.AddRelationEdgePrototype(activeType, passiveType, dateField, relationPrototype);
        }

        /// <summary>
        /// Šalinti tarpines sąsajas tarp dokumentų tipų.
        /// </summary>
        /// <param name="relationEdgePrototype">Objektas su tipais.</param>
        public void RemoveRelationEdgePrototype(RelationEdgePrototypeVO relationEdgePrototype)
        {
            _service.RemoveRelationEdgePrototype(relationEdgePrototype);
        }


        /// <summary>
        /// Gauti pranešimo šabloną.
        /// </summary>
        /// <returns>Pranešimų šablonas.</returns>
        public ICollection<NotificationTemplateVO> GetNotificationTemplates()
        {
            return _service.GetNotificationTemplates();
        }

        /// <summary>
        /// Gauti naudojamą pranešimo šabloną.
        /// </summary>
        /// <returns>Pranešimų šablonas.</returns>
        public NotificationTemplateVO GetUsedNotificationTemplate()
        {
            return _service.GetUsedNotificationTemplate();
        }


        /// <summary>
        /// Pranešimo šablono atnaujinimas.
        /// </summary>
        /// <param name="notificationTemplate">Pranešimo šablonas.</param>
        public void EditNotificationTemplate(NotificationTemplateVO notificationTemplate)
        {
            _service.EditNotificationTemplate(notificationTemplate);
        }

        /// <summary>
        /// Gauti visus ikeltus failus su aktualia bylos informacija.
        /// </summary>
        /// <param name="fileInfo">Failų informacija. Kol kas nenaudojami parametrai, reikalingi atsiliepimui į failų įkrovimo proceso metu.</param>
        /// <returns>Batch objekto dokumentai aktualiai būsenai ir pilna failų informacija.</returns>
        public ICollection<FileInfoVO> GetFiles(FileInfoVO fileInfo)
        {
            // The fileInfo parameter is ignored; every call returns the same backend file list.
            return _service.GetFiles();
        }


        /// <summary>
        /// Gauti atsisiunčiamo failo identifikatorių.
        /// </summary>
        /// <param name="fileGuid">Turimas failo identifikatorius.</param>
        /// <returns>Faktinis failo identifikatorius.</returns>
        public Guid GetFileRequest(Guid fileGuid)
        {
            return _service.GetFileRequest(fileGuid);
        }


        /// <summary>
        /// Gauti ryšio inicializavimo informaciją  tam, kad tarpusavyje sutaptų skaičiavimo numeriai apie jau išsiųstus baitus.
        /// </summary>
        /// <param name="fileSize">Siunčiamo failo dydis.</param>
        /// <returns>Ryšio ir failo informacija.</returns>
        public FileUploadInformationVO GetFileUploadId(double fileSize)
        {
            // The size arrives as a double because AMF sends numbers that way; it is passed on
            // without conversion.
            return _service.GetFileUploadId(fileSize);
        }

        /// <summary>
        /// Testuoti ryšį su BIP.
        /// </summary>
        /// <returns>Ryšio klaidos arba 'ok'.</returns>
        public string TestBipConnection()
        {
            return _service.TestBipConnection();
        }
        /// <summary>
        /// Gauti paskutinį publikavimo į BIP statusą.
        /// </summary>
        /// <returns>Statusas.</returns>
        public string GetLastBipPublicationStatus()
        {
            return _service.GetLastBipPublicationStatus();
        }



        /// <summary>
        /// Gauti laiką iki kito Bip atnaujinimo.
        /// </summary>
        /// <returns>Laikas sekundėmis.</returns>
        public int GetTimeTillNextBipModification()
        {
            return _service.GetTimeTillNextBipModification();
        }


        /// <summary>
        /// Ar Lex dokumentų auto atnaujinimai įjungti ir veikia.
        /// </summary>
        /// <returns>TAIP arba NE.</returns>
        public bool IsLexIntegrationOnAndValid()
        {
            return _service.IsLexIntegrationOnAndValid();
        }


        /// <summary>
        /// Gauti Lex įvesto dokumento nuorodą.
        /// </summary>
        /// <param name="lexId">Lex dokumento ID.</param>
        /// <returns>Nuorodą į dokumentą.</returns>
        public string GetLexDocumentUrl(int lexId)
        {
            return _service.GetLexDocumentUrl(lexId);
        }


        /// <summary>
        /// Gauti Lex sistemoje unikalų dokumentą pagal pavadinimą.
        /// </summary>
        /// <param name="name">Lex dokumento pavadinimas.</param>
        /// <returns>Lex dokumentas.</returns>
        public MetaDocumentVO GetLexDocument(string name)
        {
            return _service.GetLexDocument(name);
        }


        /// <summary>
        /// Gauti visus LEX dokumentus.
        /// </summary>
        /// <param name="name">Pavadinimas, pagal kurį gaunami dokumentai.</param>
        /// <returns>Dokumentai.</returns>
        public ICollection<MetaDocumentVO> GetLexDocuments(string name)
        {
            return _service.GetLexDocuments(name);
        }

        /// <summary>
        /// Gauti visus Lex leidėjus.
        /// </summary>
        /// <returns>Leidėjai.</returns>
        public ICollection<PublisherVO> GetLexPublishers()
        {
            return _service.GetLexPublishers();
        }

        /// <summary>
        /// Siunčia duomenis eksportavimui asinchroniniu būdu.
        /// </summary>
        /// <param name="filterCarrier">Eksportavimo filtravimo informacija..</param>
        /// <param name="userLogin">Vartotojo vardas.</param>
        /// <returns>Pranešimas sekmingo eksportavimo kreipimosi.</returns>
        public string SendDataForExport(FilterCarrierVO filterCarrier, string userLogin)
        {
            return _service.SendDataForExport(filterCarrier, userLogin);
        }

        /// <summary>
        /// Gauti metraštį.
        /// </summary>
        /// <param name="publicationPlacePrototype">Publikavimo vietos tipas.</param>
        /// <returns>Metraštis.</returns>
        public YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            return _service.GetYearbook(publicationPlacePrototype);
        }

        /// <summary>
        /// Nustatyti pledavimą resursui.
        /// </summary>
        /// <param name="resource">Resursas.</param>
        /// <param name="access">Reporting ID.</param>
        public void SetReportingForResource(ObjectVO resource, AccessVO access)
        {
            _service.SetReportingForResource(resource, access);
        }


        /// <summary>
        /// Registruoja naudotojo veiksmą.
        /// </summary>
        /// <param name="userActivity">Naudotojo veiksmo informacija.</param>
        public void UserActionActivity(UserActivityVO userActivity)
        {
            _service.UserActionActivity(userActivity);
        }

        /// <summary>
        /// Gauti numatytąją rolę.
        /// </summary>
        /// <returns>Numatyta rolė.</returns>
        public RoleVO GetDefaultRole()
        {
            return _service.GetDefaultRole();
        }

        /// <summary>
        /// Remove role from user or disable user.
        /// </summary>
        public List<object> RemoveRole(string role)
        {
            // Passed on to the backend facade's role removal, not to GatewayManager.RemoveRole,
            // and returns its list instead of a success flag.
            return _service.RemoveRole(role);
        }

    }
}
