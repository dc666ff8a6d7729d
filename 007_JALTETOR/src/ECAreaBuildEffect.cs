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
    
    public struct ECAreaBuildEffect : IComponentData
    {
        public int buildEffectTypeID;
        public int floorAreaHandle;
        public float lifetimeElapsed;
        public float lifetimeExpected;

        public float                Time;
        public float                Duration;
        public float                DurationFloorTileEffect;
        public FloorAreaWallEffectType EffectType;

        public float ScalableProportion;
        public bool  ScalingWallsOnly;
        public bool  HideOnceComplete;

        public bool ReinitUseConstructionEffect;
    }
}
