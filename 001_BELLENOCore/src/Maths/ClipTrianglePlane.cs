using UnityEngine;

namespace BELLENO.Core.Maths 
{
    // Given a triangle in 3d and a clip plane in 3d, this will output the
    // triangles that are on the positive side of the plane.  You can throw this
    // at a series of triangles to clip them to a volume.  Introduces at most one
    // extra triangle.

    public static class ClipTrianglePlane
    {
        /// <summary>
        /// Each array has exactly three entries, one per corner. Clip reads the arrays directly
        /// rather than through these accessors.
        /// </summary>
        public class Input
        {
            public readonly Vector3[] vertex = new Vector3[3];
            public readonly Vector2[] uv = new Vector2[3];
            public readonly Vector3[] normal = new Vector3[3];

            public Vector3 Vertex(int index)
            {
                return vertex[index];
            }

            public Vector2 UV(int index)
            {
                return uv[index];
            }

            public Vector3 Normal(int index)
            {
                return normal[index];
            }
        }

        /// <summary>
        /// Holds at most two triangles, one per row of each array. Only rows below TriCount are
        /// valid, and rows from an earlier call are never cleared.
        /// </summary>
        public class Result
        {
            public int TriCount = 0;

            public readonly Vector3[,] p = new Vector3[2,3];

            public readonly Vector2[,] uv = new Vector2[2,3];

            public readonly Vector3[,] normal = new Vector3[2,3];

            public void AddTri(int index, Vector3 p0, Vector3 p1, Vector3 p2, Vector2 uv0, Vector2 uv1, Vector2 uv2, Vector3 n0, Vector3 n1, Vector3 n2)
            {
                p[index,0] = p0;
                p[index,1] = p1;
                p[index,2] = p2;
                uv[index,0] = uv0;
                uv[index,1] = uv1;
                uv[index,2] = uv2;
                normal[index,0] = n0;
                normal[index,1] = n1;
                normal[index,2] = n2;
            }
        }

        /// <summary>
        /// Returns false only when all three vertices are on the positive side and the triangle is
        /// copied through. Every other path returns true. GetSide is strictly &gt; 0, so a vertex
        /// lying on the plane counts as outside. Every path sets result.TriCount.
        /// </summary>
        public static bool Clip(
            Plane plane,
            Input input, // 3 points
            Result result) // Resulting in 2? tris each 3 points?
        {
            // Check for plane intersections
            if (!plane.GetSide(input.vertex[0]))
            {
                // All three below: nothing is kept
                if (!plane.GetSide(input.vertex[1]) && !plane.GetSide(input.vertex[2]))
                {
                    result.TriCount = 0;
                }
                else if (!plane.GetSide(input.vertex[1]))
                {
                    // clip one 
                    ClipOneTriangle(plane, ref input, 2, ref result);
                }
                else
                {
                    if (!plane.GetSide(input.vertex[2]))
                    {
                        // The cyclic order (1,2,0) keeps the input's winding.
                        ClipTrianglePlane.Input inputCopy = new ClipTrianglePlane.Input();
                        inputCopy.vertex[0] = input.vertex[1];
                        inputCopy.vertex[1] = input.vertex[2];
                        inputCopy.vertex[2] = input.vertex[0];
                        inputCopy.uv[0] = input.uv[1];
                        inputCopy.uv[1] = input.uv[2];
                        inputCopy.uv[2] = input.uv[0];
                        inputCopy.normal[0] = input.normal[1];
                        inputCopy.normal[1] = input.normal[2];
                        inputCopy.normal[2] = input.normal[0];
                        // clip one
                        ClipOneTriangle(plane, ref inputCopy, 0, ref result);
                    }
                    else
                    {
                        // clip two
                        ClipTwoTriangles(plane, ref input, 0, ref result);
                    }
                }
            }
            else
            {
                if (plane.GetSide(input.vertex[1]))
                {
                    if (plane.GetSide(input.vertex[2]))
                    {
                        // all above plane (earlyexit)
                        result.TriCount = 1;
                        // copy through                        
                        result.AddTri(0, input.vertex[0], input.vertex[1], input.vertex[2], input.uv[0], input.uv[1], input.uv[2], input.normal[0], input.normal[1], input.normal[2]);

                        return false;
                    }
                    else
                    {
                        // The cyclic order (2,0,1) keeps the input's winding.
                        var inputCopy = new Input();
                        inputCopy.vertex[0] = input.vertex[2];
                        inputCopy.vertex[1] = input.vertex[0];
                        inputCopy.vertex[2] = input.vertex[1];
                        inputCopy.uv[0] = input.uv[2];
                        inputCopy.uv[1] = input.uv[0];
                        inputCopy.uv[2] = input.uv[1];
                        inputCopy.normal[0] = input.normal[2];
                        inputCopy.normal[1] = input.normal[0];
                        inputCopy.normal[2] = input.normal[1];
                        //clip two
                        ClipTwoTriangles(plane, ref inputCopy, 0, ref result);
                    }
                }
                else
                {
                    var inputCopy = new Input();
                    inputCopy.vertex[0] = input.vertex[1];
                    inputCopy.vertex[1] = input.vertex[2];
                    inputCopy.vertex[2] = input.vertex[0];
                    inputCopy.uv[0] = input.uv[1];
                    inputCopy.uv[1] = input.uv[2];
                    inputCopy.uv[2] = input.uv[0];
                    inputCopy.normal[0] = input.normal[1];
                    inputCopy.normal[1] = input.normal[2];
                    inputCopy.normal[2] = input.normal[0];

                    if (plane.GetSide(input.vertex[2]))
                    {
                        // clip two
                        ClipTwoTriangles(plane, ref inputCopy, 0, ref result);
                    }
                    else
                    {
                        // clip one
                        ClipOneTriangle(plane, ref input, 0, ref result);
                    }
                }
            }

            return true;
        }

        // This function is optimized to not have a loop of if you look at how it performs
        // the operation.  Just flipped a loop back on so we have one bit of code for both
        // cases.
        static void ClipOneTriangle(Plane plane, ref Input input, int offset, ref Result result)
        {
            // Flipped triangle has order of outside point and two inside points
            // to keep proper winding order.
            // We have 0 as original, 1 as plus original + 1, 2 as plus original + 2;

            // and intersection points from one + one to two, and one + two to three.

            var xUvIn1 = input.uv[offset];
            var  xPosIn = input.vertex[offset];

            // offset must be 0, 1 or 2. The % 3 wraps the other two corners, so offset 2 reads
            // corner 0 and then corner 1.
            var xUvIn2 = input.uv[(offset + 1) % 3];
            var xPosIn2 = input.vertex[(offset + 1) % 3];

            var xUvIn3 = input.uv[(offset + 2) % 3];
            var xPosIn3 = input.vertex[(offset + 2) % 3];

           

            var xNormalIn1 = input.normal[offset];
            var xNormalIn2 = input.normal[(offset + 1) % 3];

            var xNormalIn3 = input.normal[(offset + 2) % 3];



            // plane
            var dist = 0.0f;

            // points of intersection (3d)
            var xPosNew1 = Vector3.zero;
            var xPosNew2 = Vector3.zero;

            // points of intersections (uv)
            var xUvNew1 = Vector2.zero;

            var xUvNew2 = Vector2.zero;

            // dist 01
            var xDir = xPosIn2 - xPosIn;
            // The direction is the whole edge vector, so dist is the edge parameter: 0 at xPosIn
            // and 1 at xPosIn2. Example: apex y=1, next y=-1, plane y=0 facing up gives (-1 - 0) /
            // -2 = 0.5. The return value is not checked. On false, xPosNew1 is Vector3.zero and
            // dist is 0, so the uv and normal equal the apex's.
            RayIntersectsPlane(xPosIn,  xDir, plane, out xPosNew1, out dist);

            var xUvDel = xUvIn2 - xUvIn1;
            xUvNew1 = new Vector2(xUvIn1.x + xUvDel.x * dist, xUvIn1.y + xUvDel.y * dist);

            var cNormalDel = xNormalIn2 - xNormalIn1;
            // This is a straight lerp, so between two differing unit normals the result is shorter
            // than 1.
            var cNormalNew0 = xNormalIn1 + cNormalDel * dist;

            // dist 02
            xDir = xPosIn3 - xPosIn;
            // This is the same parameterisation, now along the edge from the apex to the third
            // corner.
            RayIntersectsPlane(xPosIn, xDir, plane, out xPosNew2, out dist);

            xUvDel = xUvIn3 - xUvIn1;
            xUvNew2 = new Vector2(xUvIn1.x + xUvDel.x * dist, xUvIn1.y + xUvDel.y * dist);

            cNormalDel = xNormalIn3 - xNormalIn1;
            var cNormalNew1 = xNormalIn1 + cNormalDel * dist;

            var xUv2 = xUvNew2;
            var xUv3 = xUvNew1;

            // The order apex, second-edge point, first-edge point is the reverse of the input's
            // apex, next, next-next winding.
            result.AddTri(0, xPosIn, xPosNew2, xPosNew1, xUvIn1, xUv2, xUv3, xNormalIn1, cNormalNew1, cNormalNew0);
            // Only row 0 is written here, and row 1 keeps whatever it held before.
            result.TriCount = 1;
        }


        static void ClipTwoTriangles(Plane plane, ref Input input, int offset, ref Result result)
        {
            //      2
            //     / \
            //    1---0'
            //    \  /     
            //     0
        
                // Using the original triangle, 
                // We have 0 as original, 1 as plus original + 1, 2 as plus original + 2;
                // Flipped triangle input order (0,2,1);



                // Original triangle
            var  xUvIn1 = input.uv[offset];
            var  xPosIn = input.vertex[offset];

            var xUvIn2 = input.uv[(offset + 1) % 3];
            var  xPosIn2 = input.vertex[(offset + 1) % 3];

            var  xUvIn3 = input.uv[(offset + 2) % 3];
            var xPosIn3 = input.vertex[(offset + 2) % 3];

    
            var  xNormalIn1 = input.normal[offset];
            var  xNormalIn2 = input.normal[(offset + 1) % 3];

            var xNormalIn3 = input.normal[(offset + 2) % 3];
            // points of intersection (3d)
            var xPosNew1 = Vector3.zero;
            var xPosNew2 = Vector3.zero;
            var dist = 0.0f;

            // points of intersections (uv)
            var xUvNew1 = Vector2.zero;

            var xUvNew2 = Vector2.zero;

            // dist 01
            var xDir = xPosIn2 - xPosIn;
            // dist is the edge parameter from xPosIn toward xPosIn2, as in ClipOneTriangle. The
            // same zero fallback applies when the call returns false.
            RayIntersectsPlane(xPosIn, xDir, plane, out xPosNew1, out dist);

            var  xUvDel = xUvIn2 - xUvIn1;
            xUvNew1 = new Vector2(xUvIn1.x + xUvDel.x * dist, xUvIn1.y + xUvDel.y * dist);

            var cNormalDel = xNormalIn2 - xNormalIn1;
            var cNormalNew0 = xNormalIn1 + cNormalDel * dist;

            // dist 02
            xDir = xPosIn3 - xPosIn;
            RayIntersectsPlane(xPosIn, xDir, plane, out xPosNew2, out dist);

            xUvDel = xUvIn3 - xUvIn1;
            xUvNew2 = new Vector2(xUvIn1.x + xUvDel.x * dist, xUvIn1.y + xUvDel.y * dist);

            cNormalDel = xNormalIn3 - xNormalIn1;
            var cNormalNew1 = xNormalIn1 + cNormalDel * dist;

            var  xUv2 = xUvNew2;
            var  xUv3 = xUvNew1;

            // Row 0 joins the two crossing points to the corner after the apex.
            result.AddTri(0, xPosNew2, xPosNew1, xPosIn2, xUv2, xUv3, xUvIn2, cNormalNew1, cNormalNew0, xNormalIn2);
            // Row 1 joins xPosNew2 to the two corners after the apex, and reuses the blended uv
            // and normal at xPosNew2.
            result.AddTri(1, xPosNew2, xPosIn2, xPosIn3, xUv2, xUvIn2, xUvIn3, cNormalNew1, xNormalIn2, xNormalIn3);
            result.TriCount = 2;
        }

        static bool RayIntersectsPlane(
            Vector3 rayPos, Vector3 rayDir, Plane plane,
            out Vector3 result, out float distance)
        {
            // The out values are assigned first so that both false paths still set them.
            result = Vector3.zero;
            distance = 0f;

            // Only an exact zero counts as parallel, unlike the 1e-5 tolerance in
            // BurstablePlane.Raycast, so a nearly parallel edge can give a very large distance.
            if (0f != Vector3.Dot(plane.normal, rayDir))
            {
                // 0f != (normal dot rayDir)
                var den =
                    Vector3.Dot(plane.normal, rayDir);
                var hitDistance =
                    (-Vector3.Dot(plane.normal, rayPos) - plane.distance) / den;

                // This rejects hits behind rayPos. There is no upper bound, so t > 1, a crossing
                // past the far end of the edge, still returns true.
                if (hitDistance < 0f)
                {
                    return false;
                }

                result = rayPos + rayDir * hitDistance;
                distance = hitDistance;

                return true;
            }
            return false;
        }
    }
}
