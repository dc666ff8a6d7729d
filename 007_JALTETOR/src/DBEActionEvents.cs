using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The event action's settings on the character: the curves its scoring reads.
    /// </summary>
    public struct DBEActionEvents : IComponentData
    {
        public Entity CharacterEntity;

        public SimpleCurveEvaluator RoomPrestige_Curve;

        public SimpleCurveEvaluator SpectatorRoomDistance_Curve;
    }
}
