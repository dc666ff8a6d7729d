using System.Collections.Generic;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary> The tiles a building's floors are drawn with, and the effects played while building. </summary>
    public class BuildingTilesetDefinition
    {
        /// <summary> An effect prefab reference; valid once its asset is loaded. </summary>
        public class EffectReference : AssetReference
        {
            public bool _isValid => Asset != null;
        }

        public EffectReference _floorBoundingTilePlotEffectRef;
        public EffectReference _floorBoundingTileConstructionEffectRef;
        public Dictionary<int, FloorStaggeredTileDefinition> _floorStaggeredTileDefs = new Dictionary<int, FloorStaggeredTileDefinition>();
    }
}
