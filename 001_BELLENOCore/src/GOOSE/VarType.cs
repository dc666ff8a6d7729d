namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// VarTypes are used so the user has easy access to information presented as different kinds of raw data. Basically like a union.
    /// </summary>
    public enum VarType
    {
        /// <summary>
        /// A formal collection of data that can be considered an entity. This has an enormous impact on the rest of the system.
        /// </summary>
        Entity = 0,
        Int,
        Float,
        /// <summary>
        /// Vector3 is pinned at 4, so value 3 is unused and Bool follows at 5.
        /// </summary>
        Vector3 = 4,
        Bool,
        // Variables a task writes by name hash: pinned to a node, on a node's component, or by hash alone.
        Pinned,
        Component,
        Hash,
    }
}
