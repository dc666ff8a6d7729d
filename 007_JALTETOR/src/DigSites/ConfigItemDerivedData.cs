/*
 * Bundles a dig-site discoverable config with its local bounds and footprint tile dimension, and
 * exposes integer sort and footprint-size properties plus a flag for surrounding tiles.
 */
using UnityEngine;

namespace JALTETOR.DigSites
{
    public class ConfigItemDerivedData
    {
        public DigSiteDiscoverableConfig _itemConfig;
        public Bounds _localBounds;
        public int _footprintTileDimension;

        public int SortValue
        {
            get => default;
        }
        
        public int ReqdFootprintSize
        {
            get => default;
        }
        
        public int ReqdFootprintSizeBase
        {
            get => default;
        }
        
        public bool RequiresSurroundTiles
        {
            get => default;
        }
    }
}
