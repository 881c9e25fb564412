using System;

namespace ELDETEC.GARRIZA.VO
{
    /// <summary>
    /// Prototyp przypisanego pola dynamicznego - czyli zdefiniowane pole naszej logiki biznesowej lub pole systemowe.
    /// </summary>
    [Serializable()]
    public class AssignedDefinedFieldPrototypeVO : GloballyUniqueObjectVO
    {
        /// <summary>
        /// Index danego pola.
        /// </summary>
        public int Index;

        /// <summary>
        /// stan w jakim jest na ekranie, czyli niewidoczny, widoczny, wymagany.
        /// </summary>
        public Enums.AssignedFieldState State;

        /// <summary>
        /// Czy to pole systemowe?
        /// </summary>
        public bool IsSystemAssigned;

        /// <summary>
        /// Domyślna wartość jaka jest nadawana temu polu.
        /// </summary>
        public string DefaultValue;
        
        /// <summary>
        /// Referencja do prototypu pola logiki biznesowej.
        /// </summary>
        public DefinedFieldPrototypeVO Prototype;
    }
}
