using System.Globalization;

namespace JALTETOR
{
    /// <summary>
    /// The culture the game runs under, as shown in debug traces.
    /// </summary>
    public static class Culture
    {
        public static string DebugString(bool verbose)
        {
            var culture = CultureInfo.CurrentCulture;
            return verbose ? $"{culture.Name} ({culture.DisplayName})" : culture.Name;
        }
    }
}
