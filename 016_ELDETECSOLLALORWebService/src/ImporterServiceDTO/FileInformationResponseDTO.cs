/*
 * Service response that adds a FileInformationDTO to the error flag, error and result messages
 * inherited from ResponseDTO; FileInfo stays null until set.
 */
using System;

using ELDETEC.SOLLALOR.WebService.ImporterServiceDTO;

namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class FileInformationResponseDTO : ResponseDTO
    {
        #region fields
        private FileInformationDTO _fileInfoDTO;
        #endregion

        #region properties
        public FileInformationDTO FileInfo
        {
            get { return _fileInfoDTO; }
            set { _fileInfoDTO = value; }
        }
        #endregion
    }
}
