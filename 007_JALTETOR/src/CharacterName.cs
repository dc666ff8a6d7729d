/*
 * Holds a character's name either as localised first and last name parts or as a user-specified
 * string, with fields for a cached name and its language.
 */
using System;
using JetBrains.Annotations;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public struct CharacterName
    {
        [UsedImplicitly]
        public static CharacterName Empty;

        public const int cMaxNumUserSpecifiedNameCharacters = 32;

        private LocalisedString _firstName;

        private LocalisedString _lastName;

        private string _userSpecifiedName;
        private string _cachedName;
        private string _cachedLanguage;

        /// <summary>
        /// A plain string converts to a name with only the user-specified field set; the localised
        /// parts and cache fields keep default values.
        /// </summary>
        public static implicit operator CharacterName(string userSpecifiedName) => new CharacterName { _userSpecifiedName = userSpecifiedName };
    }
}
