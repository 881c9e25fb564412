/*
 * Describes a stored file by name, MIME type and upload time, orders instances by name, and gives
 * a readable text form.
 */
using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Identyfikator plików (nazwa, mime i data wrzucenia).
    /// </summary>
    [Serializable()]
    public class FileInfoVO:GloballyUniqueObjectVO
    {
        public string Name;
        public string MIME;
        public DateTime UploadDate;

        #region Implementation of IComparable

        public override int CompareTo(object obj)
        {
            // Orders by Name alone using the culture-sensitive string comparison. Any other object
            // type compares as 0.
            if (obj is FileInfoVO)
                return Name.CompareTo(((FileInfoVO)(obj)).Name);
            else
                return 0;
        }

        public override string ToString()
        {
            string toReturn=String.Empty;
            toReturn += "Name: " + Name + ", ";
            toReturn += "MIME: " + MIME + ", ";
            // An unset UploadDate (DateTime.MinValue) is shown as "MIN_VALUE" instead of a
            // formatted date.
            toReturn += "UploadDate: " + ( (UploadDate==DateTime.MinValue) ? ("MIN_VALUE") : (UploadDate.ToString("dd.MM.yyyy HH:mm:ss")) );

            return toReturn;
        }
        #endregion

    }
}
