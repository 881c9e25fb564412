namespace ELDETEC.Quareo.Engine
{
    /// <summary>
    /// Tryby pracy.
    /// </summary>
    public enum OperatingMode
    {
        /// <summary>
        /// Tryb masowego tworzenia indeksu.
        /// </summary>
        Create,
        /// <summary>
        /// Tryb indeksu w wersji do aktualizacji.
        /// </summary>
        Modify,
        /// <summary>
        /// Tryb indeksu w wersji do wyszukiwania.
        /// </summary>
        Search,
        /// <summary>
        /// Tryb indeksu w wersji do  aktualizacji i wyszukiwania.
        /// </summary>
        Default
    }
}
