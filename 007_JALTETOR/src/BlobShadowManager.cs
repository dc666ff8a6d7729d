/*
 * Tracks character positions in a NativeArray and builds blob shadow vertices for them in a
 * Burst-compiled parallel job. The result is drawn through one mesh, MeshFilter and MeshRenderer,
 * using a material loaded asynchronously. A static IsEnabled flag is shared across all instances.
 * Three static profiler markers are named for the steps that update positions, execute the job and
 * apply mesh data.
 */
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR
{
    public class BlobShadowManager : IGameSystemUpdate, IGameSystem
    {
        public static bool IsEnabled;
        private static ProfilerMarker _BlobShadowManager_UpdatePositionsArray_Marker;
        private static ProfilerMarker _BlobShadowManager_ExecuteJob_Marker;
        private static ProfilerMarker _BlobShadowManager_ApplyMeshData_Marker;
        private readonly CharacterManager _characterManager;
        private readonly CampusState _campusState;
        private readonly CursorManager _cursorManager;
        private RenderingConfig _config;
        private AsyncOperationHandle<Material> _loadHandle;
        private Material _material;
        private MeshFilter _meshFilter;
        private MeshRenderer _meshRenderer;
        private Mesh _mesh;
        private NativeArray<Vector3> _positionsList;
        private NativeArray<Vector3> _vertices;
        private void OnMaterialLoadCompleted(AsyncOperationHandle<Material> handle)
        {
        }
        public void Destroy()
        {
        }
        private void CreateMesh()
        {
        }
        public void OnUpdate()
        {
        }
        private void UpdatePositionsList()
        {
        }
        private void StartBuildMeshJob()
        {
        }
        static BlobShadowManager()
        {
        }
        /// <summary>
        /// Each Execute call receives one index from the parallel range; Positions is read-only,
        /// while Vertices stays writable.
        /// </summary>
        [BurstCompile]
        private struct BuildMeshJob : IJobParallelFor
        {
            /// <summary>
            /// Lifting the parallel-for restriction lets Execute write vertex slots other than the
            /// one matching its index, so the job itself must keep writes from different indices
            /// apart.
            /// </summary>
            [NativeDisableParallelForRestriction]
            public NativeArray<Vector3> Vertices;
            [ReadOnly]
            [NativeDisableParallelForRestriction]
            public NativeArray<Vector3> Positions;
            [ReadOnly]
            public float ShadowScale;
            [ReadOnly]
            public float ShadowHeightOffset;
            public void Execute(int index)
            {
            }
        }
    }
}
