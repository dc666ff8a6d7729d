using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Sent to clients to stop the audio of a particle audio event.
    /// </summary>
    public struct StopAudioSyncEvent : IComponentData
    {
        public bool Signal;
    }
}
