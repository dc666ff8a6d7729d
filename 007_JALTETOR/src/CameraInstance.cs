namespace JALTETOR
{
    /// <summary>
    /// A camera set up from a preset definition.
    /// </summary>
    public class CameraInstance
    {
        public CameraPresets.Definition Definition { get; }

        public CameraInstance(CameraPresets.Definition definition) => Definition = definition;
    }
}
