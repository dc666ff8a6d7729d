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

    public struct ECArtefact : IComponentData
    {
        public bool  ForSale;
        public bool  Discovered;
        public float Valuation;

        public float   MinValuation;
        public float   MaxValuation;
        public float   IncrementPerPeriod;
        public int     ChallengePoints;

        /// <summary>
        /// The artefact's item, whose attributes the valuation system changes.
        /// </summary>
        public GameItemInstance item;
    }
}
