/*
 * Describes a task that reads a named blackboard variable from a target entity and stores it into
 * one of five typed outputs. The element keeps the target, the variable's runtime hash and one
 * output slot per supported type, with Type saying which slot holds the real destination. When
 * baked, the definition converts only the slot that matches Type and leaves the other four at
 * their default blittable values. Validation reports a type mismatch when an output for a
 * different type is assigned, or when Type is none of the five handled values.
 */
using System;
using JALTETOR;
using BELLENO;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using I2.Loc;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using Unity.Properties;
using UnityEngine;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine.Assertions;
using UnityEngine.Profiling;
using Vector3 = UnityEngine.Vector3;

namespace JALTETOR
{
    [System.Serializable]
    public struct EDBTaskGetBlackboardVariable : ITaskComponent, IBufferElementData, IComponentTimer
    {
        #region DATA
        public VarType Type;

        public EntityBlittable Target;

        /// <summary>
        /// Filled from Name.RuntimeHash during baking, so the variable is identified by this hash
        /// rather than by its text.
        /// </summary>
        public int VariableHash;

        public IntBlittable StoreToInt;

        public FloatBlittable StoreToFloat;

        public Vector3Blittable StoreToVector3;

        public EntityBlittable StoreToEntity;

        public BoolBlittable StoreToBool;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete { get { return false; } }
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
        #endregion DATA
    }

    [Serializable]
    public class TaskGetBlackboardVariableDefinition : TaskDefinition<EDBTaskGetBlackboardVariable>
    {
        [SerializeReference]
        public DynamicEntity Target;
        [SerializeReference] public StaticString Name;

        public VarType Type;

        [SerializeReference] 
        public DynamicInt StoreToInt;

        [SerializeReference] 
        public DynamicFloat StoreToFloat;

        [SerializeReference] 
        public DynamicVector3 StoreToVector3;

        [SerializeReference] 
        public DynamicEntity StoreToEntity;

        [SerializeReference] 
        public DynamicBool StoreToBool;

        /// <summary>
        /// These five flags are mutually exclusive, since each compares the same Type against a
        /// different value; at most one is true.
        /// </summary>
        private bool _isInt => Type == VarType.Int;

        private bool _isFloat => Type == VarType.Float;

        private bool _isVector3 => Type == VarType.Vector3;

        private bool _isEntity => Type == VarType.Entity;

        private bool _isBool => Type == VarType.Bool;

        public override void CreateBlittable(ref EDBTaskGetBlackboardVariable element, GraphDefinition graphDefinition)
        {
            // Target is converted for every Type, but only the matching output is; for example
            // with Type Bool only StoreToBool.CreateBlittable is called, and StoreToInt,
            // StoreToFloat, StoreToVector3 and StoreToEntity become new default blittables.
            element = new EDBTaskGetBlackboardVariable()
            {
                DefinitionUID = DefinitionUID,
                IdxInGraph = IdxInGraph,
                Type = Type,
                Target = Target.CreateBlittable(),
                VariableHash = Name.RuntimeHash,
                StoreToInt = _isInt ? StoreToInt.CreateBlittable() : new IntBlittable(),
                StoreToFloat = _isFloat ? StoreToFloat.CreateBlittable() : new FloatBlittable(),
                StoreToVector3 = _isVector3 ? StoreToVector3.CreateBlittable() : new Vector3Blittable(),
                StoreToEntity = _isEntity ? StoreToEntity.CreateBlittable() : new EntityBlittable(),
                StoreToBool = _isBool ? StoreToBool.CreateBlittable() : new BoolBlittable()
            };
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // The value 2 marks a failure and 0 a pass. The branch for the current Type checks
            // only the four other outputs: with Type Float, StoreToFloat set and StoreToBool also
            // set gives 2, while StoreToFloat alone gives 0. A Type matching none of the five
            // flags falls to the final 2.
            int matches = _isInt ? (StoreToFloat != null || StoreToVector3 != null || StoreToEntity != null || StoreToBool != null ? 2 : 0) :
                _isFloat ? (StoreToInt != null || StoreToVector3 != null || StoreToEntity != null || StoreToBool != null ? 2 : 0) :
                _isVector3 ? (StoreToInt != null || StoreToFloat != null || StoreToEntity != null || StoreToBool != null ? 2 : 0) :
                _isEntity ? (StoreToInt != null || StoreToFloat != null || StoreToVector3 != null || StoreToBool != null ? 2 : 0) :
                _isBool ? (StoreToInt != null || StoreToFloat != null || StoreToVector3 != null || StoreToEntity != null ? 2 : 0) : 2;

            // The error is registered against this definition in the graph context, with one
            // message for every failing case.
            if (matches == 2)
            {
                context.RegisterError(this, "type mismatch.");
            }
        }
    }
}
