using System.Collections.Generic;
using System.Text;

namespace BELLENO.Core.Utils
{
    /// <summary>
    /// Reuses string builders: Get hands out an empty one, Release takes it back.
    /// </summary>
    public static class StringBuilderPool
    {
        private static readonly Stack<StringBuilder> _free = new Stack<StringBuilder>();

        public static StringBuilder Get()
        {
            lock (_free)
                return _free.Count > 0 ? _free.Pop() : new StringBuilder();
        }

        public static void Release(StringBuilder builder)
        {
            if (builder == null)
                return;
            builder.Clear();
            lock (_free)
                _free.Push(builder);
        }
    }
}
