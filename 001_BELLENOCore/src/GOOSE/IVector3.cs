using BELLENO.Core.Entities;
using Unity.Mathematics;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A float3 graph variable, fixed (StaticVector3) or read from the graph (DynamicVector3).
    /// </summary>
    public interface IVector3 : IVar<float3>
    {
        /// <summary>
        /// The blittable form of this variable, for baking into task buffer elements.
        /// </summary>
        public Vector3Blittable GetBlittable() => this is IBlittable<Vector3Blittable> dynamicVar ? dynamicVar.CreateBlittable() : ((StaticVector3)this).CreateBlittable();

        /// <summary>
        /// Writes this variable's blittable form into the element's field of the graph being baked.
        /// </summary>
        public void AppendComponent(ref Vector3Blittable blittable, Graph graph) => blittable = GetBlittable();

        public void CreateBlittable(ref Vector3Blittable blittable) => blittable = GetBlittable();

        /// <summary>
        /// Adds the variable to the graph being baked; a vector variable needs nothing beyond its
        /// blittable form, which the task element holds.
        /// </summary>
        public void AppendBlittable(Graph graph) { }
    }
}
