/*
 * Static helpers over document-service data. One collects the distinct publication-place
 * prototypes used by SOLLALOR meta documents fetched through the document proxy. One hands out
 * sequential numbers by reading the current maximum for a name and saving a new row one higher.
 * Clean empties the Sequential table that this numbering reads from.
 */
using System.Collections.Generic;
using System.Linq;
using ELDETEC.SOLLALOR.Service.Proxy;
using ELDETEC.SOLLALOR.Service.VO;
using System;
using log4net;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.Linq;
using SD.LLBLGen.Pro.ORMSupportClasses;

namespace ELDETEC.SOLLALOR.Service.Modules
{
	public static class Helpers
	{
		#region Logger

		private static ILog _logger;
		private static ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(Helpers))); } }

		#endregion

		public static List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
		{
			FilterCarrierVO filter = new FilterCarrierVO() {
				Kinds = new List<MetaDocumentTypeVO>() { new MetaDocumentTypeVO(MetaDocumentType.SollalorDocument, null) }
			};

			List<MetaDocumentVO> results = ProxyManager.DocumentProxy.GetMetaDocuments(filter);

			List<PublicationPlacePrototypeVO> prototypesUsed = new List<PublicationPlacePrototypeVO>();

			foreach (MetaDocumentVO document in results)
			{
				PublicationPlaceVO publicationPlace = document.GetPublicationPlaceVO();
				if (publicationPlace != null && publicationPlace.Prototype != null)
				{
					bool found = false;
					foreach (PublicationPlacePrototypeVO prototypeUsed in prototypesUsed)
					{
						// Duplicates are matched by prototype ID and the first instance is kept,
						// so IDs 3, 5, 3 yield [3, 5].
						if (prototypeUsed.ID == publicationPlace.Prototype.ID)
						{
							found = true;
						}
					}

					if (!found)
					{
						prototypesUsed.Add(publicationPlace.Prototype);
					}
				}
			}
			return prototypesUsed;
		}

		public static long GetNextSequentialNumber(MetaDocumentType type, string name)
		{
			// delta sarebbe la dimensione di uno slot
			// dev'essere un numero positivo e non troppo grande
			const long delta = 1;

			// Il campo `Value` sul database serve per mantenere il massimo valore utilizzato fino ad un certo momento
			long existingValue;

			// numero massimo di secondi per tentare di prendere il blocco
			int timeout = 20;
			DateTime startTime = DateTime.Now;

			// Attempts repeat back to back with no pause until 20 seconds have passed.
			while (startTime.AddSeconds(timeout) > DateTime.Now)
			{
				LinqMetaData metadata = new LinqMetaData();
				// Each call adds a new row instead of updating one, so the highest Value for the
				// name is the last number issued.
				existingValue = (from m in metadata.Sequential where m.Name == name select m.Value).Max();
				SequentialEntity sequential = new SequentialEntity() { Name = name, Value = existingValue + delta };
				try
				{
					// If Save returns false or throws ORMQueryExecutionException, the next pass
					// reads the maximum again. For example, a maximum of 41 tries 42, and after a
					// failure the next pass retries with whatever the maximum is then.
					if (sequential.Save())
					{
						return existingValue + delta;
					}
				}
				catch (ORMQueryExecutionException) { }
			}

			// This is reached only after 20 seconds pass without a successful save.
			throw new TimeoutException();
		}

		public static void Clean()
		{
			Logger.Debug("START > Helpers.Clean()");

			SequentialCollection sequentials = new SequentialCollection();
			// The null filter deletes every row, whatever its name.
			sequentials.DeleteMulti(null);

			Logger.Debug("END > Helpers.Clean()");
		}
	}
}
