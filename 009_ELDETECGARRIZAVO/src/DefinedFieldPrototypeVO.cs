using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Prototyp pola dynamicznego - nazwy pol zdefiniowane sa w klasie <see cref="Enums.DefinedFieldName"/>.
    /// </summary>
    [Serializable()]
    public class DefinedFieldPrototypeVO : GloballyUniqueObjectVO
    {
        /// <summary>
        /// Nazwa pola dynamicznego.
        /// </summary>
        public string Name;
        
        /// <summary>
        /// Typ pola dynamicznego - w zaleznosci od tego typu dane sa traktowane w inny sposob.
        /// </summary>
        public Enums.DefinedFieldType Type;

        /// <summary>
        /// pola systemowe czy nie.
        /// </summary>
        public bool IsSystemField;

        /// <summary>
        /// Czy pole jest sortowalne? true/false.
        /// </summary>
        public bool Sortable;

        /// <summary>
        /// Czy pole jest domyslnie sortowane?
        /// </summary>
        public bool DefaultSort;
    }
}
