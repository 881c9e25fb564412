using System;
using ELDETEC.Savant.Service.VO;

namespace ELDETEC.SOLLALOR.Service.VO
{
    /// <summary>
    /// Klasa służąca do wymiany informacji o pliku, informuje o miejscu zalogowania pliku. Oraz informację zwrotna z całogwoania.
    /// Informacje dotyczące wolnego miejsca na dysku/pamięci. 
    /// </summary>
    [Serializable]
    public class FileUploadInformationVO : ObjectVO
    {
        #region Fileds

        /// <summary>
        /// Identyfikator pliku
        /// </summary>
        private Guid _fileGuid;

        /// <summary>
        /// Wielkość wolnego miejsca na dysku/pamięci
        /// </summary>
        private double _freeSpace;

        /// <summary>
        /// Alert o niewystarczającym miejscu na dysku/pamięci
        /// </summary>
        private bool _alertLittleSpace;

        /// <summary>
        /// Flaga mówiąca, czy plik o podanym rozmiarze zmieści się na dysk/pamięci (true jeżeli pamięc dostępna jest limitowana)
        /// </summary>
        private bool _isEnoughSpaceForFile;

        /// <summary>
        /// Informacje dodatkowe
        /// </summary>
        private string _information;

        #endregion Fileds

        #region Properties

        /// <summary>
        /// Pobranie/ustawienie identyfikatora pliku
        /// </summary>
        public Guid FileGuid
        {
            // All setters are private, so an instance cannot change after construction.
            get { return this._fileGuid; }
            private set { this._fileGuid = value; }
        }

        /// <summary>
        /// Pobranie/ustawienie informacji o wolnym miejscu na dysku/pamięci
        /// </summary>
        public double FreeSpace
        {
            // Its unit and scale come from whoever builds the instance.
            get { return this._freeSpace; }
            private set { this._freeSpace = value; }
        }

        /// <summary>
        /// Pobranie/ustawienie informacji odnośnie informowania o niewystarczającym miejscu na dysku/pamięci
        /// </summary>
        public bool AlertLittleSpace
        {
            get { return this._alertLittleSpace; }
            private set { this._alertLittleSpace = value; }
        }

        /// <summary>
        /// Pobranie/ustawienie informacji o wolnym miejscu na pamięci
        /// </summary>
        public bool IsEnoughSpaceForFile
        {
            // Only the parameterless constructor defaults this to true; the public constructors
            // take it from the caller.
            get { return this._isEnoughSpaceForFile; }
            private set { this._isEnoughSpaceForFile = value; }
        }

        /// <summary>
        /// Informacje dodatkowe
        /// </summary>
        public string Information
        {
            get { return this._information; }
            private set { this._information = value; }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Defaults: FreeSpace is double.MinValue, the file is assumed to fit, and Information is
        /// empty rather than null.
        /// </summary>
        private FileUploadInformationVO()
        {
            this.FileGuid = Guid.Empty;
            this.FreeSpace = double.MinValue;
            this.AlertLittleSpace = false;
            this.IsEnoughSpaceForFile = true;
            this.Information = String.Empty;
        }

        /// <summary>
        /// Information is set to String.Empty, so readers of this overload never get null.
        /// </summary>
        public FileUploadInformationVO(Guid fileGuid, double freeSpace, bool alertLittleSpace, bool isEnoughSpaceForFile)
        {
            this.FileGuid = fileGuid;
            this.FreeSpace = freeSpace;
            this.AlertLittleSpace = alertLittleSpace;
            this.IsEnoughSpaceForFile = isEnoughSpaceForFile;
            this.Information = String.Empty;
        }

        /// <summary>
        /// The information is stored as given and may be null.
        /// </summary>
        public FileUploadInformationVO(Guid fileGuid, double freeSpace, bool alertLittleSpace, bool isEnoughSpaceForFile, string information)
        {
            this.FileGuid = fileGuid;
            this.FreeSpace = freeSpace;
            this.AlertLittleSpace = alertLittleSpace;
            this.IsEnoughSpaceForFile = isEnoughSpaceForFile;
            this.Information = information;
        }

        #endregion Constructors
    }
}
