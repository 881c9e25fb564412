/*
 * Serializable data holder describing a file for the importer service: its Guid, two flags about
 * available space, and free-text information. Values are only stored and returned; nothing here
 * checks that the two flags agree with each other.
 */
using System;


namespace ELDETEC.SOLLALOR.WebService.ImporterServiceDTO
{
    [Serializable]
    public class FileInformationDTO
    {
        #region fields
        /// <summary>
        /// Stays Guid.Empty until FileGuid is set.
        /// </summary>
        private Guid _fileGuid;
        private bool _alertLittleSpace;
        private bool _isEnoughSpaceForFile;
        private String _information;
        #endregion

        #region properties
        public Guid FileGuid
        {
            get { return _fileGuid; }
            set { _fileGuid = value; }
        }

        public bool AlertLittleSpace
        {
            get { return _alertLittleSpace; }
            set { _alertLittleSpace = value; }
        }

        public bool IsEnoughSpaceForFile
        {
            get { return _isEnoughSpaceForFile; }
            set { _isEnoughSpaceForFile = value; }
        }

        public String Information
        {
            get { return _information; }
            set { _information = value; }
        }
        #endregion
    }
}
