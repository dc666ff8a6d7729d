using Unity.Entities;
using BELLENO.Core.Entities;

namespace BELLENO.Core.GOOSE
{
    [UpdateInGroup(typeof(GooseSystemGroup))]
    public partial class ESCleanDirtyAIEntity : SystemBase
    {
        protected override void OnUpdate()
        {
            // Structural changes are allowed here, so graph iteration may add or remove components
            // while the loop runs.
            Entities.ForEach((Entity entity, ref ECAIDirty dirty, in ECManagedEntityRef managedEntityRef) =>
            {
                // WARNING: the act of touching NEED contains a sub-node check! To mimick booting we need to iterate the graph
                ManagedEntityDirectory.TryGetReference(managedEntityRef.ID, out Node ai);
                // The result is discarded; the call is made for its side effects of walking the
                // graph as during boot.
                ai.GraphDef.GetNodes(ai);
                EntityManager.RemoveComponent<ECAIDirty>(entity);
            }).WithStructuralChanges().Run();
        }

        public static void SetDirty(Node ai)
        {
            var entity  = ai.Entity;
            var em      = Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager;
            // Adding the tag marks the node for the next update of this system.
            em.AddComponent<ECAIDirty   >(entity);
        }
    }
}
