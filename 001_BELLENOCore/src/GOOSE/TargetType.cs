namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// This enum defines the target of a transition owned by a statenode, in relation to the statenode itself.
    /// </summary>
    public enum TargetType
    {
        /// <summary>
        /// This transition targets the statenode that owns it.
        /// </summary>
        Self = 0,

        /// <summary>
        /// This transition targets the root of the statenode.
        /// </summary>
        Root,

        /// <summary>
        /// This transition targets the parent of the statenode that owns it.
        /// </summary>
        Parent,

        /// <summary>
        /// This transition targets the parent's siblings (but not the parent itself).
        /// </summary>
        ParentSiblings,

        /// <summary>
        /// This transition targets the siblings of the statenode that owns it (but not the node itself).
        /// </summary>
        Siblings,

        /// <summary>
        /// This transition targets the children of the statenode that owns it.
        /// </summary>
        Children,

        /// <summary>
        /// This transition targets a specific statenode, identified by ID.
        /// </summary>
        SpecificNode,

        /// <summary>
        /// This option is used to identify transitions that can target anything in the graph.
        /// </summary>
        Anything,
        Entity,
        Local,
        AllChildren,
        ChildrenOnly,
    }
}
