using System;
using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A utility planning system the graph entity takes part in, with its current score.
    /// </summary>
    [Serializable]
    public struct EDBUtilityPlanningSystem : IBufferElementData
    {
        public int SystemHash;
        public float Score;
    }
}
