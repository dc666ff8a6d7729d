/*
 * Converts debug shapes into calls on DebugRenderer, which queues each one with a colour, a
 * duration and a depth-test flag. Most shapes are reduced to straight segments. Their corners or
 * ring points are computed first, and each edge is then passed to DebugRenderer.AddLine. Triangle
 * and Text use the renderer's other queue methods instead. A null colour becomes white at each
 * call. Curved shapes build lists of offsets and hand them to LineList, which joins consecutive
 * points placed around an origin; Circle, Cylinder and Sphere all rely on it.
 */
namespace BELLENO.Core.Utils
{
	using System.Collections.Generic;

	using UnityEngine;

	using BELLENO.Core.Maths;

	public static class DebugDrawUtils
	{
        /// <summary>
        /// Passes the segment straight to the queue; duration sets how long DebugRenderer keeps it
        /// and depthTest picks which of its line lists it joins.
        /// </summary>
        public static void Line( Vector3 start, Vector3 end, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			DebugRenderer.AddLine(start, end, color ?? Color.white, duration, depthTest);
		}

		/// <summary>
		/// dir is an offset, not a unit direction: the segment ends at start + dir, so its length
		/// is dir's magnitude.
		/// </summary>
		public static void Ray( Vector3 start, Vector3 dir, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
            DebugRenderer.AddLine(start, start + dir, color ?? Color.white, duration, depthTest);
		}

		/// <summary>
		/// Draws the shaft, then four barbs from end that point back along the shaft, each
		/// arrowHeadLength long and tilted by arrowHeadAngle degrees.
		/// </summary>
		public static void LineArrow( Vector3 start, Vector3 end, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
            DebugRenderer.AddLine(start, end, color ?? Color.white, duration, depthTest);

            // The barbs are built in a frame that looks along the shaft, where (0,0,-1) points
            // back from end toward start.
            Vector3 dir = (end - start).normalized;
            // The first two barbs tilt the backward vector by plus and minus arrowHeadAngle about
            // the frame's local x axis, and the next two about its local y axis, so the head forms
            // a cross around the shaft. With the defaults, length 0.25 and angle 20, each barb
            // ends about 0.235 back along the shaft and 0.086 off it.
            Vector3 right = Quaternion.LookRotation(dir) * Quaternion.Euler(arrowHeadAngle, 0.0f, 0.0f) * new Vector3(0.0f, 0.0f, -1.0f);
            Vector3 left = Quaternion.LookRotation(dir) * Quaternion.Euler(-arrowHeadAngle, 0.0f, 0.0f) * new Vector3(0.0f, 0.0f, -1.0f);
            Vector3 up = Quaternion.LookRotation(dir) * Quaternion.Euler(0.0f, arrowHeadAngle, 0.0f) * new Vector3(0.0f, 0.0f, -1.0f);
            Vector3 down = Quaternion.LookRotation(dir) * Quaternion.Euler(0.0f, -arrowHeadAngle, 0.0f) * new Vector3(0.0f, 0.0f, -1.0f);

            // The barbs share the shaft's colour, duration and depthTest, so they go into the same
            // list.
            DebugRenderer.AddLine(end, end + right * arrowHeadLength, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(end, end + left * arrowHeadLength, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(end, end + up * arrowHeadLength, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(end, end + down * arrowHeadLength, color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// The head size comes from arrowHeadLength, not from the length of dir. The parameter
		/// order differs from LineArrow, so the call names its trailing arguments.
		/// </summary>
		public static void Arrow( Vector3 start, Vector3 dir, Color? color = null, float arrowHeadLength = 0.25f, float arrowHeadAngle = 20.0f, float duration = 0.0f, bool depthTest = false )
		{
			LineArrow(start, start + dir, arrowHeadLength, arrowHeadAngle, color:color, duration:duration, depthTest:depthTest);
		}

		/// <summary>
		/// rot here is Euler angles in degrees, unlike Cube's overload, which takes a Quaternion; a
		/// null rotation or scale becomes no rotation and unit scale.
		/// </summary>
		public static void Square( Vector3 pos, Vector3? rot = null, Vector3? scale = null, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			Square(Matrix4x4.TRS(pos, Quaternion.Euler(rot ?? Vector3.zero), scale ?? Vector3.one), color, duration, depthTest);
		}

		public static void Square( Matrix4x4 matrix, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
            // The corners are those of a unit square; the matrix applies position, rotation and
            // scale, so the scale counts once.
            Vector3 halfScale = Vector3.one * 0.5f;
            // All four corners share local z = -0.5, so the square lies in the local XY plane,
            // half a local unit behind pos along local z; this is the same face Cube draws from
            // its first four corners.
            Vector3 basePoint = matrix.MultiplyPoint(new Vector3(-halfScale.x, -halfScale.y, -halfScale.z));
            Vector3 point2 = matrix.MultiplyPoint(new Vector3(halfScale.x, -halfScale.y, -halfScale.z));
            Vector3 point3 = matrix.MultiplyPoint(new Vector3(halfScale.x, halfScale.y, -halfScale.z));
            Vector3 point4 = matrix.MultiplyPoint(new Vector3(-halfScale.x, halfScale.y, -halfScale.z));

            // The edges go round the corners in order, and the fourth closes back to basePoint.
            DebugRenderer.AddLine(basePoint, point2, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(point2, point3, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(point3, point4, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(point4, basePoint, color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// The defaults give an axis-aligned unit cube centred on pos.
		/// </summary>
		public static void Cube( Vector3 pos, Quaternion? rot = null, Vector3? scale = null, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			Cube(Matrix4x4.TRS(pos, rot ?? Quaternion.identity, scale ?? Vector3.one), color, duration, depthTest);
        }

		public static void Cube( Matrix4x4 matrix, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
            // The corners are those of a unit cube centred on the local origin, so the matrix
            // alone sets position, rotation and size.
            Vector3 halfScale = Vector3.one * 0.5f;	   

            // points0 to points3 form the face at local z = -0.5 and points4 to points7 the face
            // at z = +0.5. Both faces are listed in the same order, so pointsN and pointsN+4 are
            // the two ends of one edge.
            Vector3 points0 = matrix.MultiplyPoint(new Vector3(-halfScale.x, -halfScale.y, -halfScale.z));
            Vector3 points1 = matrix.MultiplyPoint(new Vector3(halfScale.x, -halfScale.y, -halfScale.z));
            Vector3 points2 = matrix.MultiplyPoint(new Vector3(halfScale.x, halfScale.y, -halfScale.z));
            Vector3 points3 = matrix.MultiplyPoint(new Vector3(-halfScale.x, halfScale.y, -halfScale.z));
            Vector3 points4 = matrix.MultiplyPoint(new Vector3(-halfScale.x, -halfScale.y, halfScale.z));
            Vector3 points5 = matrix.MultiplyPoint(new Vector3(halfScale.x, -halfScale.y, halfScale.z));
            Vector3 points6 = matrix.MultiplyPoint(new Vector3(halfScale.x, halfScale.y, halfScale.z));
            Vector3 points7 = matrix.MultiplyPoint(new Vector3(-halfScale.x, halfScale.y, halfScale.z));

            // The 12 edges are drawn in three groups: four round the near face, four joining the
            // faces, then four round the far face.
            DebugRenderer.AddLine(points0, points1, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points1, points2, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points2, points3, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points3, points0, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points0, points4, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points1, points5, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points2, points6, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points3, points7, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points4, points5, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points5, points6, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points6, points7, color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(points7, points4, color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// Text takes no depthTest flag; it goes to DebugRenderer's single text list.
		/// </summary>
		public static void Text( string text, Vector3 pos, Color? color = null, float duration = 0.0f )
		{
            DebugRenderer.AddText(text, pos, color ?? Color.white, duration);
        }

		/// <summary>
		/// Draws three crossing segments of length 2, one along each world axis and all centred on
		/// pos. Nothing scales the marker, so each arm always reaches 1 unit on either side.
		/// </summary>
		public static void Marker( Vector3 pos, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
            // Subtracting and then adding the same offset gives endpoints at pos + 1 and pos - 1
            // on that axis, so the sign of the offset does not matter.
            DebugRenderer.AddLine(pos - new Vector3(-1.0f, 0.0f, 0.0f), pos + new Vector3(-1.0f, 0.0f, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(pos - new Vector3(0.0f, -1.0f, 0.0f), pos + new Vector3(0.0f, -1.0f, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(pos - new Vector3(0.0f, 0.0f, -1.0f), pos + new Vector3(0.0f, 0.0f, -1.0f), color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// Draws the 12 edges of an axis-aligned box: three edges from min, three from max, then
		/// the six edges that touch neither min nor max. If min is greater than max on an
		/// axis, size is negative on that axis and the same box is still drawn.
		/// </summary>
		public static void Bounds( Vector3 min, Vector3 max, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			// Worked example: min (0,0,0) and max (1,2,3) give size (1,2,3). The first three lines
			// run from the origin to (0,0,3), (0,2,0) and (1,0,0). The next three run from (1,2,3)
			// to (1,2,0), (1,0,3) and (0,2,3).
			Vector3 size = max - min;

            DebugRenderer.AddLine(min, min + new Vector3(0.0f,   0.0f,   size.z), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(min, min + new Vector3(0.0f,   size.y, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(min, min + new Vector3(size.x, 0.0f,   0.0f), color ?? Color.white, duration, depthTest);

            DebugRenderer.AddLine(max, max - new Vector3(0.0f,   0.0f,   size.z), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(max, max - new Vector3(0.0f,   size.y, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(max, max - new Vector3(size.x, 0.0f,   0.0f), color ?? Color.white, duration, depthTest);

            // In the example above, these three lines run from (1,2,0) to (0,2,0), from (1,2,0) to
            // (1,0,0), and from (1,0,0) to (1,0,3).
            DebugRenderer.AddLine(min + new Vector3(size.x, size.y, 0.0f), min + new Vector3(0.0f,   size.y, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(min + new Vector3(size.x, size.y, 0.0f), min + new Vector3(size.x, 0.0f,   0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(min + new Vector3(size.x, 0.0f,   0.0f), min + new Vector3(size.x, 0.0f,   size.z), color ?? Color.white, duration, depthTest);

            // These mirror the three above, measured back from max. In the example they run from
            // (0,0,3) to (1,0,3), from (0,0,3) to (0,2,3), and from (0,2,3) to (0,2,0).
            DebugRenderer.AddLine(max - new Vector3(size.x, size.y, 0.0f), max - new Vector3(0.0f,   size.y, 0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(max - new Vector3(size.x, size.y, 0.0f), max - new Vector3(size.x, 0.0f,   0.0f), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(max - new Vector3(size.x, 0.0f,   0.0f), max - new Vector3(size.x, 0.0f,   size.z), color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// Draws the same 12 edges as the other Bounds, but every corner is built in local space
		/// and each end point is passed through transform, so the box can be moved, rotated or
		/// scaled. With the identity matrix both overloads draw the same lines.
		/// </summary>
		public static void Bounds( Vector3 min, Vector3 max, Matrix4x4 transform, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			// size is taken before any transform, so corners are built where the box is still
			// axis-aligned.
			Vector3 size = max - min;

            DebugRenderer.AddLine(transform.MultiplyPoint(min), transform.MultiplyPoint(min + new Vector3(0.0f, 0.0f, size.z)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(min), transform.MultiplyPoint(min + new Vector3(0.0f, size.y, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(min), transform.MultiplyPoint(min + new Vector3(size.x, 0.0f, 0.0f)), color ?? Color.white, duration, depthTest);

            DebugRenderer.AddLine(transform.MultiplyPoint(max), transform.MultiplyPoint(max - new Vector3(0.0f, 0.0f, size.z)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(max), transform.MultiplyPoint(max - new Vector3(0.0f, size.y, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(max), transform.MultiplyPoint(max - new Vector3(size.x, 0.0f, 0.0f)), color ?? Color.white, duration, depthTest);
                      
            DebugRenderer.AddLine(transform.MultiplyPoint(min + new Vector3(size.x, size.y, 0.0f)), transform.MultiplyPoint(min + new Vector3(0.0f, size.y, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(min + new Vector3(size.x, size.y, 0.0f)), transform.MultiplyPoint(min + new Vector3(size.x, 0.0f, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(min + new Vector3(size.x, 0.0f, 0.0f)), transform.MultiplyPoint(min + new Vector3(size.x, 0.0f, size.z)), color ?? Color.white, duration, depthTest);
                      
            DebugRenderer.AddLine(transform.MultiplyPoint(max - new Vector3(size.x, size.y, 0.0f)), transform.MultiplyPoint(max - new Vector3(0.0f, size.y, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(max - new Vector3(size.x, size.y, 0.0f)), transform.MultiplyPoint(max - new Vector3(size.x, 0.0f, 0.0f)), color ?? Color.white, duration, depthTest);
            DebugRenderer.AddLine(transform.MultiplyPoint(max - new Vector3(size.x, 0.0f, 0.0f)), transform.MultiplyPoint(max - new Vector3(size.x, 0.0f, size.z)), color ?? Color.white, duration, depthTest);
        }

		/// <summary>
		/// Each entry of lines is an offset from origin, not a world position; callers build a
		/// shape around zero and LineList places it.
		/// </summary>
		public static void LineList( List<Vector3> lines, Vector3 origin, Color? color = null, bool joinEnds = false, float duration = 0.0f, bool depthTest = false )
		{
			// At least two points are needed. With exactly one, the loop below draws nothing; an
			// empty or null list makes the lines[0] read throw.
			Debug.Assert(lines != null && lines.Count >= 2);
            
            Vector3 previousPoint = origin + lines[0];

            // Draws Count - 1 segments, each from the previous point to the next; for 4 points
            // these are 0-1, 1-2 and 2-3.
            for (int loop0 = 1; loop0 < lines.Count; loop0++)
            {
                Vector3 nextPoint = origin + lines[loop0];
			    DebugRenderer.AddLine(previousPoint, nextPoint, color ?? Color.white, duration, depthTest);

                previousPoint = nextPoint;
            }

			// joinEnds adds one more segment from the last point back to the first, giving Count
			// segments in all.
			if ( joinEnds )
			{
                DebugRenderer.AddLine(previousPoint, origin + lines[0], color ?? Color.white, duration, depthTest);
            }
		}

		/// <summary>
		/// The circle lies in the horizontal XZ plane around center.
		/// </summary>
		public static void Circle( Vector3 center, float radius, Color? color = null, float duration = 0.0f, int segments = 10, bool depthTest = false )
		{
			List<Vector3> lines = new List<Vector3>();

			// Runs segments + 1 times, so the last point, at angle 2π, lands back on the first and
			// the outline closes without joinEnds. With the default 10 segments this gives 11
			// points and 10 edges of 36 degrees each.
			for ( int loop0 = 0; loop0 <= segments; loop0++ )
			{
				lines.Add(new Vector3(Mathf.Cos((loop0 * 2 * Mathf.PI) / segments) * radius, 0.0f, Mathf.Sin((loop0 * 2 * Mathf.PI) / segments) * radius));
			}

			LineList(lines, center, color, duration: duration, depthTest: depthTest);
		}

		/// <summary>
		/// Draws a 32-segment ring at each end, perpendicular to the start-end axis, plus 32 side
		/// lines joining matching ring points.
		/// </summary>
		public static void Cylinder( Vector3 start, Vector3 end, float radius, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			const int CircleSegments = 32;

			// positionY is the unit axis; positionX and positionZ below are unit vectors
			// perpendicular to it and to each other, spanning the plane of each ring.
			Vector3 positionY = (end - start).normalized;

			// This cross uses world up, or world right when the axis is close to vertical, so the
			// result is never zero for a non-zero axis.
			Vector3 positionX = Vector3.Cross(positionY, Mathf.Abs(positionY.y) < 0.9f ? Vector3.up : Vector3.right);
			positionX.Normalize();

			// Crossing positionX with the axis gives the second perpendicular direction and
			// completes a right-angled frame.
			Vector3 positionZ = Vector3.Cross(positionX, positionY);
			positionZ.Normalize();

			List<Vector3> spineLines = new List<Vector3>();

			// Builds 33 offsets from angle 0 to 2π; the last one repeats the first.
			for ( int loop = 0; loop <= CircleSegments; loop++ )
			{
				spineLines.Add((positionX * Mathf.Cos((loop * 2 * Mathf.PI) / CircleSegments) + 
								positionZ * Mathf.Sin((loop * 2 * Mathf.PI) / CircleSegments)) * radius);
			}

			LineList(spineLines, start, color, true, duration, depthTest);

			// The end ring uses the same offsets as the start ring, so each side line below is
			// parallel to the axis.
			List<Vector3> bezierLines = new List<Vector3>();
            for ( int loop = 0; loop <= CircleSegments; loop++ )
			{
				bezierLines.Add((positionX * Mathf.Cos((loop * 2 * Mathf.PI) / CircleSegments) + positionZ * Mathf.Sin((loop * 2 * Mathf.PI) / CircleSegments)) * radius);
			}

			LineList(bezierLines, end, color, true, duration, depthTest);

			// Stops before index 32 because point 32 repeats point 0, which leaves 32 side lines.
			for ( int loop = 0; loop < CircleSegments; loop++ )
			{
                DebugRenderer.AddLine(start + spineLines[loop], end + bezierLines[loop], color ?? Color.white, duration, depthTest);
            }
		}

		/// <summary>
		/// Draws three great circles through center, in the world XY, XZ and YZ planes; they follow
		/// no rotation. Here segments comes before duration, unlike in Circle.
		/// </summary>
		public static void Sphere( Vector3 center, float radius, Color? color = null, int segments = 10, float duration = 0.0f, bool depthTest = false )
		{
			Vector3 positionX = new Vector3(1.0f, 0.0f, 0.0f);
			Vector3 positionY = new Vector3(0.0f, 1.0f, 0.0f);
			Vector3 positionZ = new Vector3(0.0f, 0.0f, 1.0f);

			{
				List<Vector3> lines = new List<Vector3>();

				for ( int loop0 = 0; loop0 <= segments; loop0++ )
				{
					// The XY circle starts at (0, radius, 0) because X takes the sine and Y the
					// cosine; the other two circles start on their first axis.
					lines.Add(positionX * Mathf.Sin((loop0 * 2 * Mathf.PI) / segments) * radius + positionY * Mathf.Cos((loop0 * 2 * Mathf.PI) / segments) * radius);
				}

				LineList(lines, center, color, duration: duration, depthTest: depthTest);
			}

			{
				List<Vector3> lines = new List<Vector3>();

				for ( int loop0 = 0; loop0 <= segments; loop0++ )
				{
					lines.Add(positionX * Mathf.Cos((loop0 * 2 * Mathf.PI) / segments) * radius + positionZ * Mathf.Sin((loop0 * 2 * Mathf.PI) / segments) * radius);
				}

				LineList(lines, center, color, duration: duration, depthTest: depthTest);
			}

			{
				List<Vector3> lines = new List<Vector3>();

				for ( int loop0 = 0; loop0 <= segments; loop0++ )
				{
					lines.Add(positionY * Mathf.Cos((loop0 * 2 * Mathf.PI) / segments) * radius + positionZ * Mathf.Sin((loop0 * 2 * Mathf.PI) / segments) * radius);
				}

				LineList(lines, center, color, duration: duration, depthTest: depthTest);
			}
		}

		/// <summary>
		/// The 2D polygon points are laid flat: x stays x, y becomes world z, and every vertex gets
		/// the height yPos.
		/// </summary>
		public static void ConvexPolygon( ConvexPolygon polygon, Color color, float yPos, float duration = 0.0f )
		{
			Vector3 points = new Vector3();
			points.y = yPos;

            // The modulo wraps the last vertex to the first, so the outline is closed with as many
            // edges as points. An empty polygon draws nothing, and a single point draws one
            // zero-length segment.
            for (int loop = 0; loop < polygon.Points.Length; loop++)
            {
                // The ref locals read the array elements in place without copying each Vector2.
                ref Vector2 point0 = ref polygon.Points[loop];
                ref Vector2 point1 = ref polygon.Points[(loop + 1) % polygon.Points.Length];

                points.x = point0.x;
                points.z = point0.y;
                // Vector3 is a struct, so p0 is a copy and reusing points for p1 leaves it
                // unchanged.
                Vector3 p0 = points;

                points.x = point1.x;
                points.z = point1.y;
                Vector3 p1 = points;

                // No depthTest argument is passed, so these lines go to the non-depth-tested list.
                DebugRenderer.AddLine(p0, p1, color, duration);
            }
        }

		public static void Triangle( Vector3 p0, Vector3 p1, Vector3 p2, Color? color = null, float duration = 0.0f, bool depthTest = false )
		{
			// Queues one triangle in whichever of DebugRenderer's two triangle lists depthTest
			// selects.
			DebugRenderer.AddTriangle(p0, p1, p2, color ?? Color.white, duration, depthTest);
		}

		public static void DrawText<T>( string title, T value, Color? color, int offset )
		{
		}
	}
}
