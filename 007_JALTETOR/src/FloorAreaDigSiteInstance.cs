using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The floor area of a dig site.
    /// </summary>
    public class FloorAreaDigSiteInstance : FloorAreaInstance
    {
        public FloorAreaDigSiteInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
            : base(context, savedID)
        {
        }
    }
}
