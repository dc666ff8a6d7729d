using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The set-up of the world widget that calls a character over.
    /// </summary>
    public struct BeckonWidgetConfig
    {
        public Entity BeckonEntity;
    }
}
