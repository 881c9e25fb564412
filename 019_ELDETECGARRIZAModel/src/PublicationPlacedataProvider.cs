/*
 * Reserves, blocks and releases sequential index values for a publication place's autoincrement
 * fields, and each single-field call passes straight to PublicationPlaceRepository. The batch
 * method reserves several fields in turn. If any reservation comes back Invalid, it releases the
 * ones that succeeded, so at this level a batch either reserves every field or leaves none
 * reserved.
 */
namespace ELDETEC.GARRIZA.Model
{
    using System.Collections.Generic;
    using ELDETEC.SOLLALOR.Service.VO;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.FactoryClasses;
    using ELDETEC.GARRIZA.Model.LLBLGen.Database.HelperClasses;
    using ELDETEC.GARRIZA.Model.Repository;
    using ELDETEC.GARRIZA.VO;
    using ELDETEC.GARRIZA.VO.Enums;
    using ELDETEC.Savant.Globals;

    public class PublicationPlacedataProvider
    {
        #region Methods

        /// <summary>
        /// The place and field name are handed to the repository unchanged, so the returned state
        /// comes entirely from the repository.
        /// </summary>
        public static PublicationPlaceSequentialsVO GetAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName)
        {
            return PublicationPlaceRepository.GetAutoincrementIndexValue(publicationPlace, fieldName);
        }

        public static List<PublicationPlaceSequentialsVO> ReserveAutoincrementIndexValues(
            PublicationPlaceVO publicationPlace,
            List<KeyValuePair<string, long>> fields)
        {
            // A null place, a null list or an empty list returns null rather than an empty list.
            if (publicationPlace != null && fields != null && fields.Count > 0)
            {
                List<PublicationPlaceSequentialsVO> listaResultados = new List<PublicationPlaceSequentialsVO>();
                bool errorOccured = false;
                // Each pair holds a field name and the value to reserve. Reservations run in list
                // order, and the loop keeps going after an Invalid result so every field gets a
                // result.
                foreach (KeyValuePair<string, long> field in fields)
                {
                    PublicationPlaceSequentialsVO ppVO = ReserveAutoincrementIndexValue(publicationPlace, field.Key, field.Value);

                    if (ppVO.IndexValueState == PublicationPlaceSequentialIndexState.Invalid)
                    {
                        errorOccured = true;
                    }

                    listaResultados.Add(ppVO);
                }
                if (errorOccured)
                {
                    // Rollback starts only after the whole loop has run. It uses the field name
                    // and index value the repository reported for each reservation, not the values
                    // from the input pairs.
                    List<PublicationPlaceSequentialsVO> listaStareWartości = new List<PublicationPlaceSequentialsVO>();
                    // The caller gets the release results in place of the reservations that were
                    // released, and the Invalid results as they are.
                    foreach (PublicationPlaceSequentialsVO resultat in listaResultados)
                    {
                        if (resultat.IndexValueState != PublicationPlaceSequentialIndexState.Invalid)
                        {
                            listaStareWartości.Add(ReleaseAutoincrementIndexValue(publicationPlace, resultat.PublicationPlaceAutoincrementFieldName, resultat.IndexValue));
                        }
                        else
                            listaStareWartości.Add(resultat);
                    }
                    // For example, with fields A, B and C where B comes back Invalid, the list
                    // holds A's release result, B's Invalid result and C's release result, in the
                    // input order.
                    listaResultados = listaStareWartości;
                }
                return listaResultados;
            }
            else
                return null;
        }

        public static PublicationPlaceSequentialsVO ReserveAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            return PublicationPlaceRepository.ReserveAutoincrementIndexValue(publicationPlace, fieldName, value);
        }

        /// <summary>
        /// Blocking passes through to the repository, and the batch method never uses it.
        /// </summary>
        public static PublicationPlaceSequentialsVO BlockAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            return PublicationPlaceRepository.BlockAutoincrementIndexValue(publicationPlace, fieldName, value);
        }

        /// <summary>
        /// Releasing is the undo step that the batch method calls for each successful reservation
        /// when another field in the same batch fails.
        /// </summary>
        public static PublicationPlaceSequentialsVO ReleaseAutoincrementIndexValue(PublicationPlaceVO publicationPlace, string fieldName, long value)
        {
            return PublicationPlaceRepository.ReleaseAutoincrementIndexValue(publicationPlace, fieldName, value);
        }
        #endregion
    }
}
