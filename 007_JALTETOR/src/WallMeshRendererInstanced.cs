/*
 * Renders walls with instanced meshes, storing an array of transform matrices for each mesh. The
 * style comes either from a WallVisualData bundle or from a single wall prefab reference with a
 * corner style and size. Building takes tile attributes and a wall clip, and the corner for each
 * side is expressed as a CornerType. An override material can be loaded through Addressables.
 */
using UnityEngine;
using BELLENO.Core.Grid;
using System.Collections.Generic;
using BELLENO.Core.Utils;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class WallMeshRendererInstanced : MustCallDestroy
    {
        public readonly MeshRendererInstancedComponent RendererComponent;
        private Material[] _materials;
        private Material[] _originalMaterials;
        private List<WallMesh> _wallMesh;
        public WallMeshRenderer.WallsPendingDestructionBehaviour PendingDestructionBehaviour { get; set; }
        private bool _ignoreNeighbourWalls;
        
        /// <summary>
        /// Keyed by mesh; each entry holds the Matrix4x4 transforms for the placements of that
        /// mesh.
        /// </summary>
        private Dictionary<Mesh, Matrix4x4[]> _meshes;
        /// <summary>
        /// Handle of the Addressables load for the override material, kept as a field so it
        /// outlives the call that starts the load.
        /// </summary>
        private AsyncOperationHandle<Material> _overrideMaterialAsyncOperationHandle;

        public bool NoCornersAdjoiningNeighbours { get; }
        public override void Destroy()
        {
        }

        public void SetStyle(WallVisualData wallVisualData, Vector3 wallScale, bool exterior,
            bool ignoreNeighbourWalls = false)
        {
        }

        /// <summary>
        /// With only the wall prefab given, the defaults produce a Chamfer corner of size 0.
        /// </summary>
        public void SetStyle(AssetReferenceT<GameObject> wallReference, Vector3 wallScale, bool exterior,
            ECornerStyle cornerStyle = ECornerStyle.Chamfer, float cornerSize = 0f, bool ignoreNeighbourWalls = false)
        {
        }

        public void Build(TileAttributeArray attributes, WallClip wallClip)
        {
        }

        private void GenerateMeshBuild(TileAttributeArray attributes, WallClip wallClip)
        {
        }

        public void ApplyMeshGeometry()
        {
        }

        public void SetClipFacingCamera(bool enabled)
        {
        }

        /// <summary>
        /// Takes raw neighbour flags for each side (adjacent, diagonal and wall) instead of
        /// resolved corners; workingMeshes gathers transforms per mesh in growable lists.
        /// </summary>
        private void AddWallMesh(Vector3 origin, GridDirection direction, bool adjacentL, bool adjacentDiagL, bool adjacentR,
            bool adjacentDiagR, bool wallL, bool wallR, WallClip wallClip, Dictionary<Mesh, List<Matrix4x4>> workingMeshes)
        {
        }

        private void AddWallMesh(Vector3 origin, GridDirection direction, CornerType leftCorner, CornerType rightCorner, 
            WallClip wallClip, Dictionary<Mesh, List<Matrix4x4>> workingMeshes)
        {
        }

        /// <summary>
        /// Maps a neighbour-tile flag and its diagonal flag to a single CornerType.
        /// </summary>
        private static CornerType CalculateCorner(bool tile, bool tileDiag)
        {
            return default(CornerType);
        }

        public void SetOverrideMaterial(AssetReferenceT<Material> material)
        {
        }

        public void SetAllowShadows(bool set)
        {
        }

        public void ResetMeshAndGeometry()
        {
        }
    }
}
