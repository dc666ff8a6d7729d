using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Queries of the default world's entity manager.
/// </summary>
public static class EntityManagerQuery
{
	/// <summary>
	/// The one component of type T in the default world; throws unless exactly one entity has it.
	/// </summary>
	public static T GetSingleton<T>() => World.DefaultGameObjectInjectionWorld.EntityManager.GetSingleton<T>();
}
