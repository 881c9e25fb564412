using System;

namespace ELDETEC.Savant.Globals.Enums
{
    /// <summary>
    /// Kojarzenie wartosci czy pol do sortowania
    /// dokumenty. 
    /// 
    /// Pola statyczne zawieraja wartosc dla interfejsu uzytkownika
    /// te co sa jako const sa tozsame z nazwami samych pol i wykorzystywane
    /// do przypisywania wartosci lub odczytywania wartosci jako key w XML (pole 'name')
    /// </summary>
    [Flags]
    public enum OrderBy
    {
        // these are selecterable from ui
        PublicationPlace = 4,
        /// <summary>
        /// Single-bit values, so they can be OR-ed, e.g. DocumentDate|Title = 8+128 = 136.
        /// </summary>
        DocumentDate = 8,
        ModificationDate = 16,
        CreationDate = 32,
        Custom = 64,

        // these are const values, reflected from Savant.Data.SQLMetaStorage.MetaField

        Title = 128,    // same as CONTAINERS field names
        Number = 256,   // same as CONTAINERS field names
        // this -> None is used internaly to sort of state that no sorting
        // should be done
        None = 512,	
    }

    /// <summary>
    /// Ascending and Descending are separate bits; 3 would set both.
    /// </summary>
    [Flags]
    public enum SortOrder
    {
        Ascending = 1, Descending = 2
    }
}
