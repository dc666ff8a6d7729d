namespace JALTETOR
{
    /// <summary>
    /// Navigation settings shared by all items.
    /// </summary>
    public static class Infrastructure
    {
        /// <summary>
        /// The navigation area type of solids that do not make paths recalculate.
        /// </summary>
        public static int IgnorePathRecalcNavMeshType = 1;

        /// <summary>
        /// The pattern of solids the navigation mesh ignores, once looked up.
        /// </summary>
        public static OffMeshPattern IgnoredSolidsForNavMesh;
    }
}
