/*
 * Task definition for EDBTaskForceMole. StoreCharacterTo is serialized by reference, so Unity
 * stores it as a managed reference and keeps its runtime subclass.
 */
using System;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR {
    [Serializable]
    public class TaskForceMole : TaskDefinition<EDBTaskForceMole> {
        [SerializeReference]
        public DynamicEntity_Character StoreCharacterTo ;

        public override void CreateBlittable ( ref EDBTaskForceMole element , GraphDefinition graph ) {
        }

        protected override void ValidateDataInternal ( GraphDefinition context , StateDefinition state , bool withRuntimeLog ) {
        }
    }
}
