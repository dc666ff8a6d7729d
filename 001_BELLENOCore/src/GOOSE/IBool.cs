using BELLENO.Core.Entities;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// A bool graph variable, fixed (StaticBool) or read from the graph (DynamicBool).
    /// </summary>
    public interface IBool : IVar<bool>
    {
        /// <summary>
        /// The blittable form of this variable, for baking into task buffer elements.
        /// </summary>
        public BoolBlittable GetBlittable() => this is IBlittable<BoolBlittable> dynamicVar ? dynamicVar.CreateBlittable() : ((StaticBool)this).CreateBlittable();

        /// <summary>
        /// Writes this variable's blittable form into the element's field of the graph being baked.
        /// </summary>
        public void AppendComponent(ref BoolBlittable blittable, Graph graph) => blittable = GetBlittable();

        public void CreateBlittable(ref BoolBlittable blittable) => blittable = GetBlittable();
    }
}
