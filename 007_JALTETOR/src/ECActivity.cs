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

    public struct ECActivity : IComponentData
    {
        public ActivityOwnerType OwnerType;
        public Entity            Owner;
        public Entity            Room;
    }
}
