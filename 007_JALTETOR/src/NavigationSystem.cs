namespace JALTETOR
{
    /// <summary>
    /// The navigation of the campus.
    /// </summary>
    public static class NavigationSystem
    {
        /// <summary>
        /// The navigation mesh; rebuilt from the scene after the campus is laid out.
        /// </summary>
        public static class NavMeshSystem
        {
            /// <summary>
            /// How many times the scene was handed to the navigation mesh for a rebuild.
            /// </summary>
            public static int SceneUpdateCount { get; private set; }

            public static void UpdateScene()
            {
                SceneUpdateCount++;
            }
        }
    }
}
