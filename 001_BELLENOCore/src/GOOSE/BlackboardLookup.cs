using Unity.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Where a graph's blackboard lives on its entity: the type of its blackboard component and
    /// whether the live data is in the paired blackboard (Flipflop).
    /// </summary>
    public struct BlackboardLookup
    {
        public TypeIndex TypeIndex;
        public bool Flipflop;
    }
}
