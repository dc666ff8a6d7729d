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
    }
}
