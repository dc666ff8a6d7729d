using System.Collections.Generic;
using System.Linq;

namespace JALTETOR
{
    public static class ActiveFXCacheExtensions
    {
        /// <summary>
        /// The distinct effect names held in a cache of (name, time) pairs, in name order.
        /// </summary>
        public static string[] GetVisibleFxNames(this HashSet<(string, float)> activeFX)
        {
            return activeFX.Select(fx => fx.Item1).Where(name => !string.IsNullOrEmpty(name)).Distinct().OrderBy(name => name).ToArray();
        }
    }
}
