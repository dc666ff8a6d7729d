using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// Gives the text of a string resource by its key, in the current language.
    /// </summary>
    public class ResourceStringProvider
    {
        public string GetString(string key)
        {
            return LocalisationManager.instance.GetLocalisedString(key);
        }
    }
}
