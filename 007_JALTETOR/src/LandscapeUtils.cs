/*
 * Static helpers for a cell-grid landscape: neighbour queries over cell and object maps, writers
 * that fill per-quad mesh streams, a deterministic per-cell hash, snapping of floor-area drag
 * raycasts to a line of cells, and merging or re-anchoring of landscape maps. The quad writers
 * share one layout: quad i owns vertex, UV and stream slots i*4 to i*4+3 in bottom-left,
 * bottom-right, top-left, top-right order. The triangle writers instead take a raw start index
 * into the index buffer and fill six entries, so callers advance the two counters separately. In
 * the vertex writers, grid x becomes world x and grid y becomes world z. The static UVRotations
 * table and seed are the only shared state, and the shown code only reads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Unity.Collections;
using UnityEngine;
using UnityEngine.Profiling;
using Unity.Mathematics;
using Unity.Burst;
using BELLENO.Core.Grid;
using BELLENO.Core.Rendering;
using static BELLENO.Core.DLC;

namespace JALTETOR
{
    public static class LandscapeUtils
    {
        /// <summary>
        /// The values are set explicitly, so casting a member to int gives 0 through 6 in the order
        /// listed.
        /// </summary>
        public enum EdgeType
        {
            Default = 0,
            SingleEdge = 1,
            ParallelEdge = 2,
            OuterCorner = 3,
            InnerCorner = 4,
            End = 5,
            Island = 6
        }

        /// <summary>
        /// The integer value of each member is used as the row index into UVRotations, which has
        /// four rows, so only these four values can be looked up there.
        /// </summary>
        public enum Rotation
        {
            Default = 0,
            Clockwise90,
            Clockwise180,
            Clockwise270
        }

        /// <summary>
        /// Four bytes that make up one compact UV entry for the NativeArray overloads of ModifyUV.
        /// </summary>
        public struct Byte4
        {
            public byte x, y, z, w;

            /// <summary>
            /// Scales each 0..1 float to 0..255 and truncates toward zero, so 1 gives 255, 0.5
            /// gives 127 (from 127.5) and 0 gives 0; the components are not clamped first.
            /// </summary>
            public Byte4(float fx, float fy, float fz, float fw)
            {
                x = (byte)(fx * 255);
                y = (byte)(fy * 255);
                z = (byte)(fz * 255);
                w = (byte)(fw * 255);
            }
        }

        /// <summary>
        /// Element type of the cell lists that the line-drag methods fill.
        /// </summary>
        public struct CellInfo
        {
            public GridCoord Cell;
            public Rotation Rotation;
            public int UVz;
            public bool Exists;
        }

        /// <summary>
        /// Indexed as [rotation, corner], with corners in the bottom-left, bottom-right, top-left,
        /// top-right vertex order. Each row is the previous row shifted left by one place, so each
        /// quarter turn moves every UV one corner along; for Clockwise90 the bottom-left vertex
        /// gets (0,1) and the top-right vertex gets (0,0).
        /// </summary>
        static Vector2[,] UVRotations = {
            // Rotation.Default, Rotation.Clockwise90, Rotation.Clockwise180, Rotation.Clockwise270
            {new Vector2(0,0), new Vector2(0,1), new Vector2(1,1), new Vector2(1,0)}, // Rotation.Default
            {new Vector2(0,1), new Vector2(1,1), new Vector2(1,0), new Vector2(0,0)}, // Rotation.Clockwise90
            {new Vector2(1,1), new Vector2(1,0), new Vector2(0,0), new Vector2(0,1)}, // Rotation.Clockwise180
            {new Vector2(1,0), new Vector2(0,0), new Vector2(0,1), new Vector2(1,1)}, // Rotation.Clockwise270
        };

        static int reservedA, reservedB;

        /// <summary>
        /// Starting value of the hash in GetRandFromGridCoord; changing it changes the value
        /// produced for every cell.
        /// </summary>
        static int seed = 562306029;

        // Check for array out of bounds using passed array bounds
        public static bool IsValid(int x, int y, int width, int height, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence)
        {
            // The bounds test runs first, so the existence array is never indexed with a negative
            // or too-large coordinate. Dividing by the landscape tile size maps a cell to its area
            // tile, read as [row, column] with y first; for example, with landscapeWidth 16 and
            // landscapeHeight 16, cell (35, 10) reads areaTileExistence[0, 2]. Both landscape
            // sizes must be non-zero.
            return ValidIndex(x, y, width, height) && areaTileExistence[y / landscapeHeight, x / landscapeWidth];
        }

        // Check for array out of bounds using optional arguments for whole landscape if possible
        public static bool IsValid(int x, int y, int width, int height)
        {
            // While frame streaming is enabled, this overload reports every coordinate as invalid.
            // Otherwise it applies only the plain bounds test and does not look at area-tile
            // existence.
            if (FrameStreamingSettings.enabled)
            {
                return false;
            }
            else
            {
                return ValidIndex(x, y, width, height);
            }
        }

        // Adjacent cell neighbour brush queries. Simple 4 way adjacency check. Note, passed in cells must be valid.
        public static void GetAdjacentCellBrushes<T>(LandscapeCellMap<T> map, int x, int y, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence, out T w, out T e, out T n, out T s)
        {
            // Forwards to the eight-way query and discards the four diagonals. It passes
            // landscapeWidth * map.width and landscapeHeight * map.height as the bounds past which
            // a neighbour takes map.defaultID.
            GetAdjacentCellBrushesCheckBoundary<T>(areaTileExistence, map, x, y, landscapeWidth * map.width, landscapeHeight * map.height, map.defaultID, out w, out e, out n, out s, out _, out _, out _, out _);
        }

        // Adjacent cell neighbour brush queries. Because not only do we need to know if there is a cell to the direct N/E/S/W but
        // also its corners - e.g. if there is a cell to its N and a cell to its W, we need to know if there is or isn't a cell
        // to their diagonal intersection (NW corner). Note, passed in cells must be valid.
        public static void GetAdjacentCellBrushes<T>(LandscapeCellMap<T> map, int x, int y, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence, out T w, out T e, out T n, out T s, out T nw, out T ne, out T sw, out T se)
        {
            // Uses the same bounds as the four-way overload; a neighbour past the bounds takes
            // map.defaultID rather than being read.
            GetAdjacentCellBrushesCheckBoundary<T>(areaTileExistence, map, x, y, landscapeWidth * map.width, landscapeHeight * map.height, map.defaultID, out w, out e, out n, out s, out nw, out ne, out sw, out se);
        }

        /// <summary>
        /// Each map entry is an index into objectMap.brushes, and the brush type is read from
        /// there. All eight neighbours are tested, and the cell itself is not. The || chain stops
        /// at the first valid non-blank neighbour, and each IsValid test skips any neighbour that
        /// lies off the map or in an area tile marked absent. Such neighbours never count as
        /// non-blank.
        /// </summary>
        public static bool HasAdjacentCellNonBlankBrush(LandscapeObjectMap objectMap, int x, int y, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence)
        {
            return (IsValid(x - 1, y, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x - 1, y]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x + 1, y, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x + 1, y]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x, y - 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x, y - 1]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x, y + 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x, y + 1]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x - 1, y - 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x - 1, y - 1]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x + 1, y + 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x + 1, y + 1]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x + 1, y - 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x + 1, y - 1]].brushType != LandscapeObjectBrushType.Blank) ||
                    (IsValid(x - 1, y + 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x - 1, y + 1]].brushType != LandscapeObjectBrushType.Blank);
        }

        /// <summary>
        /// Unlike the non-blank test, this checks only the four orthogonal neighbours, so an
        /// Invalid brush that touches only at a diagonal returns false.
        /// </summary>
        public static bool HasAdjacentCellInvalidBrush(LandscapeObjectMap objectMap, int x, int y, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence)
        {
            return (IsValid(x - 1, y, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x - 1, y]].brushType == LandscapeObjectBrushType.Invalid) ||
                    (IsValid(x + 1, y, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x + 1, y]].brushType == LandscapeObjectBrushType.Invalid) ||
                    (IsValid(x, y - 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x, y - 1]].brushType == LandscapeObjectBrushType.Invalid) ||
                    (IsValid(x, y + 1, objectMap.width, objectMap.height, landscapeWidth, landscapeHeight, areaTileExistence) && objectMap.brushes[objectMap[x, y + 1]].brushType == LandscapeObjectBrushType.Invalid);
        }

        /// <summary>
        /// The 3x3 loop includes the centre cell (x, y) itself. If the centre holds a different
        /// brush, the result is true even when all eight neighbours equal brushID. It returns false
        /// when every valid cell in the block matches, and also when none is valid.
        /// </summary>
        public static bool HasAdjacentCellNotEqualsBrush(LandscapeCellMap<int> cellMap, int x, int y, int width, int height, int landscapeWidth, int landscapeHeight, bool[,] areaTileExistence, int brushID)
        {
            //Check all 8 cells for nonexistence of brushID
            for (int ly = y - 1; ly <= y + 1; ++ly)
            {
                for (int lx = x - 1; lx <= x + 1; ++lx)
                {
                    if (!IsValid(lx, ly, width, height, landscapeWidth, landscapeHeight, areaTileExistence))
                        continue;

                    int adjacentBrushID = cellMap[lx, ly];
                    if (adjacentBrushID != brushID)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Half-open ranges: x runs from 0 to width-1 and y from 0 to height-1.
        /// </summary>
        static bool ValidIndex(int x, int y, int width, int height)
        {
            return x >= 0 && y >= 0 && x < width && y < height;
        }

        // Checks for wrapping the edge of a nearby land tile. Just means the adjacent cell check is
        // going out of bounds of the current area tile and needs to look at the edge of a neighbouring tile
        public static void GetAdjacentCellBrushesCheckBoundary<T>(bool[,] areaTileExistence, LandscapeCellMap<T> map, int x, int y, int landscapeWidth, int landscapeHeight, T defaultID, out T w, out T e, out T n, out T s, out T nw, out T ne, out T sw, out T se)
        {
            // North is +y and south is -y. Each neighbour is read only if it stays inside
            // 0..landscapeWidth-1 and 0..landscapeHeight-1; otherwise it takes defaultID, and a
            // diagonal needs both of its axis tests to pass. For example, a cell with x = 0 gets
            // defaultID for w, nw and sw. The map is read at (x, y) offsets without checking x and
            // y themselves, so they must already be in range.
            w = x > 0 ? map[x - 1, y] : defaultID;
            e = x < landscapeWidth - 1 ? map[x + 1, y] : defaultID;
            n = y < landscapeHeight - 1 ? map[x, y + 1] : defaultID;
            s = y > 0 ? map[x, y - 1] : defaultID;
            nw = x > 0 && y < landscapeHeight - 1 ? map[x - 1, y + 1] : defaultID;
            ne = x < landscapeWidth - 1 && y < landscapeHeight - 1 ? map[x + 1, y + 1] : defaultID;
            sw = x > 0 && y > 0 ? map[x - 1, y - 1] : defaultID;
            se = x < landscapeWidth - 1 && y > 0 ? map[x + 1, y - 1] : defaultID;
        }

        // Modifies a set of four vertexes to the correct position.
        // Vertexes must be in the correct order: Bottom Left, Bottom Right, Top Left, Top Right.
        public static void ModifyVertexCell(int x, int y, float gridSize, ref Vector3[] vertexes, int i, float height = 0)
        {
            // Builds the cell's flat corners in the XZ plane, with grid y as world z. For gridSize
            // 2 and cell (3,1), the corners are (6,0,2), (8,0,2), (6,0,4) and (8,0,4) before
            // ModifyVertex adds the height.
            ModifyVertex(
                new Vector3(x * gridSize, 0, y * gridSize),
                new Vector3((x + 1) * gridSize, 0, y * gridSize),
                new Vector3(x * gridSize, 0, (y + 1) * gridSize),
                new Vector3((x + 1) * gridSize, 0, (y + 1) * gridSize),
                ref vertexes, i, height);
        }

        public static void ModifyVertexCell(int x, int y, float gridSize, ref NativeArray<float3> vertexes, int i, float height = 0)
        {
            // Writes the same four corners as the Vector3[] overload, but places the height
            // directly in y rather than adding an offset afterwards.
            vertexes[i * 4 + 0] = new float3(x * gridSize, height, y * gridSize);
            vertexes[i * 4 + 1] = new float3((x + 1) * gridSize, height, y * gridSize);
            vertexes[i * 4 + 2] = new float3(x * gridSize, height, (y + 1) * gridSize);
            vertexes[i * 4 + 3] = new float3((x + 1) * gridSize, height, (y + 1) * gridSize);
        }

        public static void ModifyVertex(Vector3 bottomLeft, Vector3 bottomRight, Vector3 topLeft, Vector3 topRight, ref Vector3[] vertexes, int i, float height = 0)
        {
            // Quad i owns slots i*4 to i*4+3, so the array needs at least 4*(i+1) entries. The
            // same height offset is added to all four corners.
            vertexes[i * 4 + 0] = bottomLeft + new Vector3(0, height, 0);
            vertexes[i * 4 + 1] = bottomRight + new Vector3(0, height, 0);
            vertexes[i * 4 + 2] = topLeft + new Vector3(0, height, 0);
            vertexes[i * 4 + 3] = topRight + new Vector3(0, height, 0);
        }

        // UV maps one texture from the global master atlas. 
        // First and second component are the x/y normalized coords of within the selected texture in the atlas.
        // Third component is the texture index of the texture in the atlas.
        // Fourth component is the atlas index of the texture
        public static void ModifyUV(float uvZ, float uvW, ref Vector4[] uv, int i)
        {
            // All four corners share xy (0,0), so only the texture and atlas indices in z and w
            // vary between quads.
            uv[i * 4 + 0] = new Vector4(0, 0, uvZ, uvW);
            uv[i * 4 + 1] = new Vector4(0, 0, uvZ, uvW);
            uv[i * 4 + 2] = new Vector4(0, 0, uvZ, uvW);
            uv[i * 4 + 3] = new Vector4(0, 0, uvZ, uvW);
        }

        public static void ModifyUV(float uvZ, float uvW, ref NativeArray<Byte4> uv, ushort i)
        {
            // uvZ and uvW go through the Byte4 constructor, so they are stored as 0..255 bytes and
            // should be given in 0..1. The ushort i is widened to int before i*4 is taken.
            uv[i * 4 + 0] = new Byte4(0, 0, uvZ, uvW);
            uv[i * 4 + 1] = new Byte4(0, 0, uvZ, uvW);
            uv[i * 4 + 2] = new Byte4(0, 0, uvZ, uvW);
            uv[i * 4 + 3] = new Byte4(0, 0, uvZ, uvW);
        }

        public static void ModifyUV(Rotation rotation, float uvZ, float uvW, ref Vector4[] uv, int i)
        {
            // Corner k of quad i takes its xy from UVRotations[rotation, k]. For example, with
            // Clockwise180 the bottom-left vertex gets (1,1) and the top-right vertex gets (0,1).
            int brushIndex = i * 4;
            uv[brushIndex + 0] = new Vector4(UVRotations[(int)rotation, 0].x, UVRotations[(int)rotation, 0].y, uvZ, uvW);
            uv[brushIndex + 1] = new Vector4(UVRotations[(int)rotation, 1].x, UVRotations[(int)rotation, 1].y, uvZ, uvW);
            uv[brushIndex + 2] = new Vector4(UVRotations[(int)rotation, 2].x, UVRotations[(int)rotation, 2].y, uvZ, uvW);
            uv[brushIndex + 3] = new Vector4(UVRotations[(int)rotation, 3].x, UVRotations[(int)rotation, 3].y, uvZ, uvW);
        }

        public static void ModifyUV(Rotation rotation, float uvZ, float uvW, ref NativeArray<Byte4> uv, int i)
        {
            // Goes through Byte4, so the 0 and 1 table entries are stored as 0 and 255.
            int brushIndex = i * 4;
            uv[brushIndex + 0] = new Byte4(UVRotations[(int)rotation, 0].x, UVRotations[(int)rotation, 0].y, uvZ, uvW);
            uv[brushIndex + 1] = new Byte4(UVRotations[(int)rotation, 1].x, UVRotations[(int)rotation, 1].y, uvZ, uvW);
            uv[brushIndex + 2] = new Byte4(UVRotations[(int)rotation, 2].x, UVRotations[(int)rotation, 2].y, uvZ, uvW);
            uv[brushIndex + 3] = new Byte4(UVRotations[(int)rotation, 3].x, UVRotations[(int)rotation, 3].y, uvZ, uvW);
        }

        public static void ModifyStream<T>(ref T[] stream, T value, int i)
        {
            // Copies one value, such as a colour or normal, to all four vertices of quad i, using
            // the same i*4 slot layout as the vertex writers.
            stream[i * 4 + 0] = value;
            stream[i * 4 + 1] = value;
            stream[i * 4 + 2] = value;
            stream[i * 4 + 3] = value;
        }

        public static void ModifyTriDegenerate(ref int[] tris, int triIndex)
        {
            // Zeroing six indices collapses both triangles of a quad onto vertex 0, so nothing is
            // drawn there and the buffer size does not change. triIndex is a raw position in the
            // index buffer, not a quad number.
            for (int i = 0; i < 6; ++i)
                tris[triIndex + i] = 0;
        }

        public static void ModifyTriDegenerate(ref NativeArray<ushort> tris, ushort triIndex)
        {
            // Same as the int[] overload; triIndex + i is computed as int, so only the array
            // length limits the index.
            for (ushort i = 0; i < 6; i++)
            {
                tris[triIndex + i] = 0;
            }
        }

        public static void ModifyTri(ref int[] tris, int triIndex, int vertexIndex)
        {
            // These are two triangles, (0,1,2) and (2,1,3), over the bottom-left, bottom-right,
            // top-left, top-right layout. The triangle start index is separate from the vertex
            // index, usually 6 per quad against 4.
            tris[triIndex + 0] = vertexIndex;
            tris[triIndex + 1] = (vertexIndex + 1);
            tris[triIndex + 2] = (vertexIndex + 2);
            tris[triIndex + 3] = (vertexIndex + 2);
            tris[triIndex + 4] = (vertexIndex + 1);
            tris[triIndex + 5] = (vertexIndex + 3);
        }

        /// <summary>
        /// Indices are 16-bit, so vertexIndex + 3 must stay below 65536 or the ushort casts wrap to
        /// small values.
        /// </summary>
        [BurstCompile]
        public static void ModifyTri(ref NativeArray<ushort> tris, ushort triIndex, ushort vertexIndex)
        {
            tris[triIndex + 0] = vertexIndex;
            tris[triIndex + 1] = (ushort)(vertexIndex + 1);
            tris[triIndex + 2] = (ushort)(vertexIndex + 2);
            tris[triIndex + 3] = (ushort)(vertexIndex + 2);
            tris[triIndex + 4] = (ushort)(vertexIndex + 1);
            tris[triIndex + 5] = (ushort)(vertexIndex + 3);
        }

        /// <summary>
        /// Writes the triangles (2,1,0) and (1,2,3). These cover the same quad as ModifyTri with
        /// the opposite winding, so the quad faces the other way under back-face culling.
        /// </summary>
        public static void ModifyTriReverse(ref int[] tris, int triIndex, int vertexIndex)
        {
            // Reverse tri winding
            tris[triIndex + 0] = (vertexIndex + 2);
            tris[triIndex + 1] = (vertexIndex + 1);
            tris[triIndex + 2] = vertexIndex;
            tris[triIndex + 3] = (vertexIndex + 1);
            tris[triIndex + 4] = (vertexIndex + 2);
            tris[triIndex + 5] = (vertexIndex + 3);
        }

        /// <summary>
        /// Deterministic: the same (x, y) always gives the same int. The result can be negative, so
        /// a caller that needs an index must fold the sign.
        /// </summary>
        public static int GetRandFromGridCoord(int x, int y)
        {
            // The multiplications overflow for most inputs. unchecked makes them wrap instead of
            // throwing, even in a build with overflow checking on.
            unchecked
            {
                int hash = seed;
                hash = (hash * 492876847) + x;
                hash = (hash * 391939979) + y;
                // * binds tighter than ^, so this is the XOR of four products: x, y and the
                // running hash twice with different multipliers.
                hash = x * 1905538943 ^ hash * 1040124841 ^ y * 1393298527 ^ hash * 1157377549;
                // A final shift-and-XOR mixes low bits into higher ones; the assignment to hash
                // only feeds the return.
                return hash = (hash << 13) ^ hash;
            }
        }

        /// <summary>
        /// Builds a flat quad of width lineWidth along the segment A to B. For A=(0,0,0), B=(4,0,0)
        /// and width 1, up × direction is (0,0,-1), and the vertices are (0,0,0.5), (4,0,0.5),
        /// (0,0,-0.5) and (4,0,-0.5). If A equals B, the direction normalises to zero and all four
        /// vertices land on A.
        /// </summary>
        public static void BuildLineQuad(ref MeshStreamsCache meshStreams, Vector3 pointA, Vector3 pointB, float lineWidth, int vIndex = 0, int tIndex = 0)
        {
            Vector3 quadNormal = new(0f, 1f, 0f);

            Vector3 direction = (pointB - pointA).normalized;
            Vector3 perpDir = Vector3.Cross(quadNormal, direction).normalized;
            Vector3 widthDir = perpDir * (lineWidth * 0.5f);

            // The order A-w, B-w, A+w, B+w matches the bottom-left, bottom-right, top-left,
            // top-right order that ModifyTri expects.
            meshStreams.Vertexes[vIndex++] = pointA - widthDir;
            meshStreams.Vertexes[vIndex++] = pointB - widthDir;
            meshStreams.Vertexes[vIndex++] = pointA + widthDir;
            meshStreams.Vertexes[vIndex++] = pointB + widthDir;

            // The normal is flipped before writing, so every vertex stores (0,-1,0).
            quadNormal *= -1f;
            meshStreams.Normals[vIndex - 4] = quadNormal;
            meshStreams.Normals[vIndex - 3] = quadNormal;
            meshStreams.Normals[vIndex - 2] = quadNormal;
            meshStreams.Normals[vIndex - 1] = quadNormal;

            // vIndex is now four past the first vertex, so vIndex - 4 is this quad's first vertex.
            // vIndex and tIndex are local copies, so the caller must advance its own counters by 4
            // and 6, and both must fit in a ushort.
            ModifyTri(ref meshStreams.Tris, (ushort)tIndex, (ushort)(vIndex - 4));
        }

        // Snap to the nearest tile vertex, even if raycasting to a cell.
        public static void FindNearestVertex(RaycastFloorAreaHit hitResult, float gridSize, out Vector3 vertexPosition, out GridCoord tl, out GridCoord tr, out GridCoord bl, out GridCoord br)
        {
            if (hitResult.raycastType == RaycastType.Vertex)
            {
                // A vertex hit reports the cell above and right of the vertex, so the vertex sits
                // at that cell's minimum corner. The four surrounding cells are then the hit cell
                // and its neighbours toward negative x and z.
                vertexPosition = new(hitResult.sourceCoords.cell.x * gridSize, hitResult.sourceCoords.height, hitResult.sourceCoords.cell.z * gridSize);

                bl = new(hitResult.sourceCoords.cell.x - 1, hitResult.sourceCoords.cell.z - 1);
                br = new(hitResult.sourceCoords.cell.x, hitResult.sourceCoords.cell.z - 1);
                tl = new(hitResult.sourceCoords.cell.x - 1, hitResult.sourceCoords.cell.z);
                tr = new(hitResult.sourceCoords.cell.x, hitResult.sourceCoords.cell.z);
            }
            else
            {
                // For a cell hit, the adjacentOffGrid flags choose the vertex column. If z is
                // false, the column is cell.x; otherwise x false gives cell.x - 1 and x true gives
                // cell.x + 1. For example, with z true, x false and cell.x 5, the column is 4. The
                // row follows the same pattern with y and w.
                int vertexCellX = !hitResult.adjacentOffGrid.z ? hitResult.sourceCoords.cell.x : !hitResult.adjacentOffGrid.x ? hitResult.sourceCoords.cell.x - 1 : hitResult.sourceCoords.cell.x + 1;
                int vertexCellZ = !hitResult.adjacentOffGrid.y ? hitResult.sourceCoords.cell.z : !hitResult.adjacentOffGrid.w ? hitResult.sourceCoords.cell.z - 1 : hitResult.sourceCoords.cell.z + 1;
                // Only x and z are scaled by gridSize; the height is taken from the hit unscaled.
                vertexPosition = new(vertexCellX * gridSize, hitResult.sourceCoords.height, vertexCellZ * gridSize);

                // Same neighbourhood rule as the vertex branch: the four cells that meet at the
                // chosen vertex.
                bl = new(vertexCellX - 1, vertexCellZ - 1);
                br = new(vertexCellX, vertexCellZ - 1);
                tl = new(vertexCellX - 1, vertexCellZ);
                tr = new(vertexCellX, vertexCellZ);
            }
        }

        /// <summary>
        /// Snaps the origin and target hits, flattens the line onto one axis, and fills cellList
        /// through the small or large floor-area gatherer. dragSize is then the rounded square root
        /// of the list length; for example, 9 cells give 3 and 8 cells give 3.
        /// </summary>
        public static void GetLineDragCellsSnapToGrid(RaycastFloorAreaHit originRaycast, RaycastFloorAreaHit targetRaycast, LandscapeBlendProfile blendProfile, bool isHighlightCells, bool isLargeBrush, ref List<CellInfo> cellList, out GridCoord endCell, out int dragSize)
        {
            endCell = GridConstants.InvalidGridCoord;

            Vector3 originVertexPos = Vector3.zero;

            // Force snapping to closest edge
            {
                // Positions are stored with axes swapped: .z takes cell.x and .x takes cell.z.
                // Then the component picked by max (0 for x, 2 for z, whichever the normal leans
                // on more) is overwritten with the cell value of that same axis.
                var max = Mathf.Abs(originRaycast.normal.x) > Mathf.Abs(originRaycast.normal.z) ? 0 : 2;
                originVertexPos.z = originRaycast.sourceCoords.cell.x;
                originVertexPos.x = originRaycast.sourceCoords.cell.z;
                originVertexPos[max] = originRaycast.sourceCoords.cell[max];

                // max2 picks the axis where the normal is weaker. That axis is overwritten only if
                // its normal component exceeds 0.4 in magnitude. For example, normal (0.6,0,0.8)
                // gives max 2 and max2 0, and 0.6 passes the test. Large brushes add a half-cell
                // offset here.
                var max2 = Mathf.Abs(originRaycast.normal.x) < Mathf.Abs(originRaycast.normal.z) ? 0 : 2;
                if (Mathf.Abs(originRaycast.normal[max2]) > 0.4f)
                {
                    originVertexPos[max2] = originRaycast.sourceCoords.cell[max] + (isLargeBrush ? 0.5f : 0.0f);
                }
            }

            // Snap the destination to the closest edge
            bool adjacent = targetRaycast.isAdjacent;
            Vector3 endVertexPos = Vector3.zero;
            // When the target hit is adjacent, its adjacentCoords and adjacentNormal replace the
            // source coordinates and normal. The snapping recipe is the same as for the origin.
            if (adjacent)
            {
                int max = Mathf.Abs(targetRaycast.adjacentNormal.x) > Mathf.Abs(targetRaycast.adjacentNormal.z) ? 0 : 2;
                endVertexPos.z = targetRaycast.adjacentCoords.cell.x;
                endVertexPos.x = targetRaycast.adjacentCoords.cell.z;
                endVertexPos[max] = targetRaycast.adjacentCoords.cell[max];

                var max2 = Mathf.Abs(targetRaycast.adjacentNormal.x) < Mathf.Abs(targetRaycast.adjacentNormal.z) ? 0 : 2;
                if (Mathf.Abs(targetRaycast.adjacentNormal[max2]) > 0.4f)
                    endVertexPos[max2] = targetRaycast.adjacentCoords.cell[max] + (isLargeBrush ? 0.5f : 0.0f);
            }
            else
            {
                int max = Mathf.Abs(targetRaycast.normal.x) > Mathf.Abs(targetRaycast.normal.z) ? 0 : 2;
                endVertexPos.z = targetRaycast.sourceCoords.cell.x;
                endVertexPos.x = targetRaycast.sourceCoords.cell.z;
                endVertexPos[max] = targetRaycast.sourceCoords.cell[max];

                var max2 = Mathf.Abs(targetRaycast.normal.x) < Mathf.Abs(targetRaycast.normal.z) ? 0 : 2;
                if (Mathf.Abs(targetRaycast.normal[max2]) > 0.4f)
                    endVertexPos[max2] = targetRaycast.sourceCoords.cell[max] + (isLargeBrush ? 0.5f : 0.0f);
            }

            // Get line direction, and clamp to 8 ways
            bool keepMax = Mathf.Abs(originVertexPos.x - endVertexPos.x) > Mathf.Abs(originVertexPos.z - endVertexPos.z);
            // The end is moved onto the origin along whichever stored axis changed less, so the
            // line runs along a single axis. For example, origin (2,0,2) and end (7,0,4) give |dx|
            // 5 > |dz| 2, so end.z becomes 2 and forward is (1,0,0). If the two points coincide,
            // forward is zero.
            if (keepMax) endVertexPos.z = originVertexPos.z;
            else endVertexPos.x = originVertexPos.x;
            Vector3 forward = (endVertexPos - originVertexPos).normalized;
            // Because storage is swapped, dirX is read from forward.z and dirZ from forward.x.
            int dirX = Mathf.RoundToInt(forward.z);
            int dirZ = Mathf.RoundToInt(forward.x);

            // Find where line Z intercepts centre of cell
            Vector3 origin = originVertexPos;
            // Moves the origin half a cell along the drag direction, toward the centre of the
            // first cell.
            origin.z += dirZ / 2f;
            origin.x += dirX / 2f;

            // Create hit
            RaycastFloorAreaHit hit;
            hit.sourceCoords = new RaycastCoords(new Vector3Int(Mathf.RoundToInt(origin.z), Mathf.RoundToInt(origin.y), Mathf.RoundToInt(origin.x)), 0);
            hit.adjacentCoords = new RaycastCoords(new Vector3Int(Mathf.RoundToInt(endVertexPos.z), Mathf.RoundToInt(endVertexPos.y), Mathf.RoundToInt(endVertexPos.x)), 0);
            hit.normal = Vector3.zero;
            hit.raycastType = RaycastType.Cell;
            hit.isOffRoadTarget = false;
            hit.isAdjacent = false;
            hit.adjacentNormal = Vector3.zero;

            // The gatherers receive the raw raycast cells, not the snapped positions.
            var sourceCell = originRaycast.sourceCoords.cell;
            var targetCell = targetRaycast.sourceCoords.cell;

            Vector3 d = endVertexPos - originVertexPos;
            // (d.z, d.x) undoes the axis swap. The normalised direction is passed in the xy of a
            // Vector4 whose zw are zero.
            var lineDir = (new Vector2(d.z, d.x)).normalized;

            // When the direction test passes or no blend profile is given, the source cell is
            // passed as both ends, so the gatherer works from the start cell and direction alone.
            // Otherwise the target cell bounds the line.
            if (IsDirectionAxisAligned(new Vector2Int(dirX, dirZ)) || blendProfile == null)
            {
                if (isLargeBrush)
                {
                    BrushDataType.FloorArea.GetCellsForBrushRaycast1Large(sourceCell, sourceCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, ref endCell);
                }
                else
                {
                    BrushDataType.FloorArea.GetCellsForBrushRaycast1Small(sourceCell, sourceCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, ref endCell);
                }
            }
            else
            {
                if (isLargeBrush)
                {
                    BrushDataType.FloorArea.GetCellsForBrushRaycast1Large(sourceCell, targetCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, ref endCell);
                }
                else
                {
                    BrushDataType.FloorArea.GetCellsForBrushRaycast1Small(sourceCell, targetCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, ref endCell);
                }
            }

            // Store grid size for rendering calcs
            dragSize = Mathf.RoundToInt(Mathf.Sqrt(cellList.Count));
        }

        /// <summary>
        /// Works like the grid-snapped drag but snaps both ends with FindNearestVertex at gridSize
        /// 1, so positions are in cell units. It always uses the small-brush gatherer from
        /// HoverGridCoordTool.
        /// </summary>
        public static void GetLineDragCellsSnapToVertex(RaycastFloorAreaHit originRaycast, RaycastFloorAreaHit targetRaycast, LandscapeBlendProfile blendProfile, bool isHighlightCells, ref List<CellInfo> cellList, out Vector3 endPosition, out int dragSize)
        {
            // Snap to the nearest tile vertex, even if raycasting to a cell.
            FindNearestVertex(originRaycast, 1.0f, out var originVertexPos, out _, out _, out _, out _);
            FindNearestVertex(targetRaycast, 1.0f, out var endVertexPos, out _, out _, out _, out _);

            // Get line direction, and clamp to 8 ways
            bool keepMax = Mathf.Abs(originVertexPos.x - endVertexPos.x) > Mathf.Abs(originVertexPos.z - endVertexPos.z);
            // Same flattening as the grid-snapped variant: the axis that changed less is set equal
            // to the origin's.
            if (keepMax) endVertexPos.z = originVertexPos.z;
            else endVertexPos.x = originVertexPos.x;
            Vector3 forward = (endVertexPos - originVertexPos).normalized;
            int dirX = Mathf.RoundToInt(forward.z);
            int dirZ = Mathf.RoundToInt(forward.x);

            Vector3 origin = originVertexPos;
            // The origin moves half a cell along the direction; this shifted origin is the value
            // returned as endPosition.
            origin.z += dirZ * 0.5f;
            origin.x += dirX * 0.5f;

            CellInfo cell;
            cell.Cell = new GridCoord(Mathf.RoundToInt(origin.z - 0.5f), Mathf.RoundToInt(origin.x - 0.5f));
            cell.Rotation = Rotation.Clockwise90;
            RaycastFloorAreaHit hit;
            hit.sourceCoords = new RaycastCoords(new Vector3Int(Mathf.RoundToInt(origin.z), 0, Mathf.RoundToInt(origin.x)), 0);
            hit.adjacentCoords = new RaycastCoords(new Vector3Int(Mathf.RoundToInt(endVertexPos.z), 0, Mathf.RoundToInt(endVertexPos.x)), 0);
            hit.normal = Vector3.zero;
            hit.raycastType = RaycastType.Cell;
            hit.isOffRoadTarget = false;
            hit.isAdjacent = false;
            hit.adjacentNormal = Vector3.zero;

            var sourceCell = originRaycast.sourceCoords.cell;
            var targetCell = targetRaycast.sourceCoords.cell;

            Vector3 d = endVertexPos - originVertexPos;
            var lineDir = (new Vector2(d.z, d.x)).normalized;

            // Uses the same rule as the grid-snapped drag: the target cell reaches the gatherer
            // only when the direction test fails and a blend profile is given.
            if (IsDirectionAxisAligned(new Vector2Int(dirX, dirZ)) || blendProfile == null)
                HoverGridCoordTool.GetCellsForBrushRaycast1Small(sourceCell, sourceCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, out _);
            else
                HoverGridCoordTool.GetCellsForBrushRaycast1Small(sourceCell, targetCell, new Vector4(lineDir.x, lineDir.y, 0, 0), ref cellList, out _);

            // endPosition is the half-cell-shifted origin, not the snapped end vertex. dragSize
            // below truncates rather than rounds, so 8 cells give 2 here but 3 in the grid-snapped
            // variant.
            endPosition = origin;

            // Store grid size for rendering calcs
            dragSize = (int)Mathf.Sqrt(cellList.Count);
        }

        /// <summary>
        /// Returns false only when |x| equals |y| and the two components are equal, as for (0,0),
        /// (1,1) and (-1,-1). (1,0), (0,-1) and (1,-1) all return true.
        /// </summary>
        static bool IsDirectionAxisAligned(Vector2Int direction)
        {
            int tx = direction.x == 0 ? direction.y : direction.x;
            int ty = direction.y == 0 ? direction.x : direction.y;
            return Mathf.Abs(direction.x) != Mathf.Abs(direction.y) || tx != ty;
        }

        public static bool IsLandscapeTileOnTheBoundary(int landscapeX, int landscapeY, int landscapeWidth, int landscapeHeight, TileAttribute[,] footprint, bool[,] tiles, int tilesWidth, int tilesHeight)
        {
            return false;
        }

        /// <summary>
        /// The mesh origin is placed at the cell's minimum corner, scaled by gridSize, and rotated
        /// about Y by rotation degrees with unit scale. For example, cell (2,3) at gridSize 2 lands
        /// at (4,0,6). The resulting list is in the form Mesh.CombineMeshes takes.
        /// </summary>
        public static void CreateCombineInstance(ref List<CombineInstance> combineList, Mesh meshToAdd, int x, int y, float rotation, float gridSize = 1.0f)
        {
            var m = Matrix4x4.TRS(new Vector3(x * gridSize, 0, y * gridSize), Quaternion.Euler(0, rotation, 0), Vector3.one);
            var ci = new CombineInstance
            {
                mesh = meshToAdd,
                transform = m
            };

            combineList.Add(ci);
        }

        /// <summary>
        /// Takes the anchors and plot sizes of both plots, plus the landscape of each plot's
        /// current layer, and forwards them to the full overload.
        /// </summary>
        public static void Union(FloorAreaPlotInstance plotA, FloorAreaPlotInstance plotB, out TerrainMap newTerrainMap, out LandscapeObjectMap newObjectMap, out LandscapeCellAttributeMap newAttributeMap, out LandscapeRandomMap newRandomMap)
        {
            Union(plotA.Anchor, plotB.Anchor,
                plotA.PlotSize.x, plotA.PlotSize.y,
                plotB.PlotSize.x, plotB.PlotSize.y,
                plotA.GetLandscapeConfigForCurrentLayer().Landscape, plotB.GetLandscapeConfigForCurrentLayer().Landscape,
                out newTerrainMap,
                out newObjectMap,
                out newAttributeMap,
                out newRandomMap);
        }

        public static void Union(GridCoord plotAAnchor, GridCoord plotBAnchor, int plotAWidth, int plotAHeight, int plotBWidth, int plotBHeight, Landscape plotALandscape, Landscape plotBLandscape, out TerrainMap newTerrainMap, out LandscapeObjectMap newObjectMap, out LandscapeCellAttributeMap newAttributeMap, out LandscapeRandomMap newRandomMap)
        {
            // The new maps span from the smaller of the two anchors to the larger of the two far
            // corners (anchor plus size), as computed by CellMin and CellMax.
            var minAnchor = GridCoord.CellMin(plotAAnchor, plotBAnchor);
            var maxAnchor = GridCoord.CellMax(plotAAnchor, plotBAnchor);
            var anchorCellDelta = plotAAnchor - plotBAnchor;
            var maxCorner = GridCoord.CellMax(plotAAnchor + new GridCoord(plotAWidth, plotAHeight), plotBAnchor + new GridCoord(plotBWidth, plotBHeight));
            newTerrainMap = new TerrainMap(minAnchor, maxCorner);
            newObjectMap = new LandscapeObjectMap(minAnchor, maxCorner);
            newAttributeMap = new LandscapeCellAttributeMap(minAnchor, maxCorner);
            // The random map starts with a freshly created mask instead of one taken from either
            // plot.
            newRandomMap = new LandscapeRandomMap(minAnchor, maxCorner, LandscapeRandomMap.CreateRandomMask());

            // A is pasted at the minimum anchor. B is clipped in at its anchor offset from the
            // minimum anchor. The maps are sized from minAnchor to the far corner of whichever
            // plot reaches furthest on each axis.
            plotALandscape.terrainMap.PasteArea(newTerrainMap, GridCoord.CellMin(plotAAnchor, plotBAnchor));
            plotBLandscape.terrainMap.PasteAreaClip(newTerrainMap, startTargetCell: plotBAnchor - minAnchor);

            plotALandscape.objectMap.PasteArea(newObjectMap, GridCoord.CellMin(plotAAnchor, plotBAnchor));
            plotBLandscape.objectMap.PasteAreaClip(newObjectMap, startTargetCell: plotBAnchor - minAnchor);

            plotALandscape.cellAttributeMap.PasteArea(newAttributeMap, GridCoord.CellMin(plotAAnchor, plotBAnchor));
            plotBLandscape.cellAttributeMap.PasteAreaClip(newAttributeMap, startTargetCell: plotBAnchor - minAnchor);

            plotALandscape.randomMap.PasteArea(newRandomMap, GridCoord.CellMin(plotAAnchor, plotBAnchor));
            plotBLandscape.randomMap.PasteAreaClip(newRandomMap, startTargetCell: plotBAnchor - minAnchor);
        }

        /// <summary>
        /// Forwards with startCell as the target offset and the default source start.
        /// </summary>
        private static void PasteArea<T>(this LandscapeCellMap<T> inCellMap, LandscapeCellMap<T> outCellMap, GridCoord startCell)
        {
            inCellMap.PasteAreaClip(outCellMap, startTargetCell: startCell);
        }

        private static void PasteAreaClip<T>(this LandscapeCellMap<T> inCellMap, LandscapeCellMap<T> outCellMap, GridCoord startSourceCell = default, GridCoord startTargetCell = default)
        {
        }

        // Assume the landscape has already been positioned.
        public static void UpdateForNewAnchorOrDimensions(this Landscape landscape, GridCoord anchorCellDelta, int newWidth, int newHeight)
        {
            // All four maps receive the same anchor delta and new size; the brush stamper is
            // shifted by the delta only, since it takes no size.
            landscape.randomMap.ResetSizeAndAnchorUsingAnchorDelta(anchorCellDelta, newWidth, newHeight);
            landscape.terrainMap.ResetSizeAndAnchorUsingAnchorDelta(anchorCellDelta, newWidth, newHeight);
            landscape.objectMap.ResetSizeAndAnchorUsingAnchorDelta(anchorCellDelta, newWidth, newHeight);
            landscape.cellAttributeMap.ResetSizeAndAnchorUsingAnchorDelta(anchorCellDelta, newWidth, newHeight);
            landscape.commonBrushStamper.ResetAnchor(anchorCellDelta);
        }
    }
}
