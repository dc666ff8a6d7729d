namespace BELLENO.Core.GOOSE
{
    public static class StringHashExtensions
    {
        /// <summary>
        /// FNV-1a hash of the string's characters: the same on every run and runtime, unlike
        /// string.GetHashCode. A null string hashes to 0.
        /// </summary>
        public static int GetStableHash(this string text)
        {
            if (text == null)
                return 0;
            unchecked
            {
                uint hash = 2166136261;
                foreach (var c in text)
                {
                    hash = (hash ^ c) * 16777619;
                }
                return (int)hash;
            }
        }
    }
}
