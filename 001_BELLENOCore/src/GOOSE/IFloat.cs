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

        /// <summary>
        /// The variable as the graph's tasks read it: a fixed number or a reference into the
        /// graph entity's float buffer.
        /// </summary>
        public FloatBlittable GetValue(GraphDefinition graph) => GetBlittable();

        /// <summary>
        /// The event the variable raises; a float variable raises none of its own.
        /// </summary>
        public StaticString Event => null;

        /// <summary>
        /// Logs a warning naming the variable when it is neither a number nor linked to a graph
        /// variable.
        /// </summary>
        public void Validate(GraphDefinition context, string name, bool withRuntimeLog)
        {
            if (IsNullOrEmpty())
                BELLENO.Core.Logging.Log.Warning(context, BELLENO.Core.Logging.LogChannels.GOOSE, $"{context?.Name}: {name} is not set");
        }
    }
}
