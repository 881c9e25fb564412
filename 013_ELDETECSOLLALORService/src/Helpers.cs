/*
 * Static helpers for the service: collecting the distinct publication-place prototypes used by
 * meta documents of the Posiedzenie kind, and handing out per-name sequential numbers stored as
 * Sequential rows. GetNextSequentialNumber inserts the current maximum plus one and retries on
 * failure, while Clean deletes the stored Sequential rows so numbering starts over.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.DatabaseSpecific;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.Database.FactoryClasses;
using ELDETEC.SOLLALOR.Service.Database.HelperClasses;
using ELDETEC.SOLLALOR.Service.Database.Linq;
using ELDETEC.SOLLALOR.Service.DTO;
using ELDETEC.SOLLALOR.Service.Enum;
using ELDETEC.SOLLALOR.Service.ExceptionHelpers;
using ELDETEC.SOLLALOR.Service.Metadata;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using SD.LLBLGen.Pro.ORMSupportClasses;
using log4net;
using ELDETEC.SOLLALOR.Service.Database.Patterns;

namespace ELDETEC.SOLLALOR.Service
{
    public static class Helpers
    {
        /// <summary>
        /// Shared by all static members and filled by the Logger getter on first access.
        /// </summary>
        private static ILog _logger = null;
        private static ILog Logger
        {
            get
            {
                if (_logger == null)
                {
                    _logger = log4net.LogManager.GetLogger(typeof(Helpers));
                }
                return _logger;
            }
        }

        /// <summary>
        /// Zwraca listę używanych prototypów miejsca publikacji
        /// </summary>
        public static ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            // Only meta documents of the Posiedzenie kind are requested from the document proxy.
            FilterCarrierVO searchParams = new FilterCarrierVO()
            {
                Kinds = new List<MetaDocumentTypeVO>()
                {
                    new MetaDocumentTypeVO(MetaDocumentType.Posiedzenie, null),
                }
            };
            ICollection<MetaDocumentVO> metaDocs = ProxyManager.DocumentProxy.GetMetaDocuments(searchParams);
            List<PublicationPlacePrototypeVO> retVal = new List<PublicationPlacePrototypeVO>();
            PublicationPlaceVO placeValue;
            bool found;
            foreach (var item in metaDocs)
            {
                placeValue = (PublicationPlaceVO)item.DocumentFieldValue("Miejsce publikacji");
                // Documents whose field value is null or has no prototype are skipped.
                if (placeValue != null && placeValue.Prototype != null)
                {
                    // Prototypes are deduplicated by ID with a linear scan, so the first
                    // occurrence of each ID is kept in input order; e.g. IDs 3, 5, 3 yield 3, 5.
                    found = false;
                    foreach (var foundPrototype in retVal)
                    {
                        if (foundPrototype.ID == placeValue.Prototype.ID)
                        {
                            found = true;
                        }
                    }
                    if (!found)
                    {
                        retVal.Add(placeValue.Prototype);
                    }
                }
            }
            return retVal;
        }

        public static long GetNextSequentialNumber(MetaDocumentType type, string name)
        {
            string tmpName = name;
            DateTime dEnd = DateTime.Now;
            // dEnd is fixed before the loop, so attempts continue until 20 seconds after the call
            // started, and then a TimeoutException is thrown.
            while(dEnd.AddSeconds(20) > DateTime.Now){ //lockowanie na 20 sekund
                LinqMetaData md = new LinqMetaData();
                
                // Each attempt re-reads the highest Value stored for the name, so a retry picks up
                // any number written in the meantime; e.g. a maximum of 41 leads to inserting and
                // returning 42.
                long max = md.Sequential.Where(m=>m.Name==tmpName).Max(p => p.Value);
                SequentialEntity se = new SequentialEntity();
                se.Name = tmpName;
                se.Value = max+1;
                // A false result from Save or an ORMQueryExecutionException leads to another
                // attempt instead of ending the call.
                try{
                    if (se.Save()){
                        return max+1;
                    }
                }
                catch(ORMQueryExecutionException){

                }
            }
            throw new TimeoutException();
        }

        private static string GetFullName(MetaDocumentType type, string name)
        {
            return type + "/" + name;
        }

        public static void Clean()
        {
            Logger.Debug("START > Helpers.Clean()");
            SequentialCollection coll = new SequentialCollection();
            // A null predicate applies no filter, so every Sequential row is removed.
            coll.DeleteMulti((IPredicate)null);
        }
    }
}
