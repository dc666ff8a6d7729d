namespace JALTETOR
{
#if UNITY_IOS
    using Unity.IL2CPP.CompilerServices;
#endif
    using Unity.Entities;
    using UnityEngine;

    #if UNITY_IOS
        [Il2CppSetOption(Option.NullChecks, false)]
        [Il2CppSetOption(Option.ArrayBoundsChecks, false)]
    #endif
        
    public class ECEyeBlink : IComponentData
    {
        public bool         IsOpen;     
        public float        Timer;     
        public Transform[]  EyeLidsTop;  
        public Transform[]  EyeLidsBot; 
    }
}
