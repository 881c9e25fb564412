/*
 * Gives each relation type two string constants, one label for each direction of the same link.
 * The Active constant names the relation as seen from the document that holds it, and the Passive
 * constant names the reverse view.
 */
using System;

namespace ELDETEC.SOLLALOR.Service.Enum
{
    public class RelationNames
    {
        public const string ProjectActive = "dokumenty pochodne";
        public const string ProjectPassive = "wersja robocza";

        public const string ExecuteActive = "wykonuje";
        public const string ExecutePassive = "wykonywany przez";

        /// <summary>
        /// The active member of this pair is named ChangeRelation, not ChangeActive, so code must
        /// refer to it by that name.
        /// </summary>
        public const string ChangeRelation = "zmienia";
        public const string ChangePassive = "zmieniony przez";

        public const string OverrideActive = "uchyla";
        public const string OverridePassive = "uchylony przez";

        public const string ReplacesActive = "zastępuje";
        public const string ReplacesPassive = "zastępowany przez";

        public const string InterpretActive = "interpretuje";
        public const string InterpretPassive = "interpretowany przez";

        public const string UnificationActive = "ujednolica";
        public const string UnificationPassive = "ujednolicany przez";

        public const string UsherActive = "wprowadza";
        public const string UsherPassive = "wprowadzany przez";

    }
}
