/*
 * Builds yearbooks, which are sorted lists of dates for publication place prototypes. For one
 * prototype, GetYearbook asks the document proxy for EDITION meta documents of that prototype and
 * collects the start date of each document's date field. GetYearbooks asks the inner proxy for the
 * prototypes in use and builds one yearbook per prototype through GetYearbook. A configuration
 * flag, cached after its first successful read, decides whether the publication-date or
 * document-date field is used.
 */
using System;
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Utils;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.Savant.Service.VO;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using log4net;
using ELDETEC.SOLLALOR.Service.Database;
using ELDETEC.Savant.Service.VO.DocumentBinder;
using ELDETEC.Savant.Globals.VO.Common;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    internal class PublicationPlacesYearbookProxy : PublicationPlacesProxy
    {
        /// <summary>
        /// Null means the setting has not been read yet, so the configuration lookup runs only
        /// until it succeeds once.
        /// </summary>
        private bool? _yearbookByPublicationDate = null;
        private bool YearbookByPublicationDate
        {
            get
            {
                if (!_yearbookByPublicationDate.HasValue)
                {
                    // Convert.ToBoolean throws FormatException for any string other than "true" or
                    // "false" (case-insensitive); the field then stays null and the lookup is
                    // retried on the next access.
                    _yearbookByPublicationDate = Convert.ToBoolean(
                        AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.YEARBOOK_BY_PUBLICATION_DATE, "false")
                        );
                }
                return Convert.ToBoolean(_yearbookByPublicationDate);
            }
        }

        private ILog _logger = null;
        private ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = LogManager.GetLogger(typeof(PublicationPlacesYearbookProxy));
                }

                return _logger;
            }
        }
        

        public override YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            YearbookVO yearbook = new YearbookVO();

            FilterCarrierVO filterCarrier = new FilterCarrierVO();
            // Limits the query to this one prototype and to EDITION documents only.
            filterCarrier.PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO>() { publicationPlacePrototype };
            filterCarrier.Kinds = new List<MetaDocumentTypeVO>() { new MetaDocumentTypeVO(MetaDocumentType.EDITION) };
            ICollection<MetaDocumentVO> metaDocuments = ProxyManager.DocumentProxy.GetMetaDocuments(filterCarrier);

            yearbook.PublicationPlacePrototype = publicationPlacePrototype;
            yearbook.Dates = new List<DateVO>();

            foreach (MetaDocumentVO metaDocument in metaDocuments)
            {
                try
                {
                    // The property is read inside the try, so a bad configuration value is logged
                    // per document instead of aborting the whole yearbook.
                    String fieldLabel = YearbookByPublicationDate
                        ? "Data publikacji"
                        : "Data dokumentu";

                    Object obj = metaDocument.DocumentFieldValue(fieldLabel);
                    if (obj != null)
                    {
                        // A field value of another type throws InvalidCastException here; the
                        // catch below logs it and skips only this document.
                        IntervalVO interval = (IntervalVO)obj;
                        if (interval.From != null && !interval.From.IsEmpty)
                        {
                            yearbook.Dates.Add(interval.From);
                        }
                        else
                        {
                            Logger.Warn("Document contains field " + fieldLabel + " but its \"FROM\" value is NULL or EMPTY.");
                        }
                    }
                    else
                    {
                        Logger.Warn("Document do not contains field " + fieldLabel + ". ");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                }
            }

            // Dates are not de-duplicated, so two editions with the same start date give two equal
            // entries after sorting.
            yearbook.Dates.Sort(DateVO.Compare);

            return yearbook;
        }

        public override List<YearbookVO> GetYearbooks()
        {
            List<YearbookVO> yearbooks = new List<YearbookVO>();
            // Each prototype is queried separately, so n used prototypes cause n calls to
            // GetMetaDocuments.
            ICollection<PublicationPlacePrototypeVO> usedPrototypes = InnerProxy.GetUsedPublicationPlacePrototypes();

            foreach (PublicationPlacePrototypeVO usedPrototype in usedPrototypes)
            {
                yearbooks.Add(GetYearbook(usedPrototype));
            }

            return yearbooks;
        }
    }
}
