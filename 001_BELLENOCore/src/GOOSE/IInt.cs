using BELLENO.Core.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A int graph variable, fixed (StaticInt) or read from the graph (DynamicInt).
    /// </summary>
    public interface IInt : IVar<int>
    {
        /// <summary>
        /// The blittable form of this variable, for baking into task buffer elements.
        /// </summary>
        public IntBlittable GetBlittable() => this is IBlittable<IntBlittable> dynamicVar ? dynamicVar.CreateBlittable() : ((StaticInt)this).CreateBlittable();

        /// <summary>
        /// Writes this variable's blittable form into the element's field of the graph being baked.
        /// </summary>
        public void AppendComponent(ref IntBlittable blittable, Graph graph) => blittable = GetBlittable();

        public void CreateBlittable(ref IntBlittable blittable) => blittable = GetBlittable();
    }
}
