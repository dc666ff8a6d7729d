using BELLENO.Core.GOOSE;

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

    public struct ECActionPersonalGoal : IComponentData
    {
        public int GraphID;
        public Entity Item;
        public Entity LastItem;
        public Entity Room;
        public Entity LastRoom;
    }
}
