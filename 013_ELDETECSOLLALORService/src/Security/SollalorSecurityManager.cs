/*
 * Decides whether a security role may be deleted, and deletes it only when no publication place or
 * document would be left depending on it. RemoveRole scans the publication places first, then
 * checks each document through CheckAccessList, and calls the gateway only when both passes allow
 * it. The result list holds a bool first and, when that is false, a message code next.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace ELDETEC.SOLLALOR.Service.Security
{
    public class SollalorSecurityManager
    {
        #region Private Variables
        private List<VO.MetaDocumentVO> _documents = null;
        private List<VO.PublicationPlacePrototypeVO> _publicationPlaces = null;
        #endregion
        public SollalorSecurityManager(List<VO.MetaDocumentVO> documents, List<VO.PublicationPlacePrototypeVO> publicationPlaces)
        {
             _documents = documents;
             _publicationPlaces = publicationPlaces;
        }

        #region Public Methods
        public List<Object> RemoveRole(string role) {
            List<Object> ret = new List<object>();
            bool removeRole = true;
            List<VO.AccessVO> accessVOList;
            // Any access entry on any place that names the role blocks deletion, whatever its
            // access type. The inner break ends the entry loop and the outer break ends the place
            // loop.
            foreach (var place in _publicationPlaces)
            {
                accessVOList = place.AccessList;
                if (accessVOList != null && accessVOList.Count != 0)
                {
                    foreach (var accessVO in accessVOList)
                    {
                        if (accessVO.Group == role)
                        {
                            removeRole = false;
                            break;
                        }
                    }
                    if (!removeRole)
                        break;
                }
            }

            if (!removeRole)
            {
                ret.Add(false);
                ret.Add("ROLE_CANT_BE_DELETED");
            }
            else
            {
                // This runs only when no place uses the role. The first document that would lose
                // its last writer stops the scan.
                foreach (var doc in _documents)
                {
                    accessVOList = doc.GetAccessList();
                    removeRole = CheckAccessList(accessVOList, role);
                    if (!removeRole)
                        break;
                }
            }

            if (removeRole)
            {
                // This gateway call is the only step that changes anything. When it returns false,
                // the result carries ROLE_DELET_FAILED.
                ELDETEC.Savant.Security.Management.GatewayManager gw = new Savant.Security.Management.GatewayManager();
                if (gw.RemoveRole(role))
                    ret.Add(true);
                else
                {
                    ret.Add(false);
                    ret.Add("ROLE_DELET_FAILED");
                }
            }
            else
            {
                ret.Add(false);
                ret.Add("ROLE_CANT_BE_DELETED");
            }
            return ret;
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Returns false when the role is the only group left to manage the list. For a single
        /// entry, that means the entry is the role, whatever its type. For several entries, it
        /// means the role holds the only Write, Both or All entry. Example: R with Write and G with
        /// Both gives groupCount 2, so R may go. If G has another type, groupCount is 1 and R
        /// stays. Null and empty lists return true.
        /// </summary>
        private bool CheckAccessList(List<VO.AccessVO> accessList, string role)
        {
            bool removeRole = true;
            if (accessList != null && accessList.Count == 1)
            {
                removeRole = (accessList[0].Group != role);
                //cannot remove role
                if (!removeRole)
                    return false;
            }
            else if (accessList != null && accessList.Count > 1)
            {
                int groupCount = 0;
                bool hasGroup = false;
                foreach (var acc in accessList)
                {
                    if (acc.Allow == GARRIZA.VO.Enums.AccessType.Write ||
                        acc.Allow == GARRIZA.VO.Enums.AccessType.Both ||
                        acc.Allow == GARRIZA.VO.Enums.AccessType.All)
                    {
                        groupCount++;
                        if (acc.Group == role)
                            hasGroup = true;
                    }
                }
                if (groupCount == 1 && hasGroup)
                {
                    removeRole = false;
                }
            }
            return removeRole;
        }
        #endregion
    }
}
