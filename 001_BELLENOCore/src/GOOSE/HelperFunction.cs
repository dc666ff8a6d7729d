using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Shared reads and writes of graph variables for the task systems: a bound variable is read
    /// from or written to its buffer, an unbound one gives the fallback.
    /// </summary>
    public static class HelperFunction
    {
        public static float GetValueFromVariableFloat(FloatBlittable variable, float fallback, DynamicBuffer<EDBFloat> floatVars)
        {
            return variable.IsNotNull ? variable.GetIn(in floatVars) : fallback;
        }

        public static Vector3 GetValueFromVariableVector3(Vector3Blittable variable, Vector3Blittable fallback, DynamicBuffer<EDBVector3> vector3Vars)
        {
            return variable.IsNotNull ? variable.GetIn(in vector3Vars) : fallback.StaticValue;
        }

        /// <summary>
        /// Where the entity the variable holds stands; the fallback while none is linked.
        /// </summary>
        public static Vector3 GetValueFromVariableVector3(EntityBlittable variable, Vector3Blittable fallback, DynamicBuffer<EDBVector3> vector3Vars)
        {
            BlittedEntity? entity = variable.Blitted;
            return entity.HasValue ? (Vector3)entity.Value.RootPosition : (Vector3)fallback.StaticValue;
        }

        /// <summary>
        /// The task at idxInGraph failed with the given error code (0 for none): the graph takes its
        /// state's fail transition, and is in error for a non-zero code.
        /// </summary>
        public static void SetControlTaskError(byte errorCode, EDBControlTask control, ref ECGraph graph, int idxInGraph)
        {
            graph.CurrentTaskIndex = idxInGraph;
            graph.TransitionTo(false);
            graph.IsError = errorCode != EDBControlTask.ERROR_NONE;
        }

        /// <summary>
        /// The task at idxInGraph did its work: the graph takes its state's success transition, unless
        /// the task keeps running once complete.
        /// </summary>
        public static void SetControlTaskRunning(EDBControlTask control, ref ECGraph graph, int idxInGraph, bool keepRunningIfComplete)
        {
            graph.CurrentTaskIndex = idxInGraph;
            if (!keepRunningIfComplete)
                graph.TransitionTo(true);
        }

        public static void SetValueBlittableVector3(Vector3Blittable variable, Vector3 value, DynamicBuffer<EDBVector3> vector3Vars)
        {
            if (variable.IsNotNull)
                variable.SetIn(ref vector3Vars, (float3)value);
        }
    }
}
