/*
 * Holds a bookworm's lighter data: a definition ID and a localised name, which BookwormDefinition
 * reads for its name.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class BookwormLiteDefinition : ScriptableObjectWithID, ILiteDefinition
    {
        public int DefinitionID;
        public LocalisedString LocalisedName;

        /// <summary>
        /// Reads and writes the public field, so both access routes share one value.
        /// </summary>
        int ILiteDefinition.DefinitionID
        {
            get => DefinitionID;
            set => DefinitionID = value;
        }
    }
}
