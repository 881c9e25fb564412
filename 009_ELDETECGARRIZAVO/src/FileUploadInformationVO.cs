using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Zawiera informację nt. miejsca na dysku na zapisywanie plików
    /// </summary>
    [Serializable]
    public class FileUploadInformationVO: ObjectVO
    {
        #region Pola
        /// <summary>
        /// GUID pliku, którego dotyczy wygenerowana informacja o miejscu na dysku
        /// </summary>
        private Guid _fileGuid;
        /// <summary>
        /// Ilość wolnego miejsca (bajtów)
        /// </summary>
        private double _freeSpace;
        private bool _alertLittleSpace;
        private bool _isEnoughSpaceForFile;
        private string _information;
        #endregion
        #region Właściwości
        /// <summary>
        /// GUID pliku, którego dotyczy wygenerowana informacja o miejscu na dysku
        /// </summary>
        public Guid FileGuid
        {
            get
            {
                return _fileGuid;
            }
            // Setters are private and the fields are set only by constructors, so an instance
            // never changes after construction. Report a new state by building a new object.
            private set
            {
                _fileGuid = value;
            }
        }
        /// <summary>
        /// Miejsce na dysku służące do przekazywania plików (MB)
        /// </summary>
        public double FreeSpace
        {
            get
            {
                return _freeSpace;
            }
            private set
            {
                _freeSpace = value;
            }
        }
        /// <summary>
        /// Czy wystąpiła sytuacja w której miejsca do zapisu jest naprawdę mało
        /// </summary>
        public bool AlertLittleSpace
        {
            get
            {
                return _alertLittleSpace;
            }
            private set
            {
                _alertLittleSpace = value;
            }
        }
        /// <summary>
        /// Czy miejsce jest wystarczające do zapisania nowego pliku
        /// </summary>
        public bool IsEnoughSpaceForFile
        {
            get
            {
                return _isEnoughSpaceForFile;
            }
            private set
            {
                _isEnoughSpaceForFile = value;
            }
        }
        /// <summary>
        /// Informacja z systemu dokumnetów w związku w ewentualnym  problemem z zapisem pliku
        /// </summary>
        public string Information
        {
            get
            {
                return _information;
            }
            private set
            {
                _information = value;
            }
        }
        #endregion

        #region Konstruktory
        /// <summary>
        /// Nie używane
        /// </summary>
        private FileUploadInformationVO()
        {
            // Defaults for an unfilled object: no file, free space at double.MinValue (a value no
            // real measurement produces), and space reported as enough. _alertLittleSpace keeps
            // the bool default of false.
            _fileGuid = Guid.Empty;
            _freeSpace = double.MinValue;
            _isEnoughSpaceForFile = true;
            _information = string.Empty;
        }
        /// <summary>
        /// Konstruktor parametryczny z pustą informacją
        /// </summary>
        /// <param name="fileGuid">GUID pliku, którego dotyczy wygenerowana informacja o miejscu na dysku</param>
        /// <param name="freeSpace">Ilość wolnego miejsca (bajtów)</param>
        /// <param name="alertLittleSpace">Czy wystąpiła sytuacja w której miejsca do zapisu jest naprawdę mało</param>
        /// <param name="isEnoughSpaceForFile">Czy miejsce jest wystarczające do zapisania nowego pliku</param>
        public FileUploadInformationVO(Guid fileGuid, double freeSpace, bool alertLittleSpace, bool isEnoughSpaceForFile)
        {
            // freeSpace is stored without a range check, so negative values are accepted as given.
            _fileGuid = fileGuid;
            _freeSpace = freeSpace;
            _alertLittleSpace = alertLittleSpace;
            _isEnoughSpaceForFile = isEnoughSpaceForFile;
            // Information starts as an empty string rather than null, so readers of this
            // overload's result need no null check.
            _information = string.Empty;
        }
        /// <summary>
        /// Konstruktor parametryczny
        /// </summary>
        /// <param name="fileGuid">GUID pliku, którego dotyczy wygenerowana informacja o miejscu na dysku</param>
        /// <param name="freeSpace">Ilość wolnego miejsca (bajtów)</param>
        /// <param name="alertLittleSpace">Czy wystąpiła sytuacja w której miejsca do zapisu jest naprawdę mało</param>
        /// <param name="isEnoughSpaceForFile">Czy miejsce jest wystarczające do zapisania nowego pliku</param>
        /// <param name="information">Informacja z systemu dokumnetów w związku w ewentualnym  problemem z zapisem pliku</param>
        public FileUploadInformationVO(Guid fileGuid, double freeSpace, bool alertLittleSpace, bool isEnoughSpaceForFile, string information)
        {
            _fileGuid = fileGuid;
            _freeSpace = freeSpace;
            _alertLittleSpace = alertLittleSpace;
            _isEnoughSpaceForFile = isEnoughSpaceForFile;
            // Stored as passed. A null information stays null here, unlike in the four-argument
            // constructor.
            _information = information;
        }
        #endregion
    }
}
