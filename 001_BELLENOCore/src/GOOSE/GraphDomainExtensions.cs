namespace BELLENO.Core.GOOSE
{
    public static class GraphDomainExtensions
    {
        extension(Unity.Entities.World world)
        {
            /// <summary>
            /// The graph domain of the world (one per world).
            /// </summary>
            public GraphDomain MDomain => GraphDomain.Get(world);
        }
    }
}
