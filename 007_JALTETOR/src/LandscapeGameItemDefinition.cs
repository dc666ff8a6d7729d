using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// An item that sets terrain states of the campus when it is placed.
    /// </summary>
    public class LandscapeGameItemDefinition : GameItemDefinition
    {
        public List<LandscapingConfig.TerrainState> TerrainStates = new List<LandscapingConfig.TerrainState>();
    }
}
