/*
 * Asset holding an array of localised name strings, created through Unity's Create menu.
 */
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterNamesList", menuName = "BELLENO/Config/JALTETOR/CharacterNamesList", order = 1)]
    public class CharacterNamesList : ScriptableObjectWithID
    {
        public LocalisedString[] Names;
    }
}
