/*
 * Draws a flat fog quad over a room's floor area and drives its shader values per frame. The
 * definition holds a material, a fade length and a height lift, while each instance keeps its own
 * GameObject, mesh, renderer and floor area. BuildMesh needs the mesh, renderer and floor area set
 * first; it lays four corners at floor height plus the lift, measured from the room origin, then
 * turns the renderer on. Update sends a fresh random UV offset and the current alpha through a
 * property block each frame. AlphaFadeOut ramps alpha down over the fade length and then calls
 * Destroy.
 */
using UnityEngine;
using BELLENO.Core;
using Unity.Mathematics;
using CalviZa;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Properties;

namespace JALTETOR
{
    public class HauntedEffect_FogVFX : HauntedEffect
    {
        [SerializeField] private Material Material;
        [SerializeField] private float AlphaFadeDuration;
        [SerializeField] private float HeightOffset;

        public override HauntedEffect.Instance Create(RoomInstance room, in HauntedEffect.SaveData saveData = null) => new InstanceFogVFX(this, room, saveData);

        private class InstanceFogVFX : Instance
        {
            public InstanceFogVFX(HauntedEffect definition, RoomInstance room, SaveData saveData)
                : base(definition, room, saveData)
            {
                // Holds the definition as the fog type so its serialized fields can be read; the
                // cast yields null if another HauntedEffect type is passed in.
                _definition = definition as HauntedEffect_FogVFX;
            }

            private HauntedEffect_FogVFX _definition;
            private GameObject _gameObject;
            private Mesh _vfxMesh;
            private MeshRenderer _meshRenderer;
            private FloorAreaInstance _floorArea;

            private float _alpha;
            /// <summary>
            /// One block is reused every frame, so per-instance values override the shared material
            /// on this renderer only.
            /// </summary>
            private MaterialPropertyBlock _materialPropertyBlock = new MaterialPropertyBlock();

            private void BuildMesh()
            {
                var boundsMin = _floorArea.Bounds.min;
                var boundsMax = _floorArea.Bounds.max;
                var heightOffset = _definition.HeightOffset;

                var vertices = new Vector3[4];
                // Floor bounds are 2D, so their y becomes world z, and corners are shifted by the
                // room origin: bounds min (12, 8) in a room at origin (10, 5) gives local x 2 and
                // z 3.
                vertices[0] = new Vector3(boundsMin.x - _room.Origin.x, _floorArea.Height + heightOffset, boundsMin.y - _room.Origin.y);
                vertices[1] = new Vector3(boundsMin.x - _room.Origin.x, _floorArea.Height + heightOffset, boundsMax.y - _room.Origin.y);
                vertices[2] = new Vector3(boundsMax.x - _room.Origin.x, _floorArea.Height + heightOffset, boundsMax.y - _room.Origin.y);
                vertices[3] = new Vector3(boundsMax.x - _room.Origin.x, _floorArea.Height + heightOffset, boundsMin.y - _room.Origin.y);

                var indices = new int[6];
                // Two triangles, 0-1-2 and 0-2-3, share the diagonal from corner 0 to corner 2 and
                // together cover the whole rectangle.
                indices[0] = 0;
                indices[1] = 1;
                indices[2] = 2;
                indices[3] = 0;
                indices[4] = 2;
                indices[5] = 3;

                _vfxMesh.vertices = vertices;
                _vfxMesh.triangles = indices;
                _vfxMesh.RecalculateNormals();
                _vfxMesh.RecalculateBounds();
                // The renderer is switched on only after the mesh has its geometry and bounds.
                _meshRenderer.enabled = true;
            }

            public override void Update()
            {
                // A new random offset is sent every frame, so the texture sampling shifts from
                // frame to frame.
                var uvOffset = _room.Random.Value2D();
                _materialPropertyBlock.SetFloat("_UVOffsetX", uvOffset.x);
                _materialPropertyBlock.SetFloat("_UVOffsetY", uvOffset.y);
                _materialPropertyBlock.SetFloat("_Alpha", _alpha);
                _meshRenderer.SetPropertyBlock(_materialPropertyBlock);
            }

            public override void Destroy()
            {
                // Before teardown, a floor area that still exists gets ExcludeFromPlacement OR-ed
                // into its layout, and its other flags are kept.
                if (_floorArea != null && !_floorArea.IsDestroyed)
                    _floorArea.Layout = _floorArea.Layout | FloorAreaLayout.ExcludeFromPlacement;

                base.Destroy();
                GameObject.Destroy(_gameObject);
            }

            private System.Collections.IEnumerator AlphaFadeOut()
            {
                var t = _definition.AlphaFadeDuration;
                while (t > 0f)
                {
                    // Alpha falls linearly from the material's own _Alpha toward zero; with
                    // duration 2 and t at 0.5 it is a quarter of the material value.
                    _alpha = _definition.Material.GetFloat("_Alpha") * (t / _definition.AlphaFadeDuration);
                    t -= Time.deltaTime;
                    yield return null;
                }
                // Teardown runs from inside the coroutine once the last fade step has passed.
                Destroy();
                yield break;
            }

            public override HauntedEffect.SaveData Save()
            {
                return new SaveDataFog();
            }

            private class SaveDataFog : HauntedEffect.SaveData
            {
                public SaveDataFog()
                {
                }
            }
        }
    }
}
