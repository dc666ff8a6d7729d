namespace JALTETOR
{
    using Unity.Mathematics;

    /// Interface used by GameObjects (or Entities) to request status icons for a staff or
    /// patient.
    public interface IStatusIconEmitter
    {
        /// Gets the position of the status icon emitter.
        float3 GetStatusIconPosition();

        /// Gets whether the status icon is currently visible.
        bool IsStatusIconEmitterVisible();

        /// Gets the name of the status icon in the style atlas.
        string GetStatusIconName();

        /// Gets the object the emitter stands for (the character or room it is on); the emitter
        /// itself unless it says otherwise.
        object Bound => this;

        T GetFocusObject<T>() where T : class => Bound as T;

        /// Gets the room the icon reports on, when the emitter is a room's.
        RoomInstance _room => GetFocusObject<RoomInstance>();

        /// Gets the id of the staff job the icon reports on; -1 when it reports on none.
        int _jobInstanceId => -1;

        /// Gets the training group the icon reports on; null when it reports on none.
        TrainingGroup _trainingGroup => null;

        /// Gets whether a character can walk to the focus object; true unless the emitter knows otherwise.
        bool CanPathfindToFocusObject() => true;
    }
}
