using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A list of pickupable node definitions.
    /// </summary>
    public class PickupableNodeList : ScriptableObjectWithID
    {
        public List<PickupableNodeDefinition> PickupableNodeDefinitions = new List<PickupableNodeDefinition>();
    }
}
