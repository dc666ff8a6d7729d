using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Draws the items fixed to a building's walls in batches, and holds the shader settings
    /// (position, keywords, effect time, tint, scale) applied to all of them.
    /// </summary>
    public class WallItemRenderer
    {
        /// <summary> The items of one wall face of one building visual. </summary>
        public class Renderer
        {
            /// <summary> Which face of the wall the items are on. </summary>
            public class FaceConfig
            {
                public bool InsideFace;
            }

            /// <summary> Items drawn together with one property block. </summary>
            public class Batch
            {
                public MaterialPropertyBlock MaterialPropertyBlock = new MaterialPropertyBlock();
            }

            public FaceConfig RenderableEntityConfig = new FaceConfig();
            public FloorAreaVisualBuilding OwnerFloorAreaVisualBuilding;
            public List<Batch> Batches { get; } = new List<Batch>();
        }

        private readonly GameObject _gameObject = new GameObject("WallItemRenderer");
        private readonly HashSet<string> _enabledKeywords = new HashSet<string>();

        public List<Renderer> Renderers { get; } = new List<Renderer>();
        public MaterialPropertyBlock TempMaterialPropertyBlock { get; } = new MaterialPropertyBlock();
        public Transform transform => _gameObject.transform;

        public Material BaseMaterial { get; private set; }
        public Vector3 WorldPosition { get; private set; }
        public float Time { get; private set; }
        public float UseTileTint { get; private set; }
        public float ScaleY { get; private set; } = 1f;
        public IReadOnlyCollection<string> EnabledKeywords => _enabledKeywords;

        public void ResetShaderProperties()
        {
            _enabledKeywords.Clear();
            Time = 0f;
            UseTileTint = 0f;
            WorldPosition = Vector3.zero;
        }

        public void SetWorldPositionProperty(Vector3 worldPosition) => WorldPosition = worldPosition;

        public void SetShaderKeyword(string keyword, bool enabled)
        {
            if (enabled)
                _enabledKeywords.Add(keyword);
            else
                _enabledKeywords.Remove(keyword);
        }

        public void SetUseTileTintFloatProperty(float value) => UseTileTint = value;

        public void SetTimeProperty(float time) => Time = time;

        public void SetBaseMaterial(Material material) => BaseMaterial = material;

        public void SetScaleY(float scaleY)
        {
            ScaleY = scaleY;
            Vector3 scale = transform.localScale;
            scale.y = scaleY;
            transform.localScale = scale;
        }

        /// <summary> Starts again with one renderer per wall face of the owner. </summary>
        public void Build(FloorAreaVisualBuilding owner, AreaDataEntry areaDataEntry, ChunkDataEntry chunkData)
        {
            Renderers.Clear();
            foreach (bool inside in new[] { true, false })
            {
                var renderer = new Renderer { OwnerFloorAreaVisualBuilding = owner };
                renderer.RenderableEntityConfig.InsideFace = inside;
                renderer.Batches.Add(new Renderer.Batch());
                Renderers.Add(renderer);
            }
        }
    }
}
