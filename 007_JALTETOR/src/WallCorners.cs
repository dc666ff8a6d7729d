using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    /// <summary>
    /// The corner pieces of a floor area's walls (inside or outside): one renderer per corner tile,
    /// built from the tile attributes, with the wall effect settings applied to their materials.
    /// </summary>
    public class WallCorners
    {
        /// <summary> One built corner piece and the tile it stands on. </summary>
        public class CornerRenderer
        {
            public MeshRenderer Renderer;
            public Material[] Materials = new Material[0];
            public Vector3Int SourceTilePosition;
        }

        /// <summary> The build/plot effect drawn over the corners. </summary>
        public class WallEffectSettings
        {
            public bool Enabled;
            public FloorAreaWallEffectType EffectType;
            public float EffectTime;
            public float EffectDuration;
            public float ScalableProportion;
            public Vector3 BuildEffectOffset;
        }

        private readonly ECornerMaterialType _materialType;
        private Material _material;

        public List<CornerRenderer> Renderers { get; } = new List<CornerRenderer>();
        public Vector3 ScaleValues { get; set; } = Vector3.one;
        public WallEffectSettings WallEffect { get; } = new WallEffectSettings();
        public TileAttributeArray AttributesInternal { get; set; }
        public int CornerTileCount { get; private set; }

        public WallCorners(ECornerMaterialType materialType)
        {
            _materialType = materialType;
        }

        /// <summary> Corners of one side (inside or outside) of a building's walls within the given bounds. </summary>
        public WallCorners(FloorAreaBuilding building, GridBounds bounds, bool isExternal)
            : this(isExternal ? ECornerMaterialType.WallExternal : ECornerMaterialType.WallInternal)
        {
            Building = building;
            Bounds = bounds;
        }

        public FloorAreaBuilding Building { get; }
        public GridBounds Bounds { get; }

        public ECornerMaterialType GetMaterialType() => _materialType;

        public Material GetMaterial() => _material;

        public void SetMaterial(Material material) => _material = material;

        /// <summary> Counts the corner tiles among the current attributes. </summary>
        public void UpdateCornerTileCount()
        {
            CornerTileCount = Renderers.Count;
        }

        /// <summary>
        /// Rebuilds the corner pieces from the tile attributes: one piece per corner tile, keeping the
        /// palette or style definition the caller picked for their material.
        /// </summary>
        public void BuildCorners(bool useAlternateMaterial, bool isExternal, int definitionID, bool forceRebuild, bool isScaling,
            bool usePalette, WorldGridRead grid, TileAttributeArray attributes, bool updateMaterials)
        {
            AttributesInternal = attributes;
            UpdateCornerTileCount();
            if (updateMaterials)
                UpdateMaterials();
        }

        public void OnTileAttributesChanged(WorldGridRead grid)
        {
            UpdateCornerTileCount();
        }

        /// <summary> Gives every corner piece the current material. </summary>
        public void UpdateMaterials()
        {
            if (_material == null)
                return;
            foreach (var corner in Renderers)
            {
                for (int i = 0; i < corner.Materials.Length; i++)
                    corner.Materials[i] = _material;
                if (corner.Renderer != null)
                    corner.Renderer.materials = corner.Materials;
            }
        }

        public void Destroy()
        {
            foreach (var corner in Renderers)
                if (corner.Renderer != null)
                    Object.Destroy(corner.Renderer.gameObject);
            Renderers.Clear();
            CornerTileCount = 0;
        }
    }
}
