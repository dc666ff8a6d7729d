using System.Collections.Generic;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Reads of the components of an item's entity and model.
/// </summary>
public static class GameItemExtensions
{
	public static T ReadComponentData<T>(this Entity entity) where T : struct, IComponentData => BELLENO.Core.Entities.EntityManager.Active.GetComponentData<T>(entity);

	public static T ReadData<T>(this Entity entity) where T : struct, IComponentData => BELLENO.Core.Entities.EntityManager.Active.GetComponentData<T>(entity);

	public static T ReadComponent<T>(this GameObject gameObject) where T : Component => gameObject != null ? gameObject.GetComponent<T>() : null;

	public static bool HasComponent<T>(this GameObject gameObject) => gameObject != null && gameObject.GetComponent<T>() != null;

	public static bool HasComponent<T>(this Component component) => component != null && component.GetComponent<T>() != null;

	/// <summary>
	/// True when the object carries a component of the type (the one type asked for).
	/// </summary>
	public static bool HasAllComponents<T>(this GameObject gameObject) => gameObject.HasComponent<T>();

	/// <summary>
	/// The point on the ground plane: x and z kept, y zero.
	/// </summary>
	public static Vector3 XZ(this Vector3 vector) => new Vector3(vector.x, 0f, vector.z);

	public static Vector3 X0(this Vector3 vector) => new Vector3(vector.x, 0f, vector.z);

	/// <summary>
	/// Item bounds are kept in world units (one unit a tile), so they are already world bounds.
	/// </summary>
	public static Bounds ToWorld(this Bounds bounds) => bounds;

	/// <summary>
	/// The tiles the bounds cover on the XZ plane.
	/// </summary>
	public static BELLENO.Core.Grid.GridBounds ToGridBounds(this Bounds bounds) =>
		new BELLENO.Core.Grid.GridBounds(Mathf.FloorToInt(bounds.min.x), Mathf.FloorToInt(bounds.min.z), Mathf.CeilToInt(bounds.max.x), Mathf.CeilToInt(bounds.max.z));

	public static BELLENO.Core.Grid.GridBounds ToGridBounds(this BELLENO.Core.Grid.GridCoord coord) => GridData.GetGridBoundsAt(coord);

	/// <summary>
	/// The first entry that is not null (a destroyed engine object counts as null), or null.
	/// </summary>
	public static T FirstNonNull<T>(this List<T> list) where T : class
	{
		foreach (T item in list)
			if (item.NotNull())
				return item;
		return null;
	}

	/// <summary>
	/// Destroys every material the list holds, then empties it.
	/// </summary>
	public static void DestroyAndClear(this List<Material> materials)
	{
		foreach (Material material in materials)
			if (material != null)
				Object.Destroy(material);
		materials.Clear();
	}

	private static readonly string[] StencilProperties = { "_Stencil", "_StencilComp", "_StencilOp", "_StencilReadMask", "_StencilWriteMask" };

	/// <summary>
	/// Copies the stencil settings of the source material onto the material.
	/// </summary>
	public static void SetStencilState(this Material material, Material source)
	{
		if (material == null || source == null)
			return;
		foreach (string property in StencilProperties)
			if (source.HasProperty(property))
				material.SetFloat(property, source.GetFloat(property));
	}
}
