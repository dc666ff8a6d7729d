using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Helpers for the task graphs.
    /// </summary>
    public static class GraphsUtil
    {
        /// <summary>
        /// The index under which a graph's task buffer of the given component type is known: its type index.
        /// </summary>
        public static int GetGraphIndexFromResult(ComponentType componentType) => componentType.TypeIndex;
    }
}
