using UnityEngine.Rendering;

namespace JALTETOR
{
    /// <summary>
    /// The rendering state shared across the game: the post-processing volume in use and whether
    /// its volume function and reflection colour transform are overridden.
    /// </summary>
    public static class PlatformSystems
    {
        public static Volume Volume;

        public static bool OverrideVolumeFunction;

        public static bool OverrideReflectionsOCIO;
    }
}
