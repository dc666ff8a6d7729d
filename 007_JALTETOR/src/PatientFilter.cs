/*
 * Inspector-serialized patient filter by illness, floor area and blackboard comparison.
 * CreateBlittable returns a default PatientFilterBlittable, and ValidateData performs no checks.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
    public class PatientFilter : IBlittable<PatientFilterBlittable>
    {
        /// <summary>
        /// A plain int rather than an enum, so any integer value can be stored here.
        /// </summary>
        public int IllnessFilter;

        [SerializeReference]
        public DynamicEntity_Location WithinFloorArea;

        public bool CompareBlackboard;

        public CompareBlackboard BlackboardValue;

        public PatientFilterBlittable CreateBlittable()
        {
            return default(PatientFilterBlittable);
        }

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
