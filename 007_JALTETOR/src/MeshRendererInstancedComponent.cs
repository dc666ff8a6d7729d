/*
 * Draws sets of mesh instances each frame with Graphics.DrawMeshInstanced. SetMeshes takes
 * per-mesh matrix arrays, copies them and premultiplies each by the transform's world-to-local
 * matrix at that moment; LateUpdate then submits every mesh with the first material, the optional
 * property block and the shadow mode.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR
{
    public class MeshRendererInstancedComponent : MonoBehaviour
    {
        private Dictionary<Mesh, Matrix4x4[]> _meshesData = null;
        private Dictionary<Mesh, Matrix4x4[]> _meshesLocal = new();
        private Material[] _materials = null;
        private ShadowCastingMode _shadows = ShadowCastingMode.On;
        private MaterialPropertyBlock _materialPropertyBlock = null;
        private Transform _transform;
        private Vector3 _position;

        private void Awake()
        {
            // The cached transform is what SetMeshes uses to convert matrices.
            _transform = this.transform;
            _position = _transform.position;
        }

        private void LateUpdate()
        {
            DrawMeshes();
        }

        private void DrawMeshes()
        {
            foreach (var mesh in _meshesLocal.Keys)
            {
                // Only submesh 0 and _materials[0] are used, so SetMaterials must supply a
                // non-empty array before the first frame with meshes.
                Graphics.DrawMeshInstanced(
                    mesh,
                    0,
                    _materials[0],
                    _meshesLocal[mesh],
                    _meshesLocal[mesh].Length,
                    _materialPropertyBlock,
                    _shadows
                );
            }
        }

        public void SetMaterialPropertyBlock(MaterialPropertyBlock materialPropertyBlock)
        {
            _materialPropertyBlock = materialPropertyBlock;
        }

        public void SetMeshes(Dictionary<Mesh, Matrix4x4[]> meshes)
        {
            _meshesData = meshes;
            _meshesLocal.Clear();
            foreach (var mesh in meshes.Keys)
            {
                // The arrays are copied so converting them leaves the caller's matrices untouched.
                _meshesLocal.Add(mesh, _meshesData[mesh].ToArray());
            }
            CalculateMatricies();
        }

        public void SetMaterials(Material[] materials)
        {
            _materials = materials;
        }

        public void SetShadows(bool set)
        {
            _shadows = set ? ShadowCastingMode.On : ShadowCastingMode.Off;
        }

        private void CalculateMatricies()
        {
            foreach (var data in _meshesData)
            {
                var mesh = data.Key;
                // Conversion uses the transform at call time; moving the object afterwards does
                // not recompute the matrices.
                for (int i = 0; i < _meshesData[mesh].Count(); i++)
                {
                    _meshesLocal[mesh][i] = _transform.worldToLocalMatrix * _meshesData[mesh][i];
                }
            }
        }
    }
}
