/*
 * Wraps a child GameObject that carries a MeshRenderer and builds wall geometry for it from tile
 * attributes. A rebuild flows from Build to OnTileAttributesChanged, which runs
 * GenerateMeshGeometry with the current Attributes and no WallClip and then calls
 * ApplyMeshGeometry. BuildForRenovation takes the same path, and Reset goes to
 * ResetMeshAndGeometry. The vertex, normal, UV, triangle and clipping buffers are static, so every
 * instance shares one set, and each build starts from whatever the previous build left in them.
 */
using I2.Loc;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Grid;
using BELLENO.Core.Maths;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;

namespace JALTETOR
{
    public class WallMeshRenderer : MustCallDestroy
    {
        public enum WallsPendingDestructionBehaviour
        {
            None,
            Exclude,
            Exclusive,
        }

        /// <summary>
        /// Returns the static vertex list rather than a per-instance one, so every renderer reads
        /// the same contents through this property.
        /// </summary>
        public List<Vector3> Vertices => _vertices;

        public WallsPendingDestructionBehaviour PendingDestructionBehaviour { get; set; }

        public bool UseCachedVertices { get; private set; }

        private bool CachedVerticesDirty { get; set; }

        public bool NoCornersAdjoiningNeighbours { get; set; }

        public bool IgnoreWallClipping { get; set; }

        public List<WallMesh> WallMeshes => _wallMesh;

        public Mesh Mesh => _mesh;

        public readonly GameObject GameObject;
        public readonly MeshRenderer MeshRenderer;
        private readonly UnityEngine.Mesh _mesh;
        /// <summary>
        /// These working buffers are static, so their contents belong to whichever instance wrote
        /// them last; two renderers must not generate geometry at the same time.
        /// </summary>
        private static List<UnityEngine.Vector3> _vertices;
        private static List<UnityEngine.Vector3> _normals;
        private static List<UnityEngine.Vector2> _uvs;
        private static List<int>[] _triangles;
        private static List<UnityEngine.Vector3> _verticesCached;
        private static ClipTrianglePlane.Input _clipInput;
        private static ClipTrianglePlane.Result _clipResult;
        private static ClipTrianglePlane.Input _clipInput2;
        private static ClipTrianglePlane.Result _clipResult2;
        private static List<WallClip.ClipArea> _clipAreasCache;
        private Material[] _materials;
        private Material[] _originalMaterials;
        private List<WallMesh> _wallMesh;
        private bool _ignoreNeighbourWalls;
        private AsyncOperationHandle<Material> _overrideMaterialAsyncOperationHandle;

        /// <summary> The materials the wall submeshes are drawn with. </summary>
        public Material[] _wallMaterialSet;

        /// <summary>
        /// Leaves the readonly GameObject and MeshRenderer null, so an instance made this way has
        /// no object or renderer to draw with.
        /// </summary>
        public WallMeshRenderer()
        {
        }

        public WallMeshRenderer(string name, Transform parent)
        {
            GameObject = new GameObject(name);
            // Passing false keeps the new object's local position, rotation and scale as they are,
            // placing it relative to the parent instead of preserving its world pose.
            GameObject.transform.SetParent(parent, false);
            MeshRenderer = GameObject.AddComponent<MeshRenderer>();
        }

        /// <summary>
        /// Uses the container's transform as the parent, so container must be non-null; the
        /// argument order is the reverse of the other constructor.
        /// </summary>
        public WallMeshRenderer(GameObject container, string name) : this(name, container.transform)
        {
        }

        public override void Destroy()
        {
        }

        public void SetStyle(WallVisualData wallVisualData, bool exterior, bool ignoreNeighbourWalls = false)
        {
        }

        public void SetStyle(AssetReferenceT<GameObject> wallReference, Vector3 wallScale, bool exterior, ECornerStyle cornerStyle = ECornerStyle.Chamfer, float cornerSize = 0f, bool ignoreNeighbourWalls = false)
        {
        }

        public void SetOverrideMaterial(AssetReferenceT<Material> material)
        {
        }

        /// <summary>
        /// Returns default(CornerType) for every combination of tile and tileDiag.
        /// </summary>
        private static CornerType CalculateCorner(bool tile, bool tileDiag)
        {
            return default(CornerType);
        }

        public void SetUseCachedVertices(bool bUse)
        {
        }

        public void SetCachedVerticesDirty(bool bSet)
        {
        }

        public void ClearCachedVertices()
        {
        }

        public void GenerateMeshGeometry(TileAttributeArray attributes, WallClip wallClip)
        {
        }

        public void GenerateMeshGeometry(TileAttributeArray attributes, WallClip wallClip, List<WallMesh> wallMesh, [Optional] TileAttributeArray attributesFootprint)
        {
        }

        public void AddInternalWallsSharedWithNoVisualExteriorAreas(FloorAreaInstance floorArea)
        {
        }

        public void AddExternalWallsSharedWithNoVisualExteriorAreas(FloorAreaInstance floorArea)
        {
        }

        public void ApplyMeshGeometry()
        {
        }

        public void ResetMeshAndGeometry()
        {
        }

        private void AddWallMesh(Vector3 origin, GridDirection direction, bool adjacentL, bool adjacentDiagL, bool adjacentR, bool adjacentDiagR, bool wallL, bool wallR, WallClip wallClip)
        {
        }

        private void AddWallMesh(Vector3 origin, GridDirection direction, CornerType leftCorner, CornerType rightCorner, WallClip wallClip)
        {
        }

        private static void ClipResultTriangles(int subMesh, WallClip.ClipArea clippedArea)
        {
        }

        private static void AddTriangles(int subMesh, ClipTrianglePlane.Result clipResult)
        {
        }

        /// <summary> Height of the walls built from the tile attributes. </summary>
        public float Height { get; set; }

        /// <summary> The tiles the walls are built around. </summary>
        public TileAttributeArray Attributes { get; set; }

        /// <summary> The construction effect played on the walls. </summary>
        public WallCorners.WallEffectSettings WallEffect { get; } = new WallCorners.WallEffectSettings();

        /// <summary> Rebuilds the wall geometry from <see cref="Attributes"/>. </summary>
        public void OnTileAttributesChanged()
        {
            // Passes null as the WallClip argument, and geometry generation runs before
            // ApplyMeshGeometry.
            GenerateMeshGeometry(Attributes, null);
            ApplyMeshGeometry();
        }

        /// <summary> Rebuilds the walls from the tiles, offset by the given amount. </summary>
        public void Build(Mesh content, Mesh previousContent, TileAttributeArray tiles, Vector3 offset)
        {
            // Only tiles is used here: it is stored in Attributes before the rebuild, which reads
            // from that property; content, previousContent and offset are not read.
            Attributes = tiles;
            OnTileAttributesChanged();
        }

        public void BuildForRenovation(AreaDataEntry area, ChunkDataEntry chunk, Mesh content, Mesh previousContent, TileAttributeArray tiles, Vector3 offset)
        {
            // area and chunk are not read; the call is identical to Build with the remaining
            // arguments.
            Build(content, previousContent, tiles, offset);
        }

        public void UpdateMaterials()
        {
        }

        public void Reset()
        {
            // Delegates entirely to ResetMeshAndGeometry.
            ResetMeshAndGeometry();
        }
    }
}
