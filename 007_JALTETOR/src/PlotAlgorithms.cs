/*
 * Groups static mesh helpers for boolean and tile-type grids, floor areas and vertex lists, along
 * with Burst-compiled jobs and the small types they share. Each mesh job takes a grid as a
 * NativeArray<bool>, its width and height, a vertex attribute layout and bounds as read-only
 * input, and writes into a Mesh.MeshDataArray. MeshAsyncConstruction bundles such a data array
 * with its JobHandle, a target Mesh and two delegates: one turns the data array into a Mesh, the
 * other receives the finished Mesh. Static scratch lists and one ProfilerMarker per operation live
 * on the class and are shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using BELLENO.Core.Grid;
using Unity.Burst;
using Unity.Collections;
using Unity.Jobs;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The class has no instances, so its static fields below are shared by every call.
    /// </summary>
    public static class PlotAlgorithms
    {
        public static void CopyMesh(Mesh sourceMesh, Mesh destinationMesh) { }

        public static Mesh GenerateBoundaryMeshFromFloorArea(FloorAreaInstance area, float bordserSize = 1f, float gridSize = 2f) => null;

        public static Mesh GenerateMeshFromPlotFloorAreaAndTileType(FloorAreaPlotInstance plot, EPlotTileType plotTileType, float gridSize = 2f) => null;

        public static Mesh GenerateBumpyMeshFromFloorArea(FloorAreaInstance area, ref int numVertices, ref int numTriangles, float gridSize = 2f,
                                                          float maxBumpHeight = 0.25f, float aboveGroundFactor = 1f, float bumpNoiseScale = 10f, float bumpEdgeScale = 0.5f,
                                                          bool subDivideGrid = false) => null;

        /// <summary>
        /// Returns a MeshAsyncConstruction rather than a Mesh, so the caller holds the job handle
        /// and data array until the work is done. outMesh carries [Optional], so callers may leave
        /// it out, and mode falls back to BorderOnly.
        /// </summary>
        public static MeshAsyncConstruction GenerateMeshForGrid(GridArray<bool> grid, [Optional] UnityEngine.Mesh outMesh, GenerateMeshForGridMode mode = GenerateMeshForGridMode.BorderOnly) => null;

        /// <summary>
        /// Takes the same grid and mode as GenerateMeshForGrid, but writes into a Mesh the caller
        /// passes in instead of returning a construction object.
        /// </summary>
        public static void UpdateMeshForGridAndWait(UnityEngine.Mesh mesh, GridArray<bool> grid, GenerateMeshForGridMode mode = GenerateMeshForGridMode.BorderOnly) { }

        public static MeshAsyncConstruction GenerateMeshDataForGridWithFalloffUVs(GridArray<bool> grid, TileAttributeArray tileAttributes, GridListArray<GameItemInstance> gameItems,
                                                                                  [Optional] UnityEngine.Mesh outMesh) => null;

        public static void UpdateMeshForGridFallOffUVsAndWait(GridArray<bool> grid, TileAttributeArray tileAttributes, GridListArray<GameItemInstance> gameItems,
                                                              [Optional] UnityEngine.Mesh outMesh) { }

        /// <summary>
        /// The three out arrays are returned together as one mesh's vertex, UV and index data, and
        /// the bool result reports success to the caller.
        /// </summary>
        public static bool GenerateMeshDataForPlotAreaTileTypeGrid(GridArray<EPlotTileType> tileTypes, EPlotTileType plotTileType, float gridSize, out Vector3[] vertices,
                                                                   out Vector2[] uvs, out int[] triangles)
        {
            vertices = null;
            uvs = null;
            triangles = null;
            return default;
        }

        /// <summary>
        /// numVertices and numTriangles are passed by ref, so the method can update the caller's
        /// own counters as well as filling the out arrays.
        /// </summary>
        public static bool GenerateSharedVertMeshDataForGrid(GridArray<bool> grid, float gridSize, out Vector3[] outVertices, out Vector2[] outUVs,
                                                             out int[] outTriangles, ref int numVertices, ref int numTriangles)
        {
            outVertices = null;
            outUVs = null;
            outTriangles = null;
            return default;
        }

        /// <summary>
        /// Has the same parameters and outputs as GenerateSharedVertMeshDataForGrid, so callers can
        /// switch between the two without other changes.
        /// </summary>
        public static bool GenerateSharedVertMeshDataForSubDividedGrid(GridArray<bool> grid, float gridSize, out Vector3[] outVertices, out Vector2[] outUVs,
                                                                       out int[] outTriangles, ref int numVertices, ref int numTriangles)
        {
            outVertices = null;
            outUVs = null;
            outTriangles = null;
            return default;
        }

        public static bool GenerateBoundaryMeshDataForGrid(GridArray<bool> tiles, TileAttributeArray tileAttributes, float borderSize, float gridSize, out Vector3[] out_vertices,
                                                           out Vector2[] out_uvs, out int[] out_triangles)
        {
            out_vertices = null;
            out_uvs = null;
            out_triangles = null;
            return default;
        }

        public static int GetNumGridSquares(GridArray<bool> grid) => default;

        private static void GenerateBumps(ref Vector3[] vertices, int[] triangles, float maxBumpHeight, float aboveGroundFactor, float bumpNoiseScale, float bumpEdgeScale,
                                          float gridSize, int areaW, int areaH, Vector3 originWorldPosition) { }

        public static float GetBumpHeightOffsetAt(float worldX, float worldZ, float maxBumpHeight, float aboveGroundFactor, float bumpNoiseScale, float gridSize, float areaW,
                                                  float areaH) => default;

        public static void ApplyPlotBuildEffectToVertices(List<Vector3> vertices, float maxX, float maxZ, Transition transitionType, float progressFactor) { }

        public static void ApplyConstructionEffectToVertices(List<Vector3> vertices, Vector3 offset, float time, float scalableProportion = 1f) { }

        public static float GetConstructionEffectScaleAtPosition(Vector3 position, Vector3 offset, float time, float animSpeed, float freqFactor) => default;

        public static List<GameObject> GetScaleableGameObjects(GameObject rootGameObject) => default;

        public static void ApplyConstructionEffectToGameObjectScale(GameObject gameObject, Vector3 worldOrigin, float time, float scalableProportion = 1f) { }

        public static void ApplyConstructionEffectToGameObjectScaleSingle(GameObject gameObject, Vector3 worldOrigin, float time, float scalableProportion = 1f) { }

        public static void ResetConstructionEffectToGameObjectScale(GameObject gameObject) { }

        public static void ResetConstructionEffectToGameObjectScaleSingle(GameObject gameObject) { }

        public static void ApplyDigSiteFloorEffectToVertices(List<Vector3> vertices, Vector3 offset, float time, float amplitudeMax, float amplitudeFactor,
                                                             float heightOffset) { }

        public static float GetDigSiteloorEffectOffsetYAtPosition(Vector3 position, float time, float waveLengthX, float waveLengthZ, float velocity, float amplitudeMax,
                                                                  float amplitudeFactor, float heightOffset) => default;

        /// <summary>
        /// Reports two counts plus eight booleans through out parameters, all taken from a single
        /// TileAttribute.
        /// </summary>
        public static void GetAdjacentCellExistence(TileAttribute attr, out int wallCount, out int cornerCount, out bool u, out bool d, out bool l, out bool r, out bool ul,
                                                    out bool ur, out bool dl, out bool dr)
        {
            wallCount = 0;
            cornerCount = 0;
            u = false;
            d = false;
            l = false;
            r = false;
            ul = false;
            ur = false;
            dl = false;
            dr = false;
        }

        /// <summary>
        /// The rotation and uvZ outputs have the same types as the (LandscapeUtils.Rotation, float)
        /// tuples in GenerateMeshFallOffUVsJob.FallOffVars.
        /// </summary>
        private static void GetEdgeFalloffVariables(List<GameItemInstance> gameItems, TileAttribute attr, out LandscapeUtils.Rotation rotation, out float uvZ)
        {
            rotation = default;
            uvZ = 0f;
        }

        private static void ContainsAdjacentOpenDoorFrame(List<GameItemInstance> gameItems, out bool negX, out bool posX, out bool negY, out bool posY)
        {
            negX = false;
            posX = false;
            negY = false;
            posY = false;
        }

        public static Mesh GenerateMeshFromAudioAmbienceMap(AudioAmbienceMap map) => default;

        public static Mesh GenerateMeshForGridV1(GridArray<bool> grid, float gridSize) => default;

        public static bool GenerateMeshDataForGridV1(GridArray<bool> grid, float gridSize, out Vector3[] vertices, out Vector2[] uvs, out int[] triangles)
        {
            vertices = null;
            uvs = null;
            triangles = null;
            return default;
        }

        public static Mesh GenerateMeshForRotatedGridEdges(GridArray<bool> grid, GridArray<int> rotationCodes, float gridSize, int[][] tileTriangles,
                                                           Vector3[] tileVertsZeroY) => default;

        public static Mesh GenerateMeshForGridV1Optimised(GridArray<bool> tilesExist, float cellSize) => default;

        /// <summary>
        /// Takes a rectangle as start (bx, by) and size (sx, sy), a grid of int rectangle IDs, and
        /// an EdgeDirection naming which edges to test.
        /// </summary>
        private static bool DoAllOutsideEdgeTilesExist(int bx, int by, int sx, int sy, GridArray<int> rectIDs, EdgeDirection edgeDir) => default;

        /// <summary>
        /// Overload of the Vector3 version that works on Unity.Mathematics float3, the vector type
        /// used by CalculateConstructionEffectToVertices.
        /// </summary>
        public static float GetConstructionEffectScaleAtPosition(Unity.Mathematics.float3 position, Unity.Mathematics.float3 offset, float time, float animSpeed, float freqFactor) =>
            default;

        /// <summary>
        /// Each marker pairs with the method of the same name and brackets that section in the
        /// Unity profiler.
        /// </summary>
        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_CopyMesh_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateBoundaryMeshFromFloorArea_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateMeshFromPlotFloorAreaAndTileType_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateBumpyMeshFromFloorArea_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateMeshFromGrid_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_UpdateMeshForGridAndWait_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateMeshDataForGridWithFalloffUVs_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_UpdateMeshForGridFallOffUVsAndWait_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateMeshDataForPlotAreaTileTypeGrid_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateSharedVertMeshDataForGrid_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateSharedVertMeshDataForSubDividedGrid_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateBoundaryMeshDataForGrid_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GenerateBumps_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GetBumpHeightOffsetAt_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyPlotBuildEffectToVertices_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyPlotBuildEffectToGameObjectMeshes_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyConstructionEffectToVertices_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GetConstructionEffectScaleAtPosition_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyConstructionEffectToGameObjectMeshes_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyConstructionEffectToGameObjectScale_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_ApplyDigSiteFloorEffectToVertices_Marker;

        private static Unity.Profiling.ProfilerMarker _PlotAlgorithms_GetDigSiteloorEffectOffsetYAtPosition_Marker;

        /// <summary>
        /// readonly fixes only the reference: the list's contents can still change, and every call
        /// that uses it shares them.
        /// </summary>
        private static readonly List<Vector3> _vertices;

        /// <summary>
        /// Shared scratch list of RectData. It keeps its contents between calls unless a caller
        /// clears it.
        /// </summary>
        private static List<RectData> scratchRectItems;

        /// <summary>
        /// Values run None = 0, X = 1, Y = 2, Both = 3, so Both equals X | Y bitwise (1 | 2 = 3).
        /// </summary>
        private enum EdgeDirection
        {
            None,

            X,

            Y,

            Both
        }

        /// <summary>
        /// IJob runs Execute once on a worker thread. The [ReadOnly] inputs let the job system
        /// allow other jobs to read the same containers at the same time.
        /// </summary>
        [BurstCompile]
        public struct GenerateMeshJob : IJob
        {
            public void Execute() { }

            [ReadOnly]
            public NativeArray<bool> GridArray;

            [ReadOnly]
            public NativeArray<UnityEngine.Rendering.VertexAttributeDescriptor> Attributes;

            [ReadOnly]
            public int GridWidth;

            [ReadOnly]
            public int GridHeight;

            [ReadOnly]
            public int IndicesCount;

            [ReadOnly]
            public int VerticesCount;

            [ReadOnly]
            public Bounds MeshBounds;

            /// <summary>
            /// The only field without [ReadOnly]: the mesh data this job writes.
            /// </summary>
            public Mesh.MeshDataArray ResultMesh;

            /// <summary>
            /// Two data bytes plus two padding bytes make the struct four bytes wide.
            /// </summary>
            public struct Byte2
            {
                public Byte2(float fx, float fy) : this() { }

                public byte x;

                public byte y;

                public byte pad1;

                public byte pad2;
            }
        }

        /// <summary>
        /// Has the same read-only grid inputs as GenerateMeshJob, plus a per-entry falloff tuple
        /// array and a Vector2 UV rotation array.
        /// </summary>
        [BurstCompile]
        public struct GenerateMeshFallOffUVsJob : IJob
        {
            public void Execute() { }

            [ReadOnly]
            public NativeArray<bool> GridArray;

            [ReadOnly]
            public NativeArray<(LandscapeUtils.Rotation, float)> FallOffVars;

            [ReadOnly]
            public NativeArray<Vector2> UVRotations;

            [ReadOnly]
            public NativeArray<UnityEngine.Rendering.VertexAttributeDescriptor> Attributes;

            [ReadOnly]
            public int GridWidth;

            [ReadOnly]
            public int GridHeight;

            [ReadOnly]
            public int IndicesCount;

            [ReadOnly]
            public int VerticesCount;

            [ReadOnly]
            public Bounds MeshBounds;

            public Mesh.MeshDataArray ResultMesh;

            /// <summary>
            /// Three data bytes plus one padding byte make the struct four bytes wide.
            /// </summary>
            private struct Byte3
            {
                public Byte3(float fx, float fy, float fz) : this() { }

                public byte x;

                public byte y;

                public byte z;

                public byte pad;
            }
        }

        /// <summary>
        /// IJobParallelFor calls Execute once per index and can spread the indices across worker
        /// threads. vertices has no [ReadOnly], so the job can write results back into it.
        /// </summary>
        [BurstCompile]
        public struct CalculateConstructionEffectToVertices : IJobParallelFor
        {
            /// <summary>
            /// Each call gets one index into vertices.
            /// </summary>
            public void Execute(int index) { }

            public void Dispose() { }

            public NativeArray<float3> vertices;

            /// <summary>
            /// offset, time and scalableProportion match the parameters of
            /// ApplyConstructionEffectToVertices, and animSpeed and freqFactor match
            /// GetConstructionEffectScaleAtPosition.
            /// </summary>
            public float3 offset;

            public float time;

            public float animSpeed;

            public float freqFactor;

            public float scalableProportion;
        }

        /// <summary>
        /// Has two writable outputs: ResultMesh and BorderArray, which holds one byte per entry.
        /// </summary>
        [BurstCompile]
        public struct GenerateOutlineMeshJob : IJob
        {
            /// <summary>
            /// Returns one byte per grid position, built from the cell at (x, y).
            /// </summary>
            private byte GetVacancyEncoding(int x, int y) => default;

            private byte GetBorderEncoding(int x, int y) => default;

            private bool IsPlot(int x, int y) => default;

            private bool IsPlotAt2X(int x, int y) => default;

            public void Execute() { }

            /// <summary>
            /// Plain field read by the job. It is not a native container, so it is copied into the
            /// job when scheduled.
            /// </summary>
            public bool SampleAt2X;

            [ReadOnly]
            public NativeArray<bool> GridArray;

            [ReadOnly]
            public NativeArray<UnityEngine.Rendering.VertexAttributeDescriptor> Attributes;

            [ReadOnly]
            public int GridWidth;

            [ReadOnly]
            public int GridHeight;

            [ReadOnly]
            public Bounds MeshBounds;

            public Mesh.MeshDataArray ResultMesh;

            public NativeArray<byte> BorderArray;

            public struct Byte2
            {
                public Byte2(float fx, float fy) : this() { }

                public byte x;

                public byte y;

                public byte pad1;

                public byte pad2;
            }
        }

        /// <summary>
        /// Reads from InputDataArray and writes to OutputDataArray, and only the output is
        /// writable.
        /// </summary>
        [BurstCompile]
        public struct CopyMeshJob : IJob
        {
            public void Execute() { }

            [ReadOnly]
            public Mesh.MeshDataArray InputDataArray;

            public Mesh.MeshDataArray OutputDataArray;

            [ReadOnly]
            public Bounds MeshBounds;
        }

        /// <summary>
        /// Holds everything a pending mesh build needs between scheduling and completion: Handle to
        /// wait on, DataArray written by the job, Finalise to turn that data into a Mesh, Mesh as
        /// the target, and OnComplete to receive the result.
        /// </summary>
        public class MeshAsyncConstruction
        {
            public void Progress() { }

            public Action<Mesh> OnComplete;

            public Func<Mesh.MeshDataArray, Mesh> Finalise;

            public Mesh.MeshDataArray DataArray;

            public Mesh Mesh;

            public JobHandle Handle;
        }

        /// <summary>
        /// GenerateMeshForGrid and UpdateMeshForGridAndWait both default to BorderOnly.
        /// </summary>
        public enum GenerateMeshForGridMode
        {
            Solid,

            BorderOnly,

            BorderOnlyAndAt2X
        }

        /// <summary>
        /// Every member but None is a distinct power of two, from SU = 2 up to SRD = 65536 (sixteen
        /// members), so values can be combined bitwise without overlap. For example, SU | SL = 2 +
        /// 8 = 10, and all sixteen together give 131070, which fits in an int.
        /// </summary>
        private enum Dir
        {
            None,

            SU = 2,
            SD = 4,
            SL = 8,
            SR = 16,
            CUL = 32,
            CUR = 64,
            CDL = 128,
            CDR = 256,
            SUL = 512,
            SUR = 1024,
            SDL = 2048,
            SDR = 4096,
            SLU = 8192,
            SLD = 16384,
            SRU = 32768,
            SRD = 65536
        }

        /// <summary>
        /// Pairs a Dir bit set with two float values.
        /// </summary>
        private class Element
        {
            public float cx;

            public float cy;

            public Dir dir;
        }

        /// <summary>
        /// Holds an integer ID plus X, Y, W and H. scratchRectItems stores a list of these.
        /// </summary>
        private struct RectData
        {
            public int ID;

            public int X;

            public int Y;

            public int W;

            public int H;
        }
    }
}
