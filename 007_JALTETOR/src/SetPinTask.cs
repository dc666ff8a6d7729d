namespace JALTETOR
{
    /// <summary>
    /// Pins or unpins a task, with the camera target that the pin points at.
    /// </summary>
    public class SetPinTask : PinRequest
    {
        public TaskDefinition Task { get; }

        public bool Pinned { get; }

        public AddStaticCameraTargetPairing CameraTarget { get; }

        public SetPinTask(TaskDefinition task, bool pinned, AddStaticCameraTargetPairing cameraTarget)
        {
            Task = task;
            Pinned = pinned;
            CameraTarget = cameraTarget;
        }
    }
}
