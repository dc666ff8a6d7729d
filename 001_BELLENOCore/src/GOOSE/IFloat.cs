using BELLENO.Core.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A float graph variable, fixed (StaticFloat) or read from the graph (DynamicFloat).
    /// </summary>
    public interface IFloat : IVar<float>
    {
        /// <summary>
        /// The blittable form of this variable, for baking into task buffer elements.
        /// </summary>
        public FloatBlittable GetBlittable() => this is IBlittable<FloatBlittable> dynamicVar ? dynamicVar.CreateBlittable() : ((StaticFloat)this).CreateBlittable();

        /// <summary>
        /// Writes this variable's blittable form into the element's field of the graph being baked.
        /// </summary>
        public void AppendComponent(ref FloatBlittable blittable, Graph graph) => blittable = GetBlittable();

        public void CreateBlittable(ref FloatBlittable blittable) => blittable = GetBlittable();

        /// <summary>
        /// Adds the variable to the graph being baked; a float variable needs nothing beyond its
        /// blittable form, which the task element holds.
        /// </summary>
        public void AppendBlittable(Graph graph) { }
    }
}
