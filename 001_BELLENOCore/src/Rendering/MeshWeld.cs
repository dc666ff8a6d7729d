/*
 * Static vertex index list and position-to-index table, shared by every caller.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BELLENO.Core.Rendering
{
	public static class MeshWeld
	{
		private static List<int> _newVerts;
		private static Dictionary<Vector3, int> _duplicateHashTable;
	}
}
