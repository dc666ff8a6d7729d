namespace JALTETOR
{
    using Unity.Entities;
    
#if UNITY_IOS
    using Unity.IL2CPP.CompilerServices;
#endif

#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif
    public struct ECApplyConstantModifiers : IComponentData
    {
        public bool ShouldApply;

        public Entity Interaction;

        public BELLENO.Core.Entities.ECManagedEntityRef InteractionRef;
    }
}
