/*
 * Passes each call to InnerProxy and keeps the Reporter's role and notification data in step with
 * the result. After add and edit, the returned prototype's EventerList is registered as Role
 * resources. After removal, the returned prototype's resource is dropped. Each read method fills
 * EventerList and UserEventer on every returned item from Reporter before handing the list back.
 * Reordering passes through with no Reporter involvement.
 */
using System.Collections.Generic;
using ELDETEC.SOLLALOR.Service.VO;
using ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces.Abstract;
using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.GARRIZA.VO.Enums;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;

namespace ELDETEC.SOLLALOR.Service.Proxy.PublicationPlaces
{
    public class PublicationPlacesReportingProxy : PublicationPlacesProxy
    {
        public override PublicationPlacePrototypeVO AddPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = InnerProxy.AddPublicationPlacePrototype( ppp );
            // Registers the VO returned by the inner proxy rather than the argument, so whatever
            // the inner layer set on it is what Reporter stores. A null return would fail here
            // with NullReferenceException.
            Reporter.SetResource(ret, ret.EventerList, GroupType.Role);
            return ret;
        }

        public override PublicationPlacePrototypeVO EditPublicationPlacePrototype( PublicationPlacePrototypeVO ppp )
        {
            var ret = InnerProxy.EditPublicationPlacePrototype( ppp );
            // Same registration as on add, so after an edit Reporter holds the EventerList of the
            // saved prototype.
            Reporter.SetResource( ret, ret.EventerList, GroupType.Role );
            return ret;
        }

        public override List<PublicationPlacePrototypeVO> EditPublicationsPlacesPrototypesOrder( List<PublicationPlacePrototypeVO> publicationPlacesPrototypes )
        {
            // Order changes do not affect roles, so the result is returned without touching
            // Reporter.
            var ret = InnerProxy.EditPublicationsPlacesPrototypesOrder( publicationPlacesPrototypes );
            return ret;
        }

        public override PublicationPlacePrototypeVO RemovePublicationPlacePrototype( PublicationPlacePrototypeVO ppp, bool force )
        {
            var ret = InnerProxy.RemovePublicationPlacePrototype( ppp, true );
            // The resource is removed only after the inner removal returns; if it throws, Reporter
            // keeps the entry.
            Reporter.RemoveResource( ret );
            return ret;
        }
        
        public override List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypes()
        {
            var list = InnerProxy.GetPublicationPlacePrototypes();
            // Enriches the items of the list it received in place, without making copies. The
            // caller gets those same objects with the added data.
            foreach ( var ppp in list )
            {
                // Each Get is guarded by its Has check. A prototype with no roles, or no entry for
                // the current user, keeps the EventerList or UserEventer the inner proxy gave it.
                if ( Reporter.HasRolesFor( ppp ) )
                {
                    ppp.EventerList = Reporter.GetRolesFor( ppp );
                }
                if ( Reporter.HasReportingForCurrentUser( ppp ) )
                {
                    ppp.UserEventer = Reporter.GetReportingForCurrentUser( ppp );
                }
            }
            return list;
        }

        public override List<PublicationPlacePrototypeVO> GetUsedPublicationPlacePrototypes()
        {
            // Same in-place enrichment as GetPublicationPlacePrototypes, applied to the prototypes
            // actually used by documents.
            var list = InnerProxy.GetUsedPublicationPlacePrototypes();
            foreach ( var ppp in list )
            {
                if ( Reporter.HasRolesFor( ppp ) )
                {
                    ppp.EventerList = Reporter.GetRolesFor( ppp );
                }
                if ( Reporter.HasReportingForCurrentUser( ppp ) )
                {
                    ppp.UserEventer = Reporter.GetReportingForCurrentUser( ppp );
                }
            }
            return list;
        }

        public override List<PublicationPlacePrototypeVO> GetPublicationPlacePrototypesWithReadWriteAccess()
        {
            // Same in-place enrichment, applied to the list the inner proxy returns for read-write
            // access.
            var list = InnerProxy.GetPublicationPlacePrototypesWithReadWriteAccess();
            foreach ( var ppp in list )
            {
                if ( Reporter.HasRolesFor( ppp ) )
                {
                    ppp.EventerList = Reporter.GetRolesFor( ppp );
                }
                if ( Reporter.HasReportingForCurrentUser( ppp ) )
                {
                    ppp.UserEventer = Reporter.GetReportingForCurrentUser( ppp );
                }
            }
            return list;
        }
    }
}
