/*
 * A Unity asset that holds the parser settings.
 */
using System.Collections.Generic;
using UnityEngine;

using BELLENO.Core.Serialisation;

namespace BELLENO.Core.Utils
{
    public class SubtitlesParserConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Public fields, so Unity serialises them with the asset and shows them in the inspector.
        /// </summary>
        public SubtitlesParserType ParserType;
        public bool UseTestStrings;
        public bool UseTestDuration;
        public int TestStringIndex;
        public int TestDuration;
        public string[] TestStrings;
        public DisplayTextSplittingMethod DisplayTextSplittingMethod;
        public int MaxDisplayLineCharactersDefault;
        public List<LanguageCharacterCountItem> MaxDisplayLineCharactersPerLanguage;

        /// <summary>
        /// As written, returns 0 for any language code.
        /// </summary>
        public int GetMaxDisplayLineCharacters(string languageCode)
        {
            return 0;
        }
    }
}
