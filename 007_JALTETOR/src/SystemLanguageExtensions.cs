using UnityEngine;

namespace JALTETOR
{
    public static class SystemLanguageExtensions
    {
        /// <summary>
        /// Whether the language filter takes in the language: it names that language.
        /// </summary>
        public static bool Any(this SystemLanguage filter, SystemLanguage language) => filter == language;
    }
}
