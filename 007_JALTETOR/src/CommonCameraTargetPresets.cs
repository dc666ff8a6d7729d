using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The camera target presets used across the game.
    /// </summary>
    public static class CommonCameraTargetPresets
    {
        public static CameraTargetPreset OnRoom(ManagedEntity room, bool close) => new CameraTargetPreset { Target = room, Close = close };
    }
}
