using System;

namespace BELLENO.Core
{
    /// <summary>
    /// The one clock the app reads the date and time from.
    /// </summary>
    public static class DateUtil
    {
        public static DateTime Now => DateTime.Now;
    }
}
