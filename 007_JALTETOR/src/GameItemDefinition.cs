using System;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// The data asset of one placeable game item: its prefab, icon, price, flags and interaction table.
    /// </summary>
    public partial class GameItemDefinition : ScriptableObjectWithID
    {
        public GameItemFlags _flags;

        public UnityEngine.AI.NavMeshObstacleShape _navMeshObstacleShape;

        public string InternalName;

        public int RealPrice;

        public float Prestige;

        public GameObject Prefab;

        public AssetReferenceT<GameObject> PrefabReference;

        public AssetReferenceAtlasedSprite Icon;

        public Sprite HudImageAsync;

        public Rect HudImageUVAsync;

        public GameItemUpgradeDefinition[] Upgrades;

        public ItemSpawnLimitCategory SpawnLimitCategory;

        public bool HasCollision;

        public bool IsColliderPrecise;

        public bool IsHittable;

        public bool IsDoor;

        public bool IsHalfWallWindow;

        public bool IsProceduralRoad;

        public bool IsAlwaysUnlocked;

        public bool InheritPropertiesFromProps;

        public bool ExemptFromClimateControl;

        public bool HasPreserveOnDeconstructional;

        public bool NeedsUpdating;

        public uint TEMPSortOrder;

        /// <summary>
        /// Both bounds default to one by one, so an item left unset accepts only a 1x1 footprint.
        /// </summary>
        [SerializeField]
        private Vector2Int _minTileDimension = Vector2Int.one;

        [SerializeField]
        private Vector2Int _maxTileDimension = Vector2Int.one;

        /// <summary>
        /// The same value as the inherited ID.
        /// </summary>
        public long Id => ID;

        /// <summary>
        /// Falls back to the asset name when no internal name is set.
        /// </summary>
        public string DebugName => string.IsNullOrEmpty(InternalName) ? name : InternalName;

        /// <summary>
        /// True when a tile footprint of the given size lies within the item's allowed dimensions.
        /// </summary>
        public bool IsValidTileDimension(int width, int depth)
        {
            // Bounds are inclusive, x limits width and y limits depth. With min (1,1) and max
            // (2,3), width 2 and depth 3 pass, but width 3 fails.
            return width >= _minTileDimension.x && width <= _maxTileDimension.x
                && depth >= _minTileDimension.y && depth <= _maxTileDimension.y;
        }
    }
}
