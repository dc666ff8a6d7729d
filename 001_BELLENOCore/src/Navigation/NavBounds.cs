/*
 * Unity component holding inspector-set settings for a navigation bounds volume: an area mask, a
 * box center and size, mesh filters, terrains and a NavMesh build source shape, plus a last
 * position and rotation.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AI;

namespace BELLENO.Core.Navigation;

public class NavBounds : MonoBehaviour
{
	[SerializeField]
	private int _areaMask;

	[SerializeField]
	private Vector3 _center;

	[SerializeField]
	private Vector3 _size;

	[SerializeField]
	private MeshFilter[] _meshes;

	[SerializeField]
	private Terrain[] _terrains;

	[SerializeField]
	private NavMeshBuildSourceShape _shape;

	/// <summary>
	/// _lastPos and _lastRot lack SerializeField, so Unity does not save them with the component.
	/// </summary>
	private Vector3 _lastPos;

	private Quaternion _lastRot;

	public int AreaMask => default(int);

	/// <summary>
	/// Meshes can be reassigned only from inside this class.
	/// </summary>
	public List<NavBoundsMesh> Meshes { get; private set; }

	public Terrain[] Terrains => null;

	public Bounds Bounds => default(Bounds);

	public NavMeshBuildSourceShape Shape => default(NavMeshBuildSourceShape);

	public bool HasMesh => default(bool);

	private void Reset()
	{
	}

	public void CollectMeshes()
	{
	}

	private void DrawGizmo(bool selected)
	{
	}

	private void OnDrawGizmos()
	{
	}

	private void OnDrawGizmosSelected()
	{
	}

	public void ConvertSingleMeshToCenterAndSize()
	{
	}

	public void ConvertBoxToMesh(MeshFilter meshFilter)
	{
	}

	public void Setup(Vector3 size, Vector3 center, NavMeshBuildSourceShape shape)
	{
	}
}
