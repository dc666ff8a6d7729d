/*
 * Starts a medical care action. Each entity carrying ECActionMedicalCare and ECAction has its
 * graph looked up by action type and its node logged, then both components are queued for removal
 * on the supplied command buffer. ECActionCleanup is added only on a server world. A shared start
 * delegate that marks the care complete is also installed.
 */
using Unity.Entities;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using Unity.Transforms;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Assertions;

namespace JALTETOR
{
    public partial class ESActionMedicalCareStart : ESActionStartSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        protected override void Update(EntityCommandBuffer ecb)
        {
            GraphDatabase graphDatabase = Graphs;
            // ??= sets the delegate only while it is null, so later updates keep whichever
            // delegate is already assigned.
            ECActionMedicalCare.startActionDelegate ??= (Entity characterEntity, ref ECActionMedicalCare data) =>
            {
                data.medicalCareComplete = true;
            };

            Entities
                .WithStructuralChanges()
                .WithName("ESActionMedicalCareStart")
                .ForEach((Entity actionEntity, ref ECActionMedicalCare actionData, ref ECAction action) =>
                {
                    if (graphDatabase.GetGraphFromActionType(action.Type, out ECGraphComponent graphComponent))
                    {
                        Entity actionCharacter = action.CharacterEntity;

                        GraphUtils.LogNode(graphComponent.blackboard, action.Type.ToString(), graphComponent.actionEntity, this.EntityManager);

                        // Once the buffer plays back, the entity no longer matches this query, so
                        // the start step runs once per action.
                        ecb.RemoveComponent(actionEntity, new ComponentTypes(
                            typeof(ECActionMedicalCare),
                            typeof(ECAction)
                        ));

                        if (this.World.IsServer())
                        {
                            ecb.AddComponent(actionEntity, new ECActionCleanup());
                        }
                    }
                    else
                    {
                        // When no graph is found, both components stay, so the entity is picked up
                        // again on the next update.
                        UnityEngine.Debug.LogError("Failed to GetGraphFromActionType");
                    }
                }).Run();
        }
    }
}
