using System.Collections;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The root of the platform layer as the menus see it: which platform the game runs on, and
    /// the services they call (metagame, add-on store, online profiles).
    /// </summary>
    public class PlatformRoot
    {
        public static PlatformRoot Instance { get; } = new PlatformRoot();

        public PlatformInfo PlatformReference { get; } = new PlatformInfo();

        public CoreServices CoreServices { get; } = new CoreServices();

        /// <summary> The platform the game runs on. </summary>
        public class PlatformInfo
        {
            public Platform.PlatformType Type => Platform.Instance != null && Platform.Instance.UsingSteam ? Platform.PlatformType.Steam : Platform.PlatformType.Main;
        }
    }
}
