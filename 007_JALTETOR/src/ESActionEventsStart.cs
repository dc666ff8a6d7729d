using Unity.Entities;
using BELLENO.Core;
using BELLENO;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    // Calls into the action listeners
    public class ESActionEventsStart : ESActionStartSystem, ISystemDebugPauseWithGame
    {
        /// <summary>
        /// Runs the action graph once for each scripted action as it starts, using the ECB handed
        /// in by the base system.
        /// </summary>
        protected override void Update(EntityCommandBuffer ecb)
        {
            //We have to dereference these outside of the job scope so we can pass them in
            GraphDatabase gd = Graphs;
            GameEvents events = GameEntity.GetComponentData<GameEvents>(GameEnterSystem.PlayingModeGameEntity);
            //Spin through the action entities, check if they have actionevents on them, then call into the action 
            //listener with the action events graph
            Entities.ForEach((Entity actionEntity, ref ECAction action, ref ECActionEvents actionData) =>
            {
                // If time or coordinate is positive, then we want to run this action, otherwise we want to skip it
                if (!((actionData.Time > 0 || actionData.Coordinate > 0)))
                    return;  // This is a player driven event and therefore doesn't belong here
                // The graph is taken by ref from the database, so gd must stay alive for the whole
                // ForEach.
                ref GraphDefinition g = ref gd.GetGraphReference(actionData.GraphID);
                // Without Burst and with structural changes allowed, because the graph runs
                // managed code through GameEvents.
                events.ExecuteECBAction(actionEntity, ecb, ref g);
            }).WithoutBurst().WithStructuralChanges().Run();
        }
    }
}
