/*
 * Serializable record of a stored file's name, MIME type and upload date. It sorts by name and
 * prints as a one-line summary.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.VO
{
    [Serializable]
    public class FileInfoVO : GloballyUniqueObjectVO
    {
        public string Name = null;

        public string MIME = null;
        public DateTime UploadDate = DateTime.MinValue;

        /// <summary>
        /// Compares names ordinally and case-sensitively, so "B" (66) sorts before "a" (97). It
        /// returns 0 when the other object is not a FileInfoVO or this name is null or empty.
        /// </summary>
        public override int CompareTo(object obj)
        {
            FileInfoVO retVal = obj as FileInfoVO;
            if (retVal != null && !string.IsNullOrEmpty(Name))
                return String.Compare(Name, retVal.Name, StringComparison.Ordinal);
            else return 0;
        }

        public override string ToString()
        {
            var retVal = String.Empty;
            retVal += "Name: " + Name + ", ";
            retVal += "MIME: " + MIME + ", ";
            // DateTime.MinValue marks an unset date and is printed as MIN_VALUE instead of a
            // timestamp.
            retVal += "UploadDate: " + (UploadDate == DateTime.MinValue ? "MIN_VALUE" : UploadDate.ToString("dd.MM.yyyy HH:mm:ss"));
            return retVal;
        }
    }
}
