/*
 * Manages the database records behind temporary file storage. It creates file and file-request
 * rows stamped with the current time, lists every stored file as value objects, and deletes both
 * tables' contents. The only shared state is the lazily created logger.
 */
using System;
using System.Collections.Generic;

using ELDETEC.SOLLALOR.Service.Database.CollectionClasses;
using ELDETEC.SOLLALOR.Service.Database.EntityClasses;
using ELDETEC.SOLLALOR.Service.VO;

using ELDETEC.Savant.Core.VO;

using log4net;

namespace ELDETEC.SOLLALOR.Service
{
	public static class Files
	{
		private static ILog _logger = null;
		private static ILog Logger
		{
			get
			{
				if (_logger == null)
				{
					_logger = LogManager.GetLogger(typeof(Files));
				}

				return _logger;
			}
		}

		public static Guid GetFileUploadID()
		{
			// Only the date is set before saving; the new ID, available after Save, is what
			// callers use to refer to the upload.
			FileEntity fileEntity = new FileEntity();
			fileEntity.Date = DateTime.Now;
			fileEntity.Save();

			return fileEntity.ID;
		}

		public static Guid GetFileRequest(Guid fileGuid)
		{
			FileEntity fileEntity = new FileEntity(fileGuid);

			// The request is linked to the file with the given ID and gets its own new ID, which
			// is what is returned.
			FileRequestEntity fileRequestEntity = new FileRequestEntity();
			fileRequestEntity.File = fileEntity;
			fileRequestEntity.Date = DateTime.Now;
			fileRequestEntity.Save();

			return fileRequestEntity.ID;
		}

		public static ICollection<FileInfoVO> GetFiles()
		{
			FileCollection fileCollection = new FileCollection();
			fileCollection.GetMulti(null);

			List<FileInfoVO> files = new List<FileInfoVO>();
			foreach (FileEntity fileEntity in fileCollection)
			{
				FileInfoVO fileInfoVO = new FileInfoVO();
				fileInfoVO.ID = fileEntity.ID;
				fileInfoVO.Name = fileEntity.Name;
				// MIME is filled from the stored extension value.
				fileInfoVO.MIME = fileEntity.Extension;

				files.Add(fileInfoVO);
			}

			return files;
		}
		
		public static void Clean()
		{
			Logger.Debug("START > Files.Clean()");

			// Requests are deleted before files, so no request is left referring to a file row
			// that is already gone.
			FileRequestCollection fileRequestCollection = new FileRequestCollection();
			fileRequestCollection.GetMulti(null);

			// Delete all request for files
			fileRequestCollection.DeleteMulti();

			FileCollection fileCollection = new FileCollection();
			fileCollection.GetMulti(null);

			// Delete all files from files bucket temporary storage
			fileCollection.DeleteMulti();
		}
	}
}
