/*
 * Keeps the Reporter module in step with publication place prototypes and fills in reporting data
 * on reads. After a successful add or edit it registers the returned prototype with its
 * EventerList grouped by role, and after a remove it unregisters it; the inner call runs first, so
 * a failing write leaves Reporter untouched. On both list reads it sets EventerList and
 * UserEventer on each item that Reporter knows about, changing the objects returned by the inner
 * proxy in place and returning the same collection. Calls not overridden here forward through the
 * base class.
 */
using System;
using System.Collections.Generic;
using ELDETEC.Savant.Globals.VO;
using ELDETEC.Savant.MetaFramework.CollectionClasses;
using ELDETEC.Savant.MetaFramework.EntityClasses;
using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;

using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Enum;

namespace ELDETEC.SOLLALOR.Service.Proxy
{
    public class PublicationPlacesReportingProxy : PublicationPlacesProxy
    {
        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.AddPublicationPlacePrototype(ppp);

            // Uses the result rather than the input, so the registration matches what the inner
            // proxy stored; a null result would throw here.
            Reporter.SetResource(result, result.EventerList, Reporter.GroupType.Role);

            return result;
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype(PublicationPlacePrototypeVO ppp)
        {
            PublicationPlacePrototypeVO result = InnerProxy.EditPublicationPlacePrototype(ppp);
            
            Reporter.SetResource(result, result.EventerList, Reporter.GroupType.Role);

            return result;
        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype(PublicationPlacePrototypeVO ppp, Boolean force)
        {
            // The inner proxy is always called with force set to true, whatever the caller passes.
            PublicationPlacePrototypeVO result = InnerProxy.RemovePublicationPlacePrototype(ppp, true);

            // Unregisters the prototype returned by the remove so Reporter no longer reports on
            // it.
            Reporter.RemoveResource(result);

            return result;
        }

        public override ICollection<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            ICollection<PublicationPlacePrototypeVO> places = InnerProxy.GetPublicationPlacePrototypes();

            // Each field is set only when Reporter has data for it, so items without roles or user
            // reporting keep the values the inner proxy gave them.
            foreach (PublicationPlacePrototypeVO place in places)
            {
                if (Reporter.HasRolesFor(place))
                {
                    place.EventerList = Reporter.GetRolesFor(place);
                }

                if (Reporter.HasReportingForCurrentUser(place))
                {
                    place.UserEventer = Reporter.GetReportingForCurrentUser(place);
                }
            }

            return places;
        }

        /// <summary>
        /// Applies the same enrichment as GetPublicationPlacePrototypes to the used subset.
        /// </summary>
        public override ICollection<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            ICollection<PublicationPlacePrototypeVO> places = InnerProxy.GetUsedPublicationPlacePrototypes();

            foreach (PublicationPlacePrototypeVO place in places)
            {
                if (Reporter.HasRolesFor(place))
                {
                    place.EventerList = Reporter.GetRolesFor(place);
                }

                if (Reporter.HasReportingForCurrentUser(place))
                {
                    place.UserEventer = Reporter.GetReportingForCurrentUser(place);
                }
            }

            return places;
        }
    }
}
