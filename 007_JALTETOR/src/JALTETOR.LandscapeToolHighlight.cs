/*
 * Keeps one GameObject with a MeshFilter and a MeshRenderer for a highlight mesh, plus a
 * MeshStreamsCache, a FloorAreaInstance and an Addressables material handle. The mesh is rebuilt
 * either from an anchor, a bool grid and a blend profile, or from a list of cell infos. Show and
 * Hide switch only the renderer.
 */
using System.Collections.Generic;
using BELLENO.Core.Grid;
using BELLENO.Core.Rendering;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Rendering;

namespace JALTETOR
{
    public class LandscapeToolHighlight : MustCallDestroy
    {
        private readonly GameObject _gameObject;
        private readonly MeshFilter _meshFilter;
        private readonly MeshRenderer _meshRenderer;
        private MeshStreamsCache _meshCache;
        private FloorAreaInstance _floorArea;
        private AsyncOperationHandle<Material> _materialOperationHandle;

        /// <summary>
        /// This property is write-only, so callers can replace the floor area but cannot read it
        /// back.
        /// </summary>
        public FloorAreaInstance FloorArea
        {
            set
            {
            }
        }

        public override void Destroy()
        {
        }

        private void OnFloorAreaChanged()
        {
        }

        public void RebuildFloorMesh(GridCoord gridAnchor, GridArray<bool> area,
            LandscapeBlendProfile blendProfile)
        {
        }

        public void RebuildFloorMesh(List<LandscapeUtils.CellInfo> cells)
        {
        }

        public void SetMaterial(AssetReferenceT<Material> material)
        {
        }

        public void Show() => _meshRenderer.enabled = true;

        public void Hide() => _meshRenderer.enabled = false;
    }
}
