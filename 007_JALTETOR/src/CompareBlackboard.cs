/*
 * Describes one blackboard variable comparison: the variable name, its value type, an operation,
 * and int, float or bool operands. It converts to a blittable SCompareBlackboard.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
    public class CompareBlackboard : IBlittable<SCompareBlackboard>
    {
        /// <summary>
        /// SerializeReference stores the referenced object polymorphically, and the reference may
        /// be null.
        /// </summary>
        [SerializeReference]
        public StaticString VariableName;

        public VarType VariableType;

        public VarOperation VariableOperation;

        [SerializeReference]
        public IInt ToInt;

        [SerializeReference]
        public IFloat ToFloat;

        [SerializeReference]
        public IBool ToBool;

        public void ValidateDataInternal(ITaskDefinition task, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }

        /// <summary>
        /// Returns a default SCompareBlackboard, so none of the fields above are copied into it.
        /// </summary>
        public SCompareBlackboard CreateBlittable()
        {
            return default(SCompareBlackboard);
        }
    }
}
