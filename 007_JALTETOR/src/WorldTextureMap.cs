using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A world-sized texture of per-tile values (lighting environment IDs, attribute overlays)
    /// written through a texel map and bound to a shader property.
    /// </summary>
    public class WorldTextureMap
    {
        /// <summary> The texture of world positions that the shaders sample the map with. </summary>
        public class PositionTexture
        {
            public int ShaderParameterID;
        }

        private readonly Dictionary<Vector2Int, int> _lightingTexels = new Dictionary<Vector2Int, int>();
        private readonly List<(float Value, Vector3 Position)> _worldDrawings = new List<(float, Vector3)>();

        public SlidingTexelMap TexelDataArray { get; }
        public PositionTexture WorldPositionTexture { get; }
        public bool Muted { get; private set; }
        public IReadOnlyDictionary<Vector2Int, int> LightingTexels => _lightingTexels;

        public WorldTextureMap(SlidingTexelMap texelDataArray, int shaderParameterID, GameEvents gameEvents)
        {
            TexelDataArray = texelDataArray;
            WorldPositionTexture = new PositionTexture { ShaderParameterID = shaderParameterID };
        }

        public void SetLightingTexelData(Vector2Int tile, int value) => _lightingTexels[tile] = value;

        public void ClearLightingTexelData(Vector2Int tile) => _lightingTexels.Remove(tile);

        public void SetMute(bool mute) => Muted = mute;

        /// <summary> Marks a value at a world position, drawn into the map on the next update. </summary>
        public void DrawTextureToWorld(float value, Vector3 worldPosition) => _worldDrawings.Add((value, worldPosition));

        /// <summary> Draws an attribute's map for the period; the overlay blends between the period's textures. </summary>
        public void DrawTexturesToLerpBetween<TMap, TPeriod, TAttribute>(TMap map, TPeriod period, TAttribute attribute) { }

        public void OnLateUpdate(CampusState campusState) => _worldDrawings.Clear();

        public void OnWriteToNormalizedByteArray(CampusState campusState) { }

        public void UpdateMaterials(int layerMask, EnvironmentSettingsConfig settings, bool selected, bool force) { }

        public void ClearWorldMapTextureFromMipLevel(CampusState campusState)
        {
            _worldDrawings.Clear();
            TexelDataArray?.ResetData();
        }

        public void SaveWorldMapAtCurrentMipLevelToFile(CampusState campusState) { }

        public void Destroy()
        {
            _lightingTexels.Clear();
            _worldDrawings.Clear();
        }
    }
}
