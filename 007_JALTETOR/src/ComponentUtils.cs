using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Conversions of definition-side graph variables into their baked blittable forms.
    /// </summary>
    public static class ComponentUtils
    {
        /// <summary>
        /// The blittable form of an entity variable; an unset variable gives the default.
        /// </summary>
        public static EntityBlittable ToBlittable(DynamicEntity source, GraphDefinition graph)
        {
            return source != null ? source.CreateBlittable() : default;
        }
    }
}
