namespace JALTETOR
{
    /// <summary>
    /// The camera presets of the level and the camera made from one of them that is active.
    /// </summary>
    public class CameraPresets
    {
        /// <summary> The presets of the running level; null while none are loaded. </summary>
        public static CameraPresets Instance { get; set; }

        /// <summary> A camera preset. </summary>
        public class Definition
        {
        }

        public Definition RoomFocusDefinition = new Definition();

        public CameraInstance ActiveCameraInstance { get; private set; }

        public CameraInstance CreateCameraInstance(Definition definition) => new CameraInstance(definition);

        public void ActivateCameraInstance(CameraInstance instance) => ActiveCameraInstance = instance;
    }
}
