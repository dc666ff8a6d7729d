using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// Looks a term of a localisation dictionary up: the term's key is the dictionary's name, a
    /// slash and the term.
    /// </summary>
    public static class LocalizationHelper
    {
        public static string GetLocalisation(LocDictionary dictionary, string term)
        {
            return LocalisationManager.instance.GetLocalisedString(dictionary + "/" + term);
        }
    }
}
