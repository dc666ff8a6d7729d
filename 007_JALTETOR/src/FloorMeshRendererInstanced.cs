/*
 * Feeds one instanced renderer component a single flat 16-by-16 plane scaled by 16, and releases a
 * held material load handle when destroyed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using BELLENO.Core.Utils;
using BELLENO.Core.Grid;

namespace JALTETOR
{
    public class FloorMeshRendererInstanced : MustCallDestroy
    {
        public readonly MeshRendererInstancedComponent RendererComponent;
        private Dictionary<Mesh, Matrix4x4[]> _meshes = new();
        private Mesh _gridMesh = null;
        private AsyncOperationHandle<Material> _materialAsyncOperationHandle;

        public override void Destroy()
        {
            // Released only when valid, so Destroy is harmless when no material load was started.
            if (_materialAsyncOperationHandle.IsValid())
                _materialAsyncOperationHandle.Release();
        }

        public void UpdateGrid(GridArray<bool> grid)
        {
            BuildMesh();
        }

        private void BuildMesh()
        {
            _meshes.Clear();
            // A new plane mesh is created on each call, and the component copies the matrix array
            // it receives.
            _gridMesh = PrimitiveMeshFactory.PlaneXY(16, 16);

            _meshes.Add(_gridMesh, new Matrix4x4[]
            {
                Matrix4x4.TRS(
                Vector3.zero,
                Quaternion.identity,
                new Vector3(16, 16, 1)
                )
            });

            RendererComponent.SetMeshes(_meshes);
        }
        public void SetGameObjectLocalY(float y)
        {
            FloorAreaVisualUtils.SetGameObjectLocalY(RendererComponent.gameObject, y);
        }
    }
}
