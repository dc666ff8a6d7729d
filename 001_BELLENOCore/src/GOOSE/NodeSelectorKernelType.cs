namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// How an entity selector finds its node: by itself, from the caster of an ability, or from
    /// the targeting position.
    /// </summary>
    public enum NodeSelectorKernelType
    {
        None,
        CasterKernel,
        TargetingPosition,
    }
}
