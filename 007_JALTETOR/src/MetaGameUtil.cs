namespace JALTETOR
{
    public static class MetaGameUtil
    {
        /// <summary>
        /// The kind of metagame as reported to analytics: its class name, or "None" without one.
        /// </summary>
        public static string GetMetagameTypeString(Metagame metagame)
        {
            return metagame == null ? "None" : metagame.GetType().Name;
        }
    }
}
