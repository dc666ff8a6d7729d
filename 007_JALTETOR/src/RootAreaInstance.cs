using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The floor area at the root of a level, that every other area sits in.
    /// </summary>
    public class RootAreaInstance : FloorAreaInstance
    {
        public RootAreaInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
            : base(context, savedID)
        {
        }
    }
}
