using System;
using System.Collections.Generic;
using log4net;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Utils.Configuration;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.Savant.Globals.VO.Common;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces
{
    internal class PublicationPlacesYearbookProxy : PublicationPlacesProxy
    {
        private ILog _logger;

        private bool? _yearbookByPublicationDate = null;
        private bool YearbookByPublicationDate
        {
            get
            {
                if (!_yearbookByPublicationDate.HasValue)
                {
                    _yearbookByPublicationDate = Convert.ToBoolean(AppConfigManager.GetValueByKey(SollalorConfigParamsKeys.YEARBOOK_BY_PUBLICATION_DATE_KEY, "false"));
                }
                return Convert.ToBoolean(_yearbookByPublicationDate);
            }
        }
        private ILog Logger
        {
            get
            {
                return _logger ?? (_logger = LogManager.GetLogger(typeof(PublicationPlacesYearbookProxy)));
            }
        }

        public override YearbookVO GetYearbook(PublicationPlacePrototypeVO publicationPlacePrototype)
        {
            var toReturn = new YearbookVO();

            var filter = new FilterCarrierVO();
            filter.PublicationPlacePrototypes = new List<PublicationPlacePrototypeVO> { publicationPlacePrototype};
            filter.Kinds = new List<MetaDocumentTypeVO> { new MetaDocumentTypeVO( MetaDocumentType.PublicationPlacePrototype ) };

            var metaDocumentVOs = ProxyManager.DocumentProxy.GetMetaDocuments(filter);

            toReturn.PublicationPlacePrototype = publicationPlacePrototype;
            toReturn.Dates = new List<DateVO>();
            foreach (var metaDocumentVO in metaDocumentVOs)
            {
                try
                {
                    var dateFieldName = YearbookByPublicationDate ? "Data publikacji" : "Data dokumentu";
                    var date = YearbookByPublicationDate ? metaDocumentVO.GetDocumentPublicationDateVO() : metaDocumentVO.GetDocumentDateVO();
                    if (date != null)
                    {
                        toReturn.Dates.Add(date);
                    }
                    else
                        Logger.Warn(String.Format("Document contains field {0} but its \"FROM\" value is NULL or EMPTY.", dateFieldName));
                }
                catch (Exception ex)
                {
                    Logger.Fatal(ex.Message, ex);
                }
            }

            toReturn.Dates.Sort(DateVO.Compare);

            return toReturn;
        }

        public override List<YearbookVO> GetYearbooks()
        {
            var yearbooks = new List<YearbookVO>();
            var ppps = InnerProxy.GetUsedPublicationPlacePrototypes();

            foreach (var ppp in ppps)
            {
                yearbooks.Add(GetYearbook(ppp));
            }

            return yearbooks;
        }
    }
}
