using System.Collections.Generic;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// A list of track definitions.
    /// </summary>
    public class TrackListList : ScriptableObjectWithID
    {
        public List<TrackDefinition> TrackDefinitions = new List<TrackDefinition>();
    }
}
