/*
 * ECS system that, on each update, adds ArtefactManager's ValuationMultiplier to the Attributes of
 * every entity that has an ECArtefact component. The work runs synchronously on the calling
 * thread.
 */
using BELLENO.Core;
using Unity.Entities;
using Unity.Profiling;

namespace JALTETOR
{
    public partial class ESArtefactValuation : SystemBase
    {
        private ProfilerMarker _profilerMarker;

        protected override void OnCreate()
        {
            _profilerMarker = new ProfilerMarker(GetType().FullName);
        }

        protected override void OnUpdate()
        {
            var multiplier = BELLENO.Core.World.Active.GameSystems.Get<ArtefactManager>().ValuationMultiplier;

            // Run executes the loop at once; the component holds a managed item reference.
            Entities.ForEach((ref ECArtefact artefact) =>
            {
                artefact.item.Attributes.Modify(multiplier);
            }).Run();
        }
    }
}
