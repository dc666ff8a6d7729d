using System.Globalization;

namespace JALTETOR
{
    /// <summary>
    /// Formats money amounts for display.
    /// </summary>
    public static class Currency2
    {
        /// <summary>
        /// The amount with group separators of the current culture, e.g. 12500 gives "12,500".
        /// </summary>
        public static string Conv(long amount) => amount.ToString("N0", CultureInfo.CurrentCulture);
    }
}
