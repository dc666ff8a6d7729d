using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// The project's shared rendering assets: the lit shader and the material used when an object
    /// has none. One asset, reached through I.
    /// </summary>
    public class BELLENOConstants : ScriptableObject
    {
        private static BELLENOConstants _instance;

        /// <summary>
        /// The loaded constants asset; set when the app loads it.
        /// </summary>
        public static BELLENOConstants I
        {
            get => _instance;
            set => _instance = value;
        }

        public Shader BELLENO_Lit;
        public Material DefaultMaterial;
    }
}
