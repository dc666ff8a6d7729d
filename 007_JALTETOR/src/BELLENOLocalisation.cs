using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// Looks up localisation terms by key.
    /// </summary>
    public static class BELLENOLocalisation
    {
        /// <summary>
        /// The term of that key, resolved to the current language when read.
        /// </summary>
        public static LocalisedString Get(string key) => new LocalisedString(key);
    }
}
