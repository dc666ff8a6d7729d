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

        public static void SetValueBlittableVector3(Vector3Blittable variable, Vector3 value, DynamicBuffer<EDBVector3> vector3Vars)
        {
            if (variable.IsNotNull)
                variable.SetIn(ref vector3Vars, (float3)value);
        }
    }
}
