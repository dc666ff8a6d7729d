using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> One staggered floor tile of a tileset, with the materials its wall effects blend. </summary>
    public class FloorStaggeredTileDefinition : MonoBehaviour
    {
        public class WallEffectEntry
        {
            public FloorAreaWallEffectType _effectType;
            public Material _material;
        }

        public class BlendEffect
        {
            public List<WallEffectEntry> _wallEffectEntries = new List<WallEffectEntry>();
            public Material _wallEffectMaterial;
            public Material _defaultWallMaterial;
        }

        public BlendEffect _blendEffect = new BlendEffect();
    }
}
