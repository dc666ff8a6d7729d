using System;

namespace CalviZa.Formatters.RuntimeTyped
{
    /// <summary>
    /// Holds the last instance that a formatter constructed ahead of reading into it.
    /// </summary>
    public sealed class StaticEmptyConstructedFormatter
    {
        public static readonly StaticEmptyConstructedFormatter Instance = new StaticEmptyConstructedFormatter();

        [Obsolete]
        public object CreatedInstance;
    }
}
