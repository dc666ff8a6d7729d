using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Where the camera looks: an entity, and whether it frames it closely.
    /// </summary>
    public class CameraTargetPreset
    {
        public ManagedEntity Target;

        public bool Close;
    }
}
