using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Checks on tannoy announcements named in graphs: an announcement is known when its name is a
    /// term with a translation.
    /// </summary>
    public static class TannoyAnnouncementUtils
    {
        public static bool TryValidateText(StaticString eventName, string graphName, GraphDefinition context)
        {
            string term = eventName?.Get();
            if (string.IsNullOrEmpty(term))
                return false;
            return I2.Loc.LocalizationManager.TryGetTranslation(term, out string translation) && !string.IsNullOrEmpty(translation);
        }
    }
}
