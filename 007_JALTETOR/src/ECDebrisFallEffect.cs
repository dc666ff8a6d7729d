namespace JALTETOR
{
    using Unity.Entities;
    using Unity.Mathematics;
    using UnityEngine;
    using UnityEngine.AddressableAssets;
    using UnityEngine.ResourceManagement.AsyncOperations;
    
#if UNITY_IOS
    using Unity.IL2CPP.CompilerServices;
#endif

#if UNITY_IOS
    [Il2CppSetOption(Option.NullChecks, false)]
    [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
#endif
    
    public class ECDebrisFallEffect : IComponentData
    {
        /// How high above the ground the debris will start
        public float DropHeight;
        
        /// How fast the debris falls toward its resting position
        public float DropSpeed;

        /// Seconds to wait before the fall animation starts
        public float DropDelay;

        // Optional debris VFX to spawn along with the debris
        public AssetReferenceT<GameObject> VFX;
        
        /// Sound event to play when falling
        public string                      VFXSoundEvent; 
        
        /// Sound event to play when impacting the ground
        public string                     ImpactSoundEvent;
        
        public float                       SpawnTime;
        public float                       StartY;
        public bool                        StartYSet;
        public GameObject                  VFXInstance;
    }
}
