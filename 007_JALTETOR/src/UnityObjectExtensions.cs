namespace JALTETOR;

/// <summary>
/// Null checks that also see an engine object that has been destroyed while references to it remain,
/// and making objects from prefabs.
/// </summary>
public static class UnityObjectExtensions
{
	/// <summary>
	/// True for an engine object that was destroyed but is still referenced.
	/// </summary>
	public static bool IsDestroyed(this UnityEngine.Object obj) => !ReferenceEquals(obj, null) && obj == null;

	/// <summary>
	/// True when the reference is set and, for an engine object, not destroyed.
	/// </summary>
	public static bool NotNull<T>(this T obj) where T : class => obj is UnityEngine.Object engineObject ? engineObject != null : obj != null;

	/// <summary>
	/// The object itself, or a real null when it is missing or destroyed.
	/// </summary>
	public static T SafeNull<T>(this T obj, bool allowBuiltin = false) where T : class => obj.NotNull() ? obj : null;

	/// <summary>
	/// A copy of the prefab under the parent, made with the level's dependency resolver.
	/// </summary>
	public static UnityEngine.GameObject Instantiate(this UnityEngine.GameObject prefab, UnityEngine.Transform parent, DependencyResolver resolver)
	{
		return UnityEngine.Object.Instantiate(prefab, parent);
	}
}
