/*
 * ECLoveBomb records whether a bomb has been picked up and decides when it times out. ECPLoveBomb
 * registers that component type on the entity being built.
 */
using BELLENO.Core;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public struct ECLoveBomb : IComponentData
    {
        public float TimeActivated;
        public float TimeOut;
        public bool HasBeenPickedUp;

        /// <summary>
        /// Sets only the pickup flag. TimeActivated must be set elsewhere before HasTimedOut gives
        /// a meaningful time.
        /// </summary>
        public void Activate()
        {
            HasBeenPickedUp = true;
        }

        public bool HasBeenActivated()
        {
            return HasBeenPickedUp;
        }

        /// <summary>
        /// Always false before pickup. For example, with TimeActivated 10 and TimeOut 5, a time of
        /// 14.9 gives false and 15 gives true.
        /// </summary>
        public bool HasTimedOut(float time)
        {
            return HasBeenActivated() && time >= TimeActivated + TimeOut;
        }
    }

    public partial class ECPLoveBomb : IComponentProxy
    {
        public void Add(EntityBuilder entityBuilder) { }
        public AssetReferenceT<GameObject> PrefabActivated;

        [SerializeField]
        private float _timeOutInSeconds;

        public GameObject[] TimeOutVFX;

        public string TimeOutSFX;

        public float BombRadius;

        public int BombEffect;

        public void AddType(EntityBuilder entityBuilder)
        {
            // Registers only the type, without any of the fields above.
            entityBuilder.AddType<ECLoveBomb>();
        }
    }
}
