/*
 * Asset listing trait definitions, each paired with an integer weight in a serializable Entry
 * struct; the type itself holds no selection logic.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterTraitsList", menuName = "BELLENO/Config/JALTETOR/Traits/CharacterTraitsList", order = 1)]
    [System.Serializable]
    public class CharacterTraitsList : ScriptableObjectWithID
    {
        [System.Serializable]
        public struct Entry
        {
            public int Weight;
            public CharacterTraitDefinition Definition;
        }

        public Entry[] List;
    }
}
