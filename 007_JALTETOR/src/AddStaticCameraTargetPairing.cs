namespace JALTETOR
{
    /// <summary>
    /// Pairs a pin with a camera target preset that does not follow its target.
    /// </summary>
    public class AddStaticCameraTargetPairing
    {
        public CameraTargetPreset Preset { get; }

        public bool Follow { get; }

        public AddStaticCameraTargetPairing(CameraTargetPreset preset, bool follow)
        {
            Preset = preset;
            Follow = follow;
        }
    }
}
