using Unity.Entities;
using BELLENO.Core;
using BELLENO;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public class ESActionEventsEnd : ESActionEndSystem, ISystemDebugPauseWithGame
    {
        /// <summary>
        /// Unlike the start stage, this has no Time or Coordinate check, so player-driven actions
        /// also run their graph when they end.
        /// </summary>
        protected override void Update(EntityCommandBuffer ecb)
        {
            //We have to dereference Graphs outside of the job scope so we can pass them in
            GraphDatabase gd = Graphs;
            GameEvents events = GameEntity.GetComponentData<GameEvents>(GameEnterSystem.PlayingModeGameEntity);
            //Spin through the action entities, then call into the action listener with the action graph
            Entities.ForEach((Entity actionEntity, ref ECAction action) =>
            {
                ref GraphDefinition g = ref gd.GetGraphReference(action.ActionGraph);
                events.ExecuteECBAction(actionEntity, ecb, ref g);
            }).WithAll<ECActionEvents>().WithoutBurst().WithStructuralChanges().Run();
        }
    }
}
