using System.Collections.Generic;
using BELLENO.Core.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The floor area of a room.
    /// </summary>
    public class RoomAreaInstance : FloorAreaInstance
    {
        public RoomAreaInstance(EManagedEntityContext context = EManagedEntityContext.Level, int? savedID = default)
            : base(context, savedID)
        {
        }
    }
}
