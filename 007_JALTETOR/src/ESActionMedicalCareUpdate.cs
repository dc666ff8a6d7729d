/*
 * Watches running medical care actions and completes each one when the character's result no
 * longer matches the value recorded on the action. Lookups for ECMedicalCareInfo, ECGraphComplete
 * and ECGraph are created once in OnCreate and refreshed at the start of each Update. The
 * main-thread loop then resolves each action's character and compares the two values in
 * HasResultChanged. When they differ, it queues ECActionComplete on the command buffer.
 */
using System;
using System.Runtime.CompilerServices;
using Unity.Entities;
using Unity.Jobs;
using Unity.Collections;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Assertions;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    public partial class ESActionMedicalCareUpdate : ESActionUpdateSystem, BELLENO.Core.ISystemDebugPauseWithGame
    {
        private ComponentDataFromEntity<ECMedicalCareInfo> _cfeMedicalCareInfos;
        private ComponentDataFromEntity<ECGraphComplete> _cfeGraphCompletes;
        private ComponentDataFromEntity<ECGraph> _cfeGraphs;

        protected override void OnCreate()
        {
            base.OnCreate();

            _cfeMedicalCareInfos = GetComponentDataFromEntity<ECMedicalCareInfo>();
            _cfeGraphCompletes = GetComponentDataFromEntity<ECGraphComplete>();
            _cfeGraphs = GetComponentDataFromEntity<ECGraph>();
        }

        protected override void Update(EntityCommandBuffer ecb)
        {
            // Lookups must be refreshed before each use, because structural changes since the last
            // update leave them stale.
            _cfeMedicalCareInfos.Update(this);
            _cfeGraphCompletes.Update(this);
            _cfeGraphs.Update(this);

            // Local copies let the ForEach lambda capture the lookups, which it cannot read as
            // fields of the system.
            var graphs = _cfeGraphs;
            var graphCompletes = _cfeGraphCompletes;
            var medicalCareInfos = _cfeMedicalCareInfos;

            Entities.ForEach((Entity actionEntity, in ECActionMedicalCare actionData, in ECAction action) =>
            {
                var characterEntity = GetCharacterEntity(action, ref graphs, ref graphCompletes);
                Assert.AreNotEqual(Entity.Null, characterEntity);

                if (HasResultChanged(characterEntity, actionData, ref medicalCareInfos))
                {
                    Debug.Log($"ACTION : Complete Action {action.Type} Because Success Value {actionData.successValueMin} Changed ");
                    ecb.AddComponent(actionEntity, new ECActionComplete());
                }
            }).WithoutBurst().Run();
        }
		
        /// <summary>
        /// Returns false when the character has no ECMedicalCareInfo. Otherwise it returns true
        /// whenever the values differ, for example an effected value of 3 against a recorded 5.
        /// </summary>
        private static bool HasResultChanged(Entity characterEntity, in ECActionMedicalCare actionData, ref ComponentDataFromEntity<ECMedicalCareInfo> medicalCareInfos)
        {
	        return medicalCareInfos.HasComponent(characterEntity)
		        && medicalCareInfos[characterEntity].effectedSuccessValueMin != actionData.successValueMin;
        }
    }
}
