using System.Globalization;

namespace JALTETOR
{
    /// <summary>
    /// The culture the game runs in, as text for diagnostics.
    /// </summary>
    public static class Culture
    {
        public static string DebugString(bool verbose)
        {
            CultureInfo culture = CultureInfo.CurrentCulture;
            return verbose ? $"{culture.Name} ({culture.DisplayName})" : culture.Name;
        }
    }
}
