/*
 * Exposes a web method that looks up a document by its signature string and returns its numeric
 * ID, reporting a blank signature or a failed lookup through negative sentinel values rather than
 * exceptions.
 */
using System;
using System.Web;
using System.Web.Services;

using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO;
using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO.FieldsTypes;

using ELDETEC.SOLLALOR.Service.Modules;
using ELDETEC.SOLLALOR.Service;
using ELDETEC.SOLLALOR.Service.VO;

using ELDETEC.Savant.Security;
using ELDETEC.Savant.Security.VO;



namespace ELDETEC.SOLLALOR.WebService
{
    public class GarrizaService : System.Web.Services.WebService
    {
        /// <summary>
        /// Returned for a null, empty or whitespace-only signature; callers tell it apart from
        /// DOCUMENT_NOT_FOUND_ID by value.
        /// </summary>
        const long WRONG_SYGNATURE_GIVEN = -1;
        const long DOCUMENT_NOT_FOUND_ID = -2;

        public GarrizaService()
        {
        }

        [WebMethod]
        public long GetDocumentIdBySygnature(string sygnatura)
        {
            // IsNullOrEmpty runs first so Trim is never called on null; "   " trims to empty and
            // yields -1, while the untrimmed original is what gets looked up.
            if (!string.IsNullOrEmpty(sygnatura) && !string.IsNullOrEmpty(sygnatura.Trim()))
            {
                MetaDocumentVO metaDocument = Documents.GetMetaDocumentBySignature(sygnatura);
                if (metaDocument != null)
                {
                    return metaDocument.ID;
                }
                
                return DOCUMENT_NOT_FOUND_ID;
            }

            return WRONG_SYGNATURE_GIVEN;
        }
    }
}
