using log4net;

using ELDETEC.GARRIZA.Model.LLBLGen.Database.CollectionClasses;
using ELDETEC.GARRIZA.Model.LLBLGen.Database.EntityClasses;

using ELDETEC.SOLLALOR.Service.VO;


namespace ELDETEC.SOLLALOR.Service.Modules
{
    /// <summary>
    /// Class that provides SOLLALOR services related with file management
    /// </summary>
	public static class Files
    {
        #region Private properties

        /// <summary>
        /// object to log messages
        /// </summary>
        static ILog _logger;
        /// <summary>
        /// object to log messages
        /// </summary>
        private static ILog Logger { get { return _logger ?? (_logger = LogManager.GetLogger(typeof(Files))); } }	

        #endregion


        #region Public methods

        /// <summary>
        /// Get the Search ID prior to perform a Document Upload Service.
        /// </summary>
        /// <param name="fileSize">Size of the file that it is required to get the SEARCH ID.</param>
        /// <returns>Object with the new file information.</returns>
        public static FileUploadInformationVO GetFileUploadId(double fileSize)
        {
            Logger.Debug("IN > Files.GetFileUploadID()");

            // Stays true unless the free-space check below fails.
            bool isThereEnoughSpace = true;
            
            // Always the Recalculate value between units will be done,
            // to recalculate the value of the space used
            fileSize = DatabaseInformation.RecalculateValueBetweenUnits(fileSize, UnitSpace.B, UnitSpace.MB);

            // Both sides are in MB after the conversion above, so a file larger than the reported
            // free space marks the upload as not fitting; the record is still reserved below.
            if (DatabaseInformation.DatabaseFreeSpace < fileSize) isThereEnoughSpace = false;

            bool showWarning = false;
            // The warning is raised at 10 percent free or less, independently of whether this file
            // fits.
            if (DatabaseInformation.DatabasePercentageFreeSpace <= 10)
            {
                showWarning = true;
                Logger.Warn(string.Format("WARN > Files.GetFileUploadID(): Free space in database is ending. There is: {0}  {1} free space", DatabaseInformation.DatabaseFreeSpace, UnitSpace.MB.ToString()));
            }

            FileEntity file = new FileEntity
                                  {
                                      Date = System.DateTime.Now
                                  };
            
            // Saving reserves the record and assigns the Id that is returned to the caller as the
            // upload identifier.
            file.Save();

            // The free space reported is the value read before this upload, in MB.
            FileUploadInformationVO returnInformation = new FileUploadInformationVO(file.Id, DatabaseInformation.DatabaseFreeSpace, showWarning, isThereEnoughSpace);
            Logger.Debug("OUT > Files.GetFilesUploadID");
            return returnInformation;

        }

        /// <summary>
        /// Get the unique identification of the file as well as starting with the upload process.
        /// The date and time will be filled in.
        /// </summary>
        /// <param name="fileGuid">The file unique identification.</param>
        /// <returns>The unique identification of the file request.</returns>
        public static System.Guid GetFileRequest(System.Guid fileGuid)
        {
            // The constructor is given the key of an existing file, so the request is linked to
            // that file record rather than creating a new one.
            FileEntity file = new FileEntity(fileGuid );
            FileRequestEntity fileRequest = new FileRequestEntity
                                                {
                                                    File = file,
                                                    Date = System.DateTime.Now
                                                };
            
            fileRequest.Save();

            return fileRequest.Id;
        }


        /// <summary>
        /// Return a list with all the files uploaded
        /// </summary>
        /// <returns>List of files</returns>
        public static System.Collections.Generic.List<FileInfoVO> GetFiles()
        {
            FileCollection fileCollection = new FileCollection();
            // A null filter loads every file record.
            fileCollection.GetMulti(null);

            System.Collections.Generic.List<FileInfoVO> returnList = new System.Collections.Generic.List<FileInfoVO>();

            foreach (FileEntity file in fileCollection)
            {
                FileInfoVO info = new FileInfoVO()
                                      {
                                          ID = file.Id,
                                          Name =  file.Name,
                                          MIME =  file.Extension
                                      };
                // UploadDate is left unset here; only GetFileInfo fills it.
                returnList.Add(info);
            }

            return returnList;
        }

        /// <summary>
        /// Get the information of a specific file (GUID)
        /// </summary>
        public static FileInfoVO GetFileInfo(System.Guid fileGuid)
        {
            // Any failure while loading or reading the entity is logged and reported to the caller
            // as null.
            try
            {
                FileEntity file = new FileEntity(fileGuid);
                FileInfoVO fileReturn = new FileInfoVO
                                            {
                                                ID = file.Id,
                                                Name = file.Name,
                                                MIME = file.Extension,
                                                UploadDate = file.Date
                                            };
                return fileReturn;
            }
            catch (System.Exception ex)
            {
                Logger.Error(ex.Message, ex);
                return null;
            }
        }

        /// <summary>
        /// Clean files requests from data base
        /// </summary>
        public static void Clean()
        {
            Logger.Debug("START > Files.Clean()");

            FileRequestCollection frEntities = new FileRequestCollection();
            frEntities.GetMulti(null);
            // Requests are deleted before files because each request refers to a file through its
            // File link.
            frEntities.DeleteMulti();

            FileCollection fileEntities = new FileCollection();
            fileEntities.GetMulti(null);
            fileEntities.DeleteMulti();
        }
        #endregion
        
    }
}
