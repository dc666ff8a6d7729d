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
    
    public struct ECDoorLogicAutomatic : IComponentData
    {
        public EDoorLogicState state;

        public float DetectionRadius;
        public bool  IsOpen;

        /// <summary>
        /// The area around the door in which a character triggers it.
        /// </summary>
        public DetectionArea detectionArea;

        /// <summary>
        /// Time since a character was last inside the detection area.
        /// </summary>
        public float Timer;

        public struct DetectionArea
        {
            public UnityEngine.Vector3 areaSize;
            public bool isCapsule;
        }

        /// <summary>
        /// Restarts the timer: a character is inside the area.
        /// </summary>
        public void TimeInitialize()
        {
            Timer = 0f;
        }

        public void ChangeState(EDoorLogicState newState, bool closing)
        {
            state = newState;
            IsOpen = !closing;
        }
    }
}
