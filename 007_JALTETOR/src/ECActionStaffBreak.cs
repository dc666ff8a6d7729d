#if UNITY_IOS
using Unity.IL2CPP.CompilerServices;
#endif
using Unity.Entities;

namespace JALTETOR
{
#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif

    public struct ECActionStaffBreak : IComponentData
    {
        public Entity Room;
        public Entity LastRoom;
        public int GraphID;
        public Entity Staff;
        public float Score;

        public SimpleCurveEvaluator RoomDistanceCurve;
    }
}
